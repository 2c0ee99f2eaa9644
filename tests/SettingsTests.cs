/*
 * Checks settings the program keeps between launches, plus some standalone helpers. Program.Main
 * reads back the window mode; input translation mode writes a file and adds form fields and
 * buttons to the viewer; the encrypted record round-trips through ClassM; and HtmlProcess extracts
 * and strips elements. Launch runs the real entry point on this thread, with a timer that closes
 * any main window that appears so Main can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxiStylePDF;
using LanroTra;
using Xunit;
using ZhiYunTranslator;

namespace pdf.Tests
{
    public class SettingsTests
    {
        private static ToolStripMenuItem Item(Form1 form, string name) => App.Field<ToolStripMenuItem>(form, name);

        /// <summary>Runs Program.Main as a launch does and tells whether it opened a window, closing it.</summary>
        private static bool Launch()
        {
            bool opened = false;
            // Main's message loop blocks until its window closes. This timer ticks inside that
            // loop, closes each Form1 it finds and records that one appeared; if Main returns
            // without showing a window, opened stays false.
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form1 window in Application.OpenForms.OfType<Form1>().ToList())
                    {
                        opened = true;
                        window.Close();
                    }
                };
                closer.Start();
                // Main is found as a non-public static method and is given an empty argument
                // array.
                typeof(Form1).Assembly.GetType("pdf.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            }
            return opened;
        }

        [Fact]
        public void The_window_mode_is_stored_and_read_back_by_the_next_launch()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Form1 form = App.Open();
                Item(form, "单窗口模式ToolStripMenuItem").PerformClick();
                Assert.Equal(App.Id(8160), Item(form, "单窗口模式ToolStripMenuItem").Text);
                form.Close();
                // In single-window mode the first launch opens a window and the stored flag reads
                // true, while the next launch opens none; in multi-window mode both launches open
                // one.
                Assert.True(Launch());
                Assert.True(ClassMain.isDanChuangKou);
                Assert.False(Launch());

                form = App.Open();
                Item(form, "多窗口模式ToolStripMenuItem").PerformClick();
                Assert.Equal(App.Id(8190), Item(form, "单窗口模式ToolStripMenuItem").Text);
                Assert.Equal(App.Id(8204), Item(form, "多窗口模式ToolStripMenuItem").Text);
                form.Close();
                Assert.True(Launch());
                Assert.False(ClassMain.isDanChuangKou);
                Assert.True(Launch());
            }
        }

        [Fact]
        public void Input_translation_mode_writes_and_opens_the_form_whose_buttons_translate_and_clear()
        {
            // Deleting the mode file first means the existence check proves the click wrote it.
            string path = App.Data + App.Id(22456);
            File.Delete(path);
            using (Form1 form = App.Open())
            {
                Item(form, "输入翻译模式ToolStripMenuItem").PerformClick();
                Assert.True(File.Exists(path));
                AxSPApplication viewer = App.Field<AxSPApplication>(form, "axSPApplication1");
                iStylePDF.ISPFields fields = viewer.Documents.ActiveDocument.Fields;
                // The click adds one FlowLayoutPanel to the viewer, whose controls are used by
                // position: [0] the input box, [1] translate, [2] clear.
                Control[] controls = viewer.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().ToArray();
                // The click also adds three named form fields, compared in order by string id.
                Assert.Equal(new[] { App.Id(20206), App.Id(20190), App.Id(20298) }, Enumerable.Range(0, fields.Count).Select(i => fields[i].Name));

                controls[0].Text = "good morning";
                // The buttons react to OnMouseDown with the left button, and the translation
                // result is waited for through 上一次翻译的文本.
                App.Raise(controls[1], "OnMouseDown", App.Left);
                Assert.True(App.WaitFor(() => App.Field<string>(form, "上一次翻译的文本") == "good morning"));

                // Clear empties both the first form field and the input box.
                App.Raise(controls[2], "OnMouseDown", App.Left);
                Assert.Equal("", fields[App.Id(20206)].Value);
                Assert.Equal("", controls[0].Text);

                controls[0].Text = "left over";
                // Opening another document keeps that field empty, even while the input box still
                // holds text.
                viewer.Documents.Open(App.Sample, Type.Missing, Type.Missing, Type.Missing);
                Assert.Equal("", fields[App.Id(20206)].Value);
            }
        }

        [Fact]
        public void The_login_record_reads_back_and_is_empty_when_missing_or_altered()
        {
            // The file that EncryptValue writes and DecryptValue reads back.
            string record = App.Data + "\\software\\vip.fmv\\jifen.fmv";
            ClassM.EncryptValue("300" + App.Id(5790) + "2026-12-14");
            Assert.Equal("300" + App.Id(5790) + "2026-12-14", ClassM.DecryptValue());
            byte[] bytes = File.ReadAllBytes(record);
            // Flipping one bit in the middle makes DecryptValue return an empty string, as a
            // deleted file does too.
            bytes[bytes.Length / 2] ^= 1;
            File.WriteAllBytes(record, bytes);
            Assert.Equal("", ClassM.DecryptValue());
            File.Delete(record);
            Assert.Equal("", ClassM.DecryptValue());
        }

        [Fact]
        public void Html_elements_are_found_with_their_nested_tags_and_stripped_to_text()
        {
            // Nested tags of the same name, a class attribute holding several classes, a div whose
            // class "trans" must not match trans-container, and an entity.
            string html = "<div class=\"trans-container x\"><div><p>a &amp; b</p></div><p>c</p></div><div class=\"trans\">no</div><span id=\"phrs\"><span>d</span></span>";
            // Class matching works on one word of a multi-class attribute, and the match runs to
            // the closing tag that balances the opening one, not to the first </div>.
            Assert.Equal(new[] { "<div class=\"trans-container x\"><div><p>a &amp; b</p></div><p>c</p></div>" }, HtmlProcess.GetElementsByTagAndClass(html, "div", "trans-container"));
            Assert.Equal(new[] { "<p>a &amp; b</p>", "<p>c</p>" }, HtmlProcess.GetElementsByTagName(html, "p"));
            Assert.Equal("<span id=\"phrs\"><span>d</span></span>", HtmlProcess.GetElementById(html, "phrs"));
            // A missing id gives null, not an empty string.
            Assert.Null(HtmlProcess.GetElementById(html, "none"));
            // StripHtml drops the tags and decodes &amp;, joining text with no separator: "a & b"
            // then "c".
            Assert.Equal("a & bc", HtmlProcess.StripHtml(HtmlProcess.GetElementsByTagAndClass(html, "div", "trans-container")[0]));
        }
    }
}
