/*
 * These xUnit tests drive the viewer window through the App helpers. Each test opens a Form1 and
 * reaches its private controls by field name, then checks the AxSPApplication's documents, text
 * box and tools. Message boxes are counted and answered through MessageBoxes. Static state such as
 * ClassMain.isVersion, the Program.ProgramStarted signal and the sample file's saved field values
 * carries over between steps, so each test resets what it relies on.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxiStylePDF;
using Xunit;

namespace pdf.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Looks the control up by its field name, so renaming that field breaks every test here.
        /// </summary>
        private static AxSPApplication Viewer(Form1 form) => App.Field<AxSPApplication>(form, "axSPApplication1");

        [Fact]
        public void A_file_handed_over_by_a_second_launch_opens_in_the_running_window()
        {
            using (Form1 form = App.Open())
            {
                // The hand-over path is App.Data plus two App.Id parts, and its content is the
                // sample path and a newline.
                string handOver = App.Data + App.Id(1824) + App.Id(5616);
                File.WriteAllText(handOver, App.Sample + Environment.NewLine);
                // The signal is set only after the file exists. WaitFor then polls, since the
                // document does not open at once.
                Program.ProgramStarted.Set();
                Assert.True(App.WaitFor(() => Viewer(form).Documents.ActiveDocument != null));
                Assert.Contains("hello world", Viewer(form).Controls.OfType<TextBox>().Single().Text);
                Assert.False(File.Exists(handOver));
                Assert.True(Viewer(form).Tools[2].Selected);
            }
        }

        [Fact]
        public void Releasing_the_left_button_on_a_selection_translates_it_unless_the_version_is_refused()
        {
            using (Form1 form = App.Open())
            {
                Viewer(form).Documents.Open(App.Sample, Type.Missing, Type.Missing, Type.Missing);
                TextBox view = Viewer(form).Controls.OfType<TextBox>().Single();
                view.Select(view.Text.IndexOf("world"), 5);
                // With isVersion false, mouse-up shows exactly one box, answered OK, and leaves
                // 上一次翻译的文本 empty.
                ClassMain.isVersion = false;
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    App.Raise(view, "OnMouseUp", App.Left);
                    Assert.Equal(1, boxes.Shown);
                }
                Assert.True(string.IsNullOrEmpty(App.Field<string>(form, "上一次翻译的文本")));
                ClassMain.isVersion = true;
                int? shownOn = null;
                // A change of the browser's context menu marks when the result is shown and
                // records which thread shows it.
                App.Field<WebBrowser>(form, "webBrowser1").ContextMenuStripChanged += (s, e) => shownOn = Thread.CurrentThread.ManagedThreadId;
                App.Raise(view, "OnMouseUp", App.Left);
                // The selection begins at IndexOf("world") and is 5 characters long, so exactly
                // "world" is expected.
                Assert.True(App.WaitFor(() => App.Field<string>(form, "上一次翻译的文本") == "world"));
                // The worker shows its result through the window's own thread.
                Assert.True(App.WaitFor(() => shownOn != null));
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, shownOn);
            }
        }

        [Fact]
        public void Closing_the_window_asks_to_save_only_with_a_document_and_yes_keeps_the_field_values()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Form1 empty = App.Open();
                empty.Close();
                Assert.Equal(0, boxes.Shown);
                // Closing with no document asks nothing, yet still stores height, width and
                // splitter distance joined by App.Id(5790), which readSize returns.
                Assert.Equal(empty.Height + App.Id(5790) + empty.Width + App.Id(5790) + App.Field<SplitContainer>(empty, "splitContainer1").SplitterDistance, ClassMain.readSize());

                Form1 form = App.Open();
                Viewer(form).Documents.Open(App.Sample, Type.Missing, Type.Missing, Type.Missing);
                Viewer(form).Documents.ActiveDocument.Fields["note"].Value = "kept";
                form.Close();
                Assert.Equal(1, boxes.Shown);
            }
            // A fresh window reopening the sample shows "kept", proving that answering Yes saved
            // the field.
            using (Form1 form = App.Open())
            {
                Viewer(form).Documents.Open(App.Sample, Type.Missing, Type.Missing, Type.Missing);
                Assert.Equal("kept", Viewer(form).Documents.ActiveDocument.Fields["note"].Value);
            }
        }
    }
}
