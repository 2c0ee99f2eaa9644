/*
 * Hosts a PDF viewer ActiveX control next to an embedded WebBrowser, and ties the viewer to a
 * remote login-and-points flow. Form1_Load does most of the setup. It looks up a COM add-in,
 * starts timers and a JavascriptContext, and runs a version check and page fetch into the browser.
 * It starts a background thread that fetches the login URL and then calls ClassMain.DeleteFolder,
 * restores points cached within 336 hours, opens ClassMain.filePath and restores the window size.
 * Each time Program.ProgramStarted is signaled, OnProgramStarted opens the path stored in a file
 * under AppData and deletes that file. Login state is shared with isLogin and getIsLogin through
 * ClassMain statics: erweimaUrl, isLogin and jifenNum.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Newtonsoft.Json.Linq;
using ComControlLib;
using System.Security.Cryptography;
using Noesis.Javascript;
using System.Net;
using LanroTra;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json;
using Bootstrap;
using StringResources;


namespace pdf
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in Form1_Load, so it is null before the form has loaded.
        /// </summary>
        private JavascriptContext context;
        /// <summary>
        /// Assigned only when a COM add-in with the matching ProgId is found in Form1_Load;
        /// otherwise it stays null.
        /// </summary>
        private IKGComControl m_Control;
        /// <summary>
        /// Set to an empty string in the constructor, and 上一次翻译的接口 to 0, before InitializeComponent
        /// runs.
        /// </summary>
        private string 上一次翻译的文本;
        private int 上一次翻译的接口;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem 百度AI翻译ToolStripMenuItem;
        private ToolStripMenuItem 谷歌智能云翻译ToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem 谷歌生物医学专用翻译ToolStripMenuItem;
        private ToolStripButton toolStripButton1;
        private System.Windows.Forms.Timer timer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private WebBrowser webBrowser1;
        private System.Windows.Forms.Timer timer2;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripMenuItem 输入翻译模式ToolStripMenuItem;
        /// <summary>
        /// The PDF application control; every document in this form is opened through its
        /// Documents.Open.
        /// </summary>
        private AxiStylePDF.AxSPApplication axSPApplication1;
        private SplitContainer splitContainer2;
        private ToolStripMenuItem 有道翻译英译中ToolStripMenuItem;
        private ToolStripMenuItem 有道翻译中译英ToolStripMenuItem;
        private ToolStripMenuItem 下载地址ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem 窗口模式ToolStripMenuItem;
        private ToolStripMenuItem 单窗口模式ToolStripMenuItem;
        private ToolStripMenuItem 多窗口模式ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem原文翻译;
        private ToolStripMenuItem 提取源代码ToolStripMenuItem;
        private ToolStripMenuItem 复制选中ToolStripMenuItem;
        private ToolStripMenuItem 复制原文ToolStripMenuItem;
        private ToolStripMenuItem 复制译文ToolStripMenuItem;

        public Form1()
        {
            // StartupHelper.Initialize runs before any field is set or any designer control
            // exists.
            StartupHelper.Initialize();
            上一次翻译的文本 = "";
            上一次翻译的接口 = 0;
            components = null;
            InitializeComponent();
            // A timeout of -1 waits with no limit, and executeOnlyOnce false keeps the
            // registration alive, so OnProgramStarted runs on a pool thread every time the handle
            // is signaled, not just once.
            ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, OnProgramStarted, null, -1, false);
            // User painting with all painting in WM_PAINT and double buffering works together with
            // the WndProc override, which drops background erases.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Turns off the check on control access from non-UI threads; getIsLogin sets
            // webBrowser1.DocumentText from a background thread.
            CheckForIllegalCrossThreadCalls = false;
            
            // Allows up to 521 simultaneous HTTP connections per endpoint for the
            // ServicePointManager-based requests made in this process.
            System.Net.ServicePointManager.DefaultConnectionLimit = 521;
            GC.Collect();


        }
        /// <summary>
        /// Kernel32 entry points for setting a process's working-set bounds; GetCurrentProcess
        /// returns the pseudo-handle that SetProcessWorkingSetSize takes as its first argument.
        /// </summary>
        [DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize(IntPtr pProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
        [DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr GetCurrentProcess();
        protected override void WndProc(ref Message m)
        {
            // WM_ERASEBKGND is swallowed so Windows never clears the background before a repaint,
            // which would otherwise show as flicker.
            const int WM_ERASEBKGND = 0x0014;
            if (m.Msg == WM_ERASEBKGND)
                return;
            base.WndProc(ref m);
        }
        /// <summary>
        /// Walks the child controls recursively; for control types whose name matches one of
        /// several names from StringTable, sets a non-public instance property named by StringTable
        /// to true through reflection.
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            foreach (Control con in control.Controls)
            {
                Type ctype = con.GetType();
                if (ctype.Name.Equals(StringTable.ol99ukmDA(5358)) || ctype.Name.Equals(StringTable.ol99ukmDA(5386)) || ctype.Name.Equals(StringTable.ol99ukmDA(5402)) || ctype.Name.Equals(StringTable.ol99ukmDA(5420)) || ctype.Name.Equals(StringTable.ol99ukmDA(5434)) || ctype.Name.Equals(StringTable.ol99ukmDA(5466)) || ctype.Name.Equals(StringTable.ol99ukmDA(5480)) || ctype.Name.Equals(StringTable.ol99ukmDA(5510)) || ctype.Name.Equals(StringTable.ol99ukmDA(5420)) || ctype.Name.Equals(StringTable.ol99ukmDA(5534)))
                {
                    PropertyInfo pi = ctype.GetProperty(StringTable.ol99ukmDA(5566), BindingFlags.Instance | BindingFlags.NonPublic);
                    pi.SetValue(con, true, null);
                    // Only some of the matched container types are descended into after the
                    // property is set; the type matched at 5598 is descended into without setting
                    // the property.
                    if (ctype.Name.Equals(StringTable.ol99ukmDA(5466)) || ctype.Name.Equals(StringTable.ol99ukmDA(5480)) || ctype.Name.Equals(StringTable.ol99ukmDA(5510)) || ctype.Name.Equals(StringTable.ol99ukmDA(5534)))
                    {
                        DoubleBuffer(con);
                    }                
                }
                else if(ctype.Name.Equals(StringTable.ol99ukmDA(5598)))
                {
                    DoubleBuffer(con);                   
                }
            }
        }
        /// <summary>
        /// Opens the given path when it is non-empty, then always deletes the hand-off file that
        /// OnProgramStarted reads, so a later signal cannot reopen the same path.
        /// </summary>
        private void setFileName(string param)
        {
            try
            {
                if (!string.IsNullOrEmpty(param))
                {

                    axSPApplication1.Documents.Open(param, Type.Missing, Type.Missing, Type.Missing);             
                }
                // Built the same way as in OnProgramStarted; both must name the same file for the
                // hand-off to work.
                string BaseDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.ol99ukmDA(1824);
                string fileName = BaseDir + StringTable.ol99ukmDA(5616);
                File.Delete(fileName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Called by the thread pool when Program.ProgramStarted is signaled, so it is not on the
        /// UI thread at first.
        /// </summary>
        private void OnProgramStarted(object state, bool timeout)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-enters this method on the UI thread; Invoke blocks the pool thread until
                    // the open, Activate and BringToFront have finished.
                    this.Invoke(new WaitOrTimerCallback(OnProgramStarted), new object[] { state, timeout });
                }
                else
                {
                    string BaseDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.ol99ukmDA(1824);
                    string fileName = getArgs(BaseDir + StringTable.ol99ukmDA(5616));
                    if (fileName != null) setFileName(fileName);
                    Activate();
                    BringToFront();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }
       
        #region 读取参数
        /// <summary>
        /// 获取参数
        /// </summary>
        private string getArgs(string fileName)
        {
            try
            {                
                if (File.Exists(fileName))
                {
                    StreamReader reader = new StreamReader(fileName, Encoding.UTF8);
                    string line = reader.ReadLine();
                    reader.Close();
                    return line;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }
        #endregion
        #region 载入程序
        /// <summary>
        /// 清理文件夹
        /// </summary>
        private void clear()
        {
            getloginUrl();
            ClassMain.DeleteFolder();
        }
        /// <summary>
        /// 获取登录二维码
        /// </summary>
        private void getloginUrl()
        {
            while (true)
            {
                string url = StringTable.ol99ukmDA(5638);             
                string responseText = LanroTra.HttpGetPost.HttpPost(url, "");
                if (!string.IsNullOrEmpty(responseText))
                {
                    ClassMain.erweimaUrl = responseText;
                    return;
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// 确认是否登录
        /// </summary>
        private void getIsLogin(object t)
        {
            DateTime d1 = DateTime.Now;
            DateTime d2 = DateTime.Now;
            while (true)
            {
                try
                {
                    string id = t != null ? t.ToString() : null;
                    if (id == null)
                    {
                        id = "";
                    }
                    string signurl = StringTable.ol99ukmDA(5638);
                    // The id is appended to a StringTable prefix to form the post body; a null
                    // argument is sent as an empty id.
                    string signresult = LanroTra.HttpGetPost.HttpPost(signurl, StringTable.ol99ukmDA(5758) + id);
                    if (string.IsNullOrEmpty(signresult))
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    d2 = DateTime.Now;
                    // d1 is fixed when the thread starts, so polling stops about 60 seconds after
                    // the first poll, whatever the replies were.
                    if ((d2 - d1).TotalSeconds > 60)
                    {
                        return;
                    }
                    if (!StringTable.ol99ukmDA(5776).Equals(signresult))
                    {
                        string htmnull = "";
                        webBrowser1.DocumentText = htmnull;
                        webBrowser1.Refresh();
                        ClassMain.isLogin = true;
                        // A non-numeric reply makes Convert.ToInt32 throw; the catch below logs it
                        // and the loop polls again.
                        ClassMain.jifenNum = Convert.ToInt32(signresult);
                        // Saves the count together with a timestamp. Form1_Load later reads this
                        // back by splitting on '|', using field 0 as the count and field 1 as a
                        // parseable date; for example, a reply of "120" stores 120 with the
                        // current time.
                        LanroTra.ClassM.EncryptValue(ClassMain.jifenNum.ToString() + StringTable.ol99ukmDA(5790)+DateTime.Now.ToString(StringTable.ol99ukmDA(5796))+StringTable.ol99ukmDA(5838));
                        string resturl = StringTable.ol99ukmDA(5866);
                        string html = LanroTra.HttpGetPost.HttpPost(resturl, StringTable.ol99ukmDA(6010));
                        webBrowser1.DocumentText = html;
                        webBrowser1.Refresh();
                        MessageBox.Show(StringTable.ol99ukmDA(6028),StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        /// <summary>
        /// 检查是否登录
        /// </summary>
        private void isLogin()
        {
            if (ClassMain.isLogin)
            {
                return;
            }
            if (webBrowser1.DocumentText.Contains(StringTable.ol99ukmDA(6048)))
            {
                return;
            }
            string erweimaurl = ClassMain.erweimaUrl;
            if (string.IsNullOrEmpty(erweimaurl))
            {
                Application.Exit();
            }
            else
            {

                // The id is the text between the first and second '='; for example, "...?id=ab12"
                // gives "ab12".
                string id = erweimaurl.Split('=')[1];
                if (string.IsNullOrEmpty(id))
                {
                    // Fetches a fresh URL on the calling thread, which blocks until the server
                    // replies.
                    getloginUrl();
                    erweimaurl = ClassMain.erweimaUrl;
                    id = erweimaurl.Split('=')[1];
                }               

                // The login URL is placed between two HTML fragments from StringTable.
                string html = (StringTable.ol99ukmDA(6070) + erweimaurl + StringTable.ol99ukmDA(6202));
                webBrowser1.DocumentText = html;
                webBrowser1.Document.Write(html);
                webBrowser1.Refresh();  
                // Polling runs on a background thread so the UI stays responsive, and the thread
                // cannot keep the process alive after the form closes.
                Thread th = new Thread(new ParameterizedThreadStart(getIsLogin));
                th.IsBackground = true;
                th.Start(id);  
            }
        }
        /// <summary>
        /// 初始化程序运行
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                int count = axSPApplication1.COMAddins.Count;
                for (int i = 0; i < count; i++)
                {
                    if (StringTable.ol99ukmDA(6736) == axSPApplication1.COMAddins[i].ProgId)
                    {
                        m_Control = (IKGComControl)axSPApplication1.COMAddins[i].Object;
                        m_Control.CopyRight = StringTable.ol99ukmDA(6778);
                        break;
                    }
                }
                axSPApplication1.OnFieldLButtonDown += new AxiStylePDF._ISPApplicationEvents_OnFieldLButtonDownEventHandler(axSPApplication1_OnFieldLButtonDown);
                   
                // The form starts fully transparent, and timer2 is started right after.
                this.Opacity = 0d;
                timer2.Start();
                axSPApplication1.Dock = DockStyle.Fill;
                context = new JavascriptContext();
                timer1.Start();
                // A failed image or page load is logged in its own catch, so the rest of the start still runs.
                try
                {
                    // A missing or unreadable toolbar image is only logged, so the toolbar keeps
                    // its designer background.
                    this.toolStrip1.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + StringTable.ol99ukmDA(7876));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                
                //版本判断
                string versionurl = StringTable.ol99ukmDA(7900);
                // Any reply other than the StringTable value at 1928 marks ClassMain.isVersion
                // false; the same reply is then sent with the page request below.
                string version = LanroTra.HttpGetPost.HttpPostversion(versionurl, ClassMain.version);
                if(!version.Equals(StringTable.ol99ukmDA(1928)))
                {
                    ClassMain.isVersion = false;
                }

                try
                {
                    string url = StringTable.ol99ukmDA(8018);
                    string html = LanroTra.HttpGetPost.HttpPost(url, StringTable.ol99ukmDA(8138)+version);                
                    webBrowser1.DocumentText = html;
                    webBrowser1.Document.Write(html);
                    webBrowser1.Refresh();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                
                
                //清理文件夹
                Thread th = new Thread(new ThreadStart(clear));
                th.IsBackground = true;
                th.Start();
                // 读取窗口模式
                readDanchuangkou();
                //创建文件夹
                createDirectoryInfo();
                // 读取翻译接口
                ReadInterfaceConfig();

                //判断是否有积分
                string jifenStr = LanroTra.ClassM.DecryptValue();
                // Restores points cached by getIsLogin if they are at most 336 hours old. For
                // example, a value saved 240 hours ago restores the count and sets isLogin, while
                // one saved 360 hours ago is ignored.
                if (!string.IsNullOrEmpty(jifenStr))
                {
                    // If the date fails to parse, the outer catch takes over, and the file open
                    // and window-size restore below are skipped.
                    DateTime d1 = DateTime.Parse(jifenStr.Split('|')[1]);
                    if ((DateTime.Now - d1).TotalHours <= 336)
                    {
                        ClassMain.jifenNum = Convert.ToInt32(jifenStr.Split('|')[0]);
                        ClassMain.isLogin = true;
                    }
                }

                //打开文件
                if (!string.IsNullOrEmpty(ClassMain.filePath))
                {
                    // Opens the path held in ClassMain.filePath once the viewer and settings are
                    // ready.
                    axSPApplication1.Documents.Open(ClassMain.filePath, Type.Missing, Type.Missing, Type.Missing);
                }

                Activate();
                BringToFront();
                // Applied after Activate, so a maximized state or saved size replaces the designer
                // size.
                readSize();
                this.webBrowser1.IsWebBrowserContextMenuEnabled = false;


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        
        #endregion       

        /// <summary>
        /// 读取窗口大小
        /// </summary>
        private void readSize()
        {
            // The saved size is read as "height|width|splitter" and converted to numbers. A value
            // that is malformed or missing is caught and logged, and the form keeps its current
            // size.
            try
            {
                int desMaxwidth = SystemInformation.WorkingArea.Width;
                int desMaxheight = SystemInformation.WorkingArea.Height;
                string size = ClassMain.readSize().Trim();
                int height = Convert.ToInt32(size.Split('|')[0]);
                int width = Convert.ToInt32(size.Split('|')[1]);
                int splitterDistance = Convert.ToInt32(size.Split('|')[2]);

                // The window is maximized if either saved dimension reaches the working area. For
                // example, on a 1920x1040 area, "1040|1600|300" maximizes because the height 1040
                // is not below 1040.
                if (width >= desMaxwidth || height >= desMaxheight)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    this.Height = height;
                    this.Width = width;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 显示窗口模式
        /// </summary>
        private void readDanchuangkou()
        {
            try
            {
                // Sets the two window-mode menu captions from ClassMain.isDanChuangKou, so the
                // menu shows which mode is current.
                if (ClassMain.isDanChuangKou)
                {
                    this.单窗口模式ToolStripMenuItem.Text = StringTable.ol99ukmDA(8160);
                    this.多窗口模式ToolStripMenuItem.Text = StringTable.ol99ukmDA(8176);
                }
                else
                {
                    this.单窗口模式ToolStripMenuItem.Text = StringTable.ol99ukmDA(8190);
                    this.多窗口模式ToolStripMenuItem.Text = StringTable.ol99ukmDA(8204);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 创建文件夹
        /// </summary>
        private void createDirectoryInfo()
        {
            // Not wrapped in a try, so a failure here goes to Form1_Load's catch and stops the
            // remaining load steps; DirectoryInfo.Create also creates any missing parent folders.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+StringTable.ol99ukmDA(1698);
            DirectoryInfo dInfo = new DirectoryInfo(path);
            if(!dInfo.Exists)
            {
                dInfo.Create();
            }

        }
    }
}
