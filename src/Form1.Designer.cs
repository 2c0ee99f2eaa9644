using System.Windows.Forms;

namespace pdf
{
    public partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.toolStripDropDownButton2 = new ToolStripDropDownButton();
            this.toolStripDropDownButton3 = new ToolStripDropDownButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.百度AI翻译ToolStripMenuItem = new ToolStripMenuItem();
            this.谷歌智能云翻译ToolStripMenuItem = new ToolStripMenuItem();
            this.谷歌生物医学专用翻译ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.有道翻译英译中ToolStripMenuItem = new ToolStripMenuItem();
            this.有道翻译中译英ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.下载地址ToolStripMenuItem = new ToolStripMenuItem();
            this.输入翻译模式ToolStripMenuItem = new ToolStripMenuItem();
            this.窗口模式ToolStripMenuItem = new ToolStripMenuItem();
            this.单窗口模式ToolStripMenuItem = new ToolStripMenuItem();
            this.多窗口模式ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem原文翻译 = new ToolStripMenuItem();
            this.提取源代码ToolStripMenuItem = new ToolStripMenuItem();
            this.复制选中ToolStripMenuItem = new ToolStripMenuItem();
            this.复制原文ToolStripMenuItem = new ToolStripMenuItem();
            this.复制译文ToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.axSPApplication1 = new AxiStylePDF.AxSPApplication();
            this.webBrowser1 = new WebBrowser();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripDropDownButton2, this.toolStripDropDownButton1, this.toolStripDropDownButton3, this.toolStripButton1 });
            this.toolStrip1.Dock = DockStyle.Top;
            this.toolStripDropDownButton2.Text = "翻译接口";
            this.toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] { this.百度AI翻译ToolStripMenuItem, this.谷歌智能云翻译ToolStripMenuItem, this.谷歌生物医学专用翻译ToolStripMenuItem, this.toolStripSeparator1, this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6, this.有道翻译英译中ToolStripMenuItem, this.有道翻译中译英ToolStripMenuItem, this.toolStripMenuItem8, this.toolStripMenuItem9 });
            this.toolStripDropDownButton1.Text = "帮助";
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem7, this.下载地址ToolStripMenuItem });
            this.toolStripDropDownButton3.Text = "设置";
            this.toolStripDropDownButton3.DropDownItems.AddRange(new ToolStripItem[] { this.输入翻译模式ToolStripMenuItem, this.窗口模式ToolStripMenuItem });
            this.窗口模式ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.单窗口模式ToolStripMenuItem, this.多窗口模式ToolStripMenuItem });
            this.toolStripButton1.Text = "登录";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripSeparator1.Click += new System.EventHandler(this.toolStripSeparator1_Click);
            this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            this.百度AI翻译ToolStripMenuItem.Click += new System.EventHandler(this.百度AI翻译ToolStripMenuItem_Click);
            this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            this.谷歌智能云翻译ToolStripMenuItem.Click += new System.EventHandler(this.谷歌智能云翻译ToolStripMenuItem_Click);
            this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            this.谷歌生物医学专用翻译ToolStripMenuItem.Click += new System.EventHandler(this.谷歌生物医学专用翻译ToolStripMenuItem_Click);
            this.toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            this.toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            this.toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            this.有道翻译英译中ToolStripMenuItem.Click += new System.EventHandler(this.有道翻译英译中ToolStripMenuItem_Click);
            this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            this.有道翻译中译英ToolStripMenuItem.Click += new System.EventHandler(this.有道翻译中译英ToolStripMenuItem_Click);
            this.toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            this.toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            this.toolStripMenuItem1.Text = "帮助一";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem2.Text = "帮助二";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem3.Text = "帮助三";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem7.Text = "网站";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            this.下载地址ToolStripMenuItem.Text = "下载地址";
            this.下载地址ToolStripMenuItem.Click += new System.EventHandler(this.下载地址ToolStripMenuItem_Click);
            this.输入翻译模式ToolStripMenuItem.Text = "输入翻译模式";
            this.输入翻译模式ToolStripMenuItem.Click += new System.EventHandler(this.输入翻译模式ToolStripMenuItem_Click);
            this.窗口模式ToolStripMenuItem.Text = "窗口模式";
            this.单窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8190);
            this.单窗口模式ToolStripMenuItem.Click += new System.EventHandler(this.单窗口模式ToolStripMenuItem_Click);
            this.多窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8176);
            this.多窗口模式ToolStripMenuItem.Click += new System.EventHandler(this.多窗口模式ToolStripMenuItem_Click);
            this.toolStripMenuItem原文翻译.Text = "原文翻译";
            this.toolStripMenuItem原文翻译.Click += new System.EventHandler(this.toolStripMenuItem原文翻译_Click);
            this.提取源代码ToolStripMenuItem.Text = "提取源代码";
            this.提取源代码ToolStripMenuItem.Click += new System.EventHandler(this.提取源代码ToolStripMenuItem_Click);
            this.复制选中ToolStripMenuItem.Text = "复制选中";
            this.复制选中ToolStripMenuItem.Click += new System.EventHandler(this.复制选中ToolStripMenuItem_Click);
            this.复制原文ToolStripMenuItem.Text = "复制原文";
            this.复制原文ToolStripMenuItem.Click += new System.EventHandler(this.复制原文ToolStripMenuItem_Click);
            this.复制译文ToolStripMenuItem.Text = "复制译文";
            this.复制译文ToolStripMenuItem.Click += new System.EventHandler(this.复制译文ToolStripMenuItem_Click);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem原文翻译, this.提取源代码ToolStripMenuItem, this.复制选中ToolStripMenuItem, this.复制原文ToolStripMenuItem, this.复制译文ToolStripMenuItem });
            // splitContainer1: the viewer on the left, the result panel on the right
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 700;
            this.splitContainer1.Panel1.Controls.Add(this.axSPApplication1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Panel1.Controls.Add(this.webBrowser1);
            this.axSPApplication1.Dock = DockStyle.Fill;
            this.axSPApplication1.OnViewLButtonUp += new AxiStylePDF._ISPApplicationEvents_OnViewLButtonUpEventHandler(this.axSPApplication1_OnViewLButtonUp);
            this.axSPApplication1.OnDocumentChanged += new AxiStylePDF._ISPApplicationEvents_OnDocumentChangedEventHandler(this.axSPApplication1_OnDocumentChanged);
            this.axSPApplication1.OnDocumentClose += new AxiStylePDF._ISPApplicationEvents_OnDocumentCloseEventHandler(this.axSPApplication1_OnDocumentClose);
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 300;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // Form1
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "pdf";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
