/*
 * Partial-class event handlers for the main form, which hosts a PDF viewer control and a web
 * browser that shows translations. Selected text reaches 翻译 on a worker thread; 翻译 picks a back
 * end from ClassMain.InterfaceCount, builds an HTML page and hands it to the browser on the UI
 * thread. The copy and re-translate handlers later read that page's plain text back and split it
 * apart again, so they depend on the markers 翻译 writes. Menu handlers change and persist the
 * engine code, window mode and login state that the form shares through ClassMain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using mshtml;
using AxiStylePDF;
using iStylePDF;
using LanroTra;

namespace pdf
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes the text as object because it is started through ParameterizedThreadStart; a null
        /// argument becomes an empty string.
        /// </summary>
        private void 翻译(object str)
        {
            try
            {
                string text = str?.ToString() ?? "";
                // Recorded before any marker is added or the text is trimmed, so 切换后翻译 later
                // replays the caller's raw text under the new engine.
                上一次翻译的文本 = text;
                上一次翻译的接口 = ClassMain.InterfaceCount;
                string translation = "";
                string html = "";
                // For these codes the marker string is first removed and then appended once, so
                // the text always contains it and always takes the sentence branch. Odd codes 1,
                // 2, 3, 7 and 9 keep the marker only if the caller's text already had it.
                if (ClassMain.InterfaceCount == 4 || ClassMain.InterfaceCount == 5 || ClassMain.InterfaceCount == 6 || ClassMain.InterfaceCount == 8 || ClassMain.InterfaceCount == 10)
                {
                    text = text.Replace(StringResources.StringTable.ol99ukmDA(20292), "") + StringResources.StringTable.ol99ukmDA(20292);
                }
                // Without the marker, getYouDaodanci's result is used as the page HTML as
                // returned, with no encoding and no source echo.
                if (!text.Contains(StringResources.StringTable.ol99ukmDA(20292)))
                {
                    translation = getYouDaodanci(text);
                    html = translation;
                }
                else
                {
                    text = text.Trim();
                    // Codes pair up so that each back end serves two codes, for example 5 goes to
                    // getGoogle, as 2 does. A code outside 1 to 10 leaves translation empty, and
                    // the page is still built around an empty result.
                    if (ClassMain.InterfaceCount == 2 || ClassMain.InterfaceCount == 5)
                    {
                        translation = getGoogle(text);
                    }
                    else if (ClassMain.InterfaceCount == 1 || ClassMain.InterfaceCount == 4)
                    {
                        translation = getBaiDu(text);
                    }
                    else if (ClassMain.InterfaceCount == 3 || ClassMain.InterfaceCount == 6)
                    {
                        translation = gettengxun(text);
                    }
                    else if (ClassMain.InterfaceCount == 7 || ClassMain.InterfaceCount == 8)
                    {
                        translation = getYouDao(text);
                    }
                    else if (ClassMain.InterfaceCount == 9 || ClassMain.InterfaceCount == 10)
                    {
                        translation = getSouGou(text);
                    }
                    // Both strings are HTML-encoded before being placed between three fixed
                    // fragments. The copy handlers below rely on these fragments when they cut the
                    // page text apart again.
                    html = StringResources.StringTable.ol99ukmDA(20312) + System.Net.WebUtility.HtmlEncode(translation) + StringResources.StringTable.ol99ukmDA(21098) + System.Net.WebUtility.HtmlEncode(text) + StringResources.StringTable.ol99ukmDA(22000);
                }
                // The callers run this on a worker thread, so the browser is updated on the UI thread.
                Invoke((MethodInvoker)delegate
                {
                    webBrowser1.DocumentText = html;
                    webBrowser1.Refresh();
                    // The context menu is attached on the first render only, so repeated
                    // translations do not reassign it.
                    if (webBrowser1.ContextMenuStrip == null)
                    {
                        webBrowser1.ContextMenuStrip = contextMenuStrip1;
                    }
                });
            }
            catch (Exception ex)
            {
                // Any failure, including a back-end error or an Invoke after the form is gone, is
                // only logged, and the browser keeps its previous page.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Translates the last text again when the engine chosen since differs from the one that
        /// translated it.
        /// </summary>
        private void 切换后翻译()
        {
            // Nothing is replayed when no text has been translated yet or when the code is
            // unchanged, so choosing the current engine again costs no request.
            if (!string.IsNullOrEmpty(上一次翻译的文本) && ClassMain.InterfaceCount != 上一次翻译的接口)
            {
                翻译(上一次翻译的文本);
            }
        }

        /// <summary>
        /// Each time the viewer reports a document change, tool index 2 of the active document's
        /// application is selected. Any exception, such as one raised when no document is active,
        /// is only logged.
        /// </summary>
        private void axSPApplication1_OnDocumentChanged(object sender, _ISPApplicationEvents_OnDocumentChangedEvent e)
        {
            try
            {
                ((ISPApplication)axSPApplication1.Documents.ActiveDocument.Application).Tools[2].Select();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// This item and the next two start the same program from table entry 22052 and differ only
        /// in the argument string.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.StringTable.ol99ukmDA(22052), StringResources.StringTable.ol99ukmDA(22080));
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.StringTable.ol99ukmDA(22052), StringResources.StringTable.ol99ukmDA(22182));
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.StringTable.ol99ukmDA(22052), StringResources.StringTable.ol99ukmDA(22284));
        }

        /// <summary>
        /// Calls getloginUrl, then stores an encrypted record of the current points, a separator, a
        /// timestamp 25 hours before now and a suffix. It then clears the in-memory login flag and
        /// points and calls isLogin so the form re-reads its state.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                getloginUrl();
                string points = ClassMain.jifenNum.ToString();
                string separator = StringResources.StringTable.ol99ukmDA(5790);
                DateTime time = DateTime.Now;
                time = time.AddHours(-25d);
                ClassM.EncryptValue(points + separator + time.ToString(StringResources.StringTable.ol99ukmDA(5796)) + StringResources.StringTable.ol99ukmDA(5838));
                ClassMain.isLogin = false;
                ClassMain.jifenNum = 0;
                isLogin();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs a full garbage collection, then passes -1 for both working-set limits, which asks
        /// Windows to trim as many pages as it can from this process's working set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                GC.Collect();
                IntPtr process = GetCurrentProcess();
                SetProcessWorkingSetSize(process, -1, -1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.StringTable.ol99ukmDA(22386));
        }

        /// <summary>
        /// One-shot timer: it makes the form fully opaque and stops itself, so it fires only once
        /// per start.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            Opacity = 1d;
            timer2.Stop();
        }

        private void 输入翻译模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file path is the roaming application-data folder joined to a fixed relative
            // name.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringResources.StringTable.ol99ukmDA(22456);
            // The embedded template is written only when the file is missing, so an existing copy,
            // including any edits made to it, is never overwritten.
            if (!File.Exists(path))
            {
                byte[] content = LanroTra.Properties.Resources.输入翻译模式;
                File.WriteAllBytes(path, content);
            }
            // Checked again because WriteAllBytes may not have produced the file. The Open call is
            // only reached when the file is present.
            if (File.Exists(path))
            {
                axSPApplication1.Documents.Open(path, Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(22516));
            }
        }

        /// <summary>
        /// On document close, searches the active document's form fields for one fixed name. It
        /// blanks that field and saves once, then stops at the first match. A null active document
        /// ends the handler without changes.
        /// </summary>
        private void axSPApplication1_OnDocumentClose(object sender, _ISPApplicationEvents_OnDocumentCloseEvent e)
        {
            try
            {
                ISPDocument document = axSPApplication1.Documents.ActiveDocument;
                if (document == null)
                {
                    return;
                }
                ISPFields fields = document.Fields;
                int count = fields.Count;
                for (int i = 0; i < count; i++)
                {
                    if (fields[i].Name == StringResources.StringTable.ol99ukmDA(20206))
                    {
                        fields[StringResources.StringTable.ol99ukmDA(20206)].Value = "";
                        axSPApplication1.Documents.ActiveDocument.Save(Type.Missing);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void toolStripSeparator1_Click(object sender, EventArgs e)
        {
        }

        private void 下载地址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(StringResources.StringTable.ol99ukmDA(22052), StringResources.StringTable.ol99ukmDA(22528));
        }

        /// <summary>
        /// Requires a logged-in user with at least 200 points. A user who fails either check gets a
        /// message, and the engine is left unchanged.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (ClassMain.jifenNum < 200)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(22582), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                // Every engine menu item is relabelled, and only this item gets a different label
                // from the one it receives in toolStripMenuItem8_Click, 8794 instead of 8470. This
                // marks code 10 as the active engine.
                百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
                谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
                谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
                有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
                toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8448);
                toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
                toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
                toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
                有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
                toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8794);
                // Code 10 is persisted through writeJiekou and then read by 翻译, which forces the
                // marker and sends the text to getSouGou.
                ClassMain.InterfaceCount = 10;
                ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
                // The replay runs on a background thread so the network request does not block the
                // menu, and it cannot keep the process alive on exit.
                Thread worker = new Thread(new ThreadStart(切换后翻译));
                worker.IsBackground = true;
                worker.Start();
            }
        }

        /// <summary>
        /// Same gate and relabelling as toolStripMenuItem9_Click, but it selects code 9. That code
        /// reaches getSouGou only for text that already contains the marker; other text goes to the
        /// word lookup.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            isLogin();
            if (!ClassMain.isLogin)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (ClassMain.jifenNum < 200)
            {
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(22582), StringResources.StringTable.ol99ukmDA(20110), MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8226);
                谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8498);
                谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8282);
                有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8404);
                toolStripMenuItem8.Text = StringResources.StringTable.ol99ukmDA(8762);
                toolStripMenuItem4.Text = StringResources.StringTable.ol99ukmDA(8316);
                toolStripMenuItem5.Text = StringResources.StringTable.ol99ukmDA(8342);
                toolStripMenuItem6.Text = StringResources.StringTable.ol99ukmDA(8370);
                有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8426);
                toolStripMenuItem9.Text = StringResources.StringTable.ol99ukmDA(8470);
                ClassMain.InterfaceCount = 9;
                ClassMain.writeJiekou(ClassMain.InterfaceCount.ToString());
                Thread worker = new Thread(new ThreadStart(切换后翻译));
                worker.IsBackground = true;
                worker.Start();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int red = 255;
            int green = 20;
            int blue = 147;
            // Packs the channels as red + green·256 + blue·65536, with red in the low byte: 255 +
            // 5120 + 9633792 = 9639167, which is 0x9314FF.
            uint color = Convert.ToUInt32(red + green * 256 + blue * 256 * 256);
            axSPApplication1.Documents.ActiveDocument.HeaderFooter.FontColor = color;
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.ScriptErrorsSuppressed = true;
        }

        /// <summary>
        /// Closing is never cancelled here: answering No only skips saving.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (axSPApplication1.Documents.ActiveDocument != null)
                {
                    if (MessageBox.Show(StringResources.StringTable.ol99ukmDA(22616), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // On Yes, every open document is saved, not only the active one.
                        foreach (ISPDocument document in axSPApplication1.Documents)
                        {
                            document.Save(Type.Missing);
                        }
                    }
                }
                // Height, width and splitter position are joined with the same separator and
                // written together. If a save above throws, the catch skips this write as well.
                int height = this.Height;
                int width = this.Width;
                int splitterDistance = splitContainer1.SplitterDistance;
                ClassMain.writeSize(height.ToString() + StringResources.StringTable.ol99ukmDA(5790) + width.ToString() + StringResources.StringTable.ol99ukmDA(5790) + splitterDistance.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Updates both mode labels, persists the mode and sets the shared flag. The same message
        /// is shown for both modes.
        /// </summary>
        private void 单窗口模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            单窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8160);
            多窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8176);
            ClassMain.writeChuangKou(StringResources.StringTable.ol99ukmDA(1928));
            ClassMain.isDanChuangKou = true;
            MessageBox.Show(StringResources.StringTable.ol99ukmDA(22640));
        }

        private void 多窗口模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            单窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8190);
            多窗口模式ToolStripMenuItem.Text = StringResources.StringTable.ol99ukmDA(8204);
            ClassMain.writeChuangKou(StringResources.StringTable.ol99ukmDA(22670));
            ClassMain.isDanChuangKou = false;
            MessageBox.Show(StringResources.StringTable.ol99ukmDA(22640));
        }

        private void toolStripMenuItem原文翻译_Click(object sender, EventArgs e)
        {
            try
            {
                // Recovers the source text from the rendered page. The page text has a marker
                // replaced by a string that must contain '艹', and the part after the first '艹' is
                // taken. If no '艹' results, index 1 throws, and the catch ends the action
                // silently.
                string pageText = webBrowser1.Document.Body.InnerText ?? "";
                string source = "";
                // When the first marker is present, the source text ends at the first '【', so the
                // tail of the page after it is dropped.
                if (pageText.Contains(StringResources.StringTable.ol99ukmDA(22676)))
                {
                    source = pageText.Replace(StringResources.StringTable.ol99ukmDA(22676), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1].Split(new char[] { '【' })[0];
                }
                else
                {
                    source = pageText.Replace(StringResources.StringTable.ol99ukmDA(22696), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1];
                }
                // Strips one fixed string and replaces another, then trims. If nothing is left,
                // the handler returns before any login or points check.
                string cleaned = source.Replace(StringResources.StringTable.ol99ukmDA(20274), "");
                cleaned = cleaned.Replace(StringResources.StringTable.ol99ukmDA(20284), StringResources.StringTable.ol99ukmDA(9660)).Trim();
                if (string.IsNullOrEmpty(cleaned))
                {
                    return;
                }
                // Login is checked before 判断积分, and the worker thread starts only after both have
                // run.
                isLogin();
                if (!ClassMain.isLogin)
                {
                    MessageBox.Show(StringResources.StringTable.ol99ukmDA(20060), StringResources.StringTable.ol99ukmDA(6040), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                判断积分();
                Thread worker = new Thread(new ParameterizedThreadStart(翻译));
                worker.IsBackground = true;
                worker.Start(cleaned);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void 提取源代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the body's HTML markup, not its text, and then confirms with a message.
                string html = webBrowser1.Document.Body.InnerHtml ?? "";
                Clipboard.SetText(html);
                MessageBox.Show(StringResources.StringTable.ol99ukmDA(22736));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void 复制选中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the current selection through the MSHTML DOM. A selection that is not a
                // text range makes the 'as' cast yield null, and nothing is copied.
                IHTMLDocument2 document = webBrowser1.Document.DomDocument as IHTMLDocument2;
                IHTMLSelectionObject selection = document.selection;
                if (selection != null)
                {
                    IHTMLTxtRange range = selection.createRange() as IHTMLTxtRange;
                    if (range != null)
                    {
                        // Clipboard.SetText throws on null or empty text, so an empty selection
                        // ends in the catch without changing the clipboard.
                        Clipboard.SetText(range.text);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same splitting as toolStripMenuItem原文翻译_Click but skips the cleanup, so the
        /// copied text keeps the strings that handler removes. The result goes to the clipboard
        /// rather than to a translation.
        /// </summary>
        private void 复制原文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string pageText = webBrowser1.Document.Body.InnerText ?? "";
                string source = "";
                if (pageText.Contains(StringResources.StringTable.ol99ukmDA(22676)))
                {
                    source = pageText.Replace(StringResources.StringTable.ol99ukmDA(22676), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1].Split(new char[] { '【' })[0];
                }
                else
                {
                    source = pageText.Replace(StringResources.StringTable.ol99ukmDA(22696), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1];
                }
                Clipboard.SetText(source);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void 复制译文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The translation comes before the source in the page. The text is cut at the
                // source marker and the first part is kept, then a header marker is replaced and
                // the part after it is taken. Each branch uses the header marker that matches its
                // source marker.
                string pageText = webBrowser1.Document.Body.InnerText ?? "";
                string translation = "";
                if (pageText.Contains(StringResources.StringTable.ol99ukmDA(22676)))
                {
                    translation = pageText.Replace(StringResources.StringTable.ol99ukmDA(22676), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[0];
                    translation = translation.Replace(StringResources.StringTable.ol99ukmDA(22760), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1];
                }
                else
                {
                    translation = pageText.Replace(StringResources.StringTable.ol99ukmDA(22696), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[0];
                    translation = translation.Replace(StringResources.StringTable.ol99ukmDA(22776), StringResources.StringTable.ol99ukmDA(17038)).Split(new char[] { '艹' })[1];
                }
                Clipboard.SetText(translation);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
