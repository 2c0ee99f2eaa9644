/*
 * Switches the translation engine from a menu and starts translation from a click on a PDF form
 * field or a text selection in the embedded iStylePDF viewer. Most menu handlers first require a
 * login and a minimum ClassMain.jifenNum balance. Each one then relabels all ten engine items so
 * only the chosen one carries its selected text, stores the engine number in the shared static
 * ClassMain.InterfaceCount, passes it to ClassMain.writeJiekou and starts 切换后翻译 on a background
 * thread. The two viewer handlers clean the picked text, check ClassMain.isVersion and login, call
 * 判断积分() and hand the text to 翻译 on a background thread, then trim the process working set.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace pdf
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Engine 1 has no login or credit check, like engine 4.
        /// </summary>
        private void 百度AI翻译ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every engine handler rewrites all ten labels, not just the chosen one, so the
            // previously selected item loses its selected text. Each item has two string ids, one
            // when chosen and one otherwise: here 百度AI翻译 takes 8562, while elsewhere it gets 8226.
            // toolStripMenuItem8 and toolStripMenuItem9 get 8448 and 8470 in every handler in this
            // file.
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8562);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            // InterfaceCount is static state shared with the worker, and it already holds the new
            // engine number when the worker starts. The numbers set in these handlers are: 1
            // 百度AI翻译, 2 谷歌智能云翻译, 3 谷歌生物医学专用翻译, 4 to 6 toolStripMenuItem4 to toolStripMenuItem6, 7
            // 有道翻译英译中, 8 有道翻译中译英.
            ClassMain.InterfaceCount = 1;
            // writeJiekou gets the number as text, so engine 1 is passed as "1".
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            // 切换后翻译 runs off the UI thread so the click returns at once, and IsBackground lets the
            // process exit without waiting for it.
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Engine 2. The login and balance checks come before any label or InterfaceCount change,
        /// so a refused switch leaves the current engine and its labels as they were.
        /// </summary>
        private void 谷歌智能云翻译ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // isLogin() runs before ClassMain.isLogin is read, so the check sees whatever state
            // that call leaves behind.
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Engine 2 needs at least 100 points, like engine 5.
            if (ClassMain.jifenNum < 100)
            {
                // Message 20074 with caption 20110 is shared with engine 5, which has the same
                // threshold; a balance of exactly 100 passes.
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20074), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // Here 谷歌智能云翻译 takes its chosen id 8252 instead of its usual 8498, and 百度AI翻译 drops
            // back to 8226.
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8252);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 2;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Engine 3 requires a login and at least 200 in jifenNum, the same rule as engine 6. A
        /// balance of 199 is refused with message 20122, and 200 passes.
        /// </summary>
        private void 谷歌生物医学专用翻译ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassMain.jifenNum < 200)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20122), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            // 谷歌生物医学专用翻译 takes its chosen id 8526 instead of its usual 8282.
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8526);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 3;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Engine 8 still needs a login, but only a negative jifenNum is refused, so a zero balance
        /// still switches.
        /// </summary>
        private void 有道翻译中译英ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassMain.jifenNum < 0)
            {
                // Message 20164 is used only by the two 有道 handlers, which share this threshold.
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20164), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            // 有道翻译中译英 takes its chosen id 8732; its usual id is 8426.
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8732);
            ClassMain.InterfaceCount = 8;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Engine 7 follows the same login and non-negative balance rule as engine 8.
        /// </summary>
        private void 有道翻译英译中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassMain.jifenNum < 0)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20164), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            // 有道翻译英译中 takes its chosen id 8702; its usual id is 8404.
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8702);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 7;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            // toolStripMenuItem4 switches straight away with no checks and takes its chosen id
            // 8596 instead of 8316.
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8596);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 4;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassMain.jifenNum < 100)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20074), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            // toolStripMenuItem5 takes its chosen id 8630 instead of 8342; its checks and messages
            // repeat engine 2's.
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8630);
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 5;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Engine 6 repeats engine 3's checks: login, then at least 200 in jifenNum, refused with
        /// message 20122.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassMain.jifenNum < 200)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20122), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
            谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
            谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
            toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
            toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
            toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
            toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
            // toolStripMenuItem6 takes its chosen id 8666 instead of 8370.
            toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8666);
            有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
            有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
            ClassMain.InterfaceCount = 6;
            ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
            Thread worker = new Thread(切换后翻译);
            worker.IsBackground = true;
            worker.Start();
        }



        // 表单字段点击事件
        private void axSPApplication1_OnFieldLButtonDown(object sender, AxiStylePDF._ISPApplicationEvents_OnFieldLButtonDownEvent e)
        {
            // A click on the field named by id 20190 translates the contents of the field named by
            // id 20206. A click on the field named by id 20298 clears that same 20206 field
            // instead, and any other field is ignored.
            if (e.field.Name == StringResources.StringTable.ol99ukmDA(20190))
            {
                string text = "";
                iStylePDF.ISPDocument doc = axSPApplication1.Documents.ActiveDocument;
                iStylePDF.ISPFields fds = doc.Fields;
                int numFds = fds.Count;
                // Linear scan by name over the active document's fields; the first match wins and
                // the loop stops.
                for (int i = 0; i < numFds; i++)
                {
                    if (fds[i].Name == StringResources.StringTable.ol99ukmDA(20206))
                    {
                        // The ?? keeps a null field value from throwing in Replace below. If no
                        // field matches, text stays empty and the click ends at the empty check.
                        text = fds[i].Value ?? "";
                        break;
                    }
                }
                try
                {
                    // Here the version check comes after the field scan, so the scan runs even
                    // when the check then refuses the click.
                    if (!ClassMain.isVersion)
                    {
                        MessageBox.Show(StringResources.StringTable.ol99ukmDA(20226), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Cleaning removes every occurrence of string 20274, turns every 20284 into
                    // 20292 and trims both ends. Text made only of those pieces and whitespace
                    // ends up empty, and the click stops here before any login prompt.
                    string cleaned = text.Replace(StringResources.StringTable.ol99ukmDA(20274), "");
                    cleaned = cleaned.Replace(StringResources.StringTable.ol99ukmDA(20284), StringResources.StringTable.ol99ukmDA(20292)).Trim();
                    if (string.IsNullOrEmpty(cleaned))
                    {
                        return;
                    }
                    // Login is checked only for non-empty text, so an empty field never brings up
                    // the login message.
                    isLogin();
                    if (!ClassMain.isLogin)
                    {
                        MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // 判断积分() is called on the UI thread after login and before the worker starts.
                    判断积分();
                    // 翻译 receives cleaned through Start(object), so the field is not read again
                    // once the worker runs.
                    Thread worker = new Thread(翻译);
                    worker.IsBackground = true;
                    worker.Start(cleaned);
                }
                catch (Exception ex)
                {
                    // Exceptions from the viewer calls or the thread start are written to the
                    // console, and the click ends without a message box.
                    Console.WriteLine(ex.ToString());
                }
                // Reached only when the try block finishes or throws, because the returns inside
                // it skip this. GC.Collect frees managed garbage first. Then
                // SetProcessWorkingSetSize with -1 and -1 on the current process handle asks
                // Windows to remove as many pages as it can from the working set.
                System.GC.Collect();
                IntPtr pHandle = GetCurrentProcess();
                SetProcessWorkingSetSize(pHandle, -1, -1);
            }
            else if (e.field.Name == StringResources.StringTable.ol99ukmDA(20298))
            {
                iStylePDF.ISPDocument doc = axSPApplication1.Documents.ActiveDocument;
                iStylePDF.ISPFields fds = doc.Fields;
                int numFds = fds.Count;
                // The loop only checks that a field named 20298 exists before clearing. The
                // indexer then looks up the 20206 field by name and sets its value to an empty
                // string.
                for (int i = 0; i < numFds; i++)
                {
                    if (fds[i].Name == StringResources.StringTable.ol99ukmDA(20298))
                    {
                        fds[StringResources.StringTable.ol99ukmDA(20206)].Value = "";
                        break;
                    }
                }
            }
        }

        // 划选翻译
        private void axSPApplication1_OnViewLButtonUp(object sender, AxiStylePDF._ISPApplicationEvents_OnViewLButtonUpEvent e)
        {
            try
            {
                // This runs on every left-button release in the view and checks the version first.
                // So when ClassMain.isVersion is false, the message appears on each release, even
                // without a selection.
                if (!ClassMain.isVersion)
                {
                    MessageBox.Show(StringResources.StringTable.ol99ukmDA(20226), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The active document's selection text goes through the same cleaning as the field
                // handler. If it cleans to empty, the handler returns without a login prompt or
                // translation.
                string selectionText = axSPApplication1.Documents.ActiveDocument.Selection.Text();
                string cleaned = selectionText.Replace(StringResources.StringTable.ol99ukmDA(20274), "");
                cleaned = cleaned.Replace(StringResources.StringTable.ol99ukmDA(20284), StringResources.StringTable.ol99ukmDA(20292)).Trim();
                if (string.IsNullOrEmpty(cleaned))
                {
                    return;
                }
                isLogin();
                if (!ClassMain.isLogin)
                {
                    MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Same order as the field handler: login, then 判断积分(), then 翻译 on a background
                // thread with the cleaned text.
                判断积分();
                Thread worker = new Thread(翻译);
                worker.IsBackground = true;
                worker.Start(cleaned);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            // As in the field handler, the returns inside the try skip this trim, so it runs only
            // after a started translation or a caught exception.
            System.GC.Collect();
            IntPtr pHandle = GetCurrentProcess();
            SetProcessWorkingSetSize(pHandle, -1, -1);
        }
    }
}
