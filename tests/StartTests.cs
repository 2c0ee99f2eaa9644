/*
 * Starts the real main window with a file path preset and checks its toolbar, menus, viewer,
 * result panel and fade-in, then checks that MoveControl moves a control by the cursor's screen
 * offset.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace pdf.Tests
{
    public class StartTests
    {
        [Fact]
        public void The_main_window_opens_with_toolbar_menus_viewer_and_result_panel_and_fades_in()
        {
            // filePath is static, so it is cleared right after Open, before any assertion can
            // fail, and later windows do not open the sample.
            ClassMain.filePath = App.Sample;
            using (Form1 form = App.Open())
            {
                ClassMain.filePath = "";
                // The path given at launch opens even though the notice page cannot be shown.
                Assert.NotNull(App.Field<AxiStylePDF.AxSPApplication>(form, "axSPApplication1").Documents.ActiveDocument);
                ToolStrip toolbar = App.Field<ToolStrip>(form, "toolStrip1");
                Assert.Equal(3, toolbar.Items.OfType<ToolStripDropDownButton>().Count());
                // toolStripDropDownButton2 is expected to hold 11 entries.
                Assert.Equal(11, App.Field<ToolStripDropDownButton>(form, "toolStripDropDownButton2").DropDownItems.Count);
                Assert.NotNull(toolbar.BackgroundImage);
                Assert.True(App.Field<AxiStylePDF.AxSPApplication>(form, "axSPApplication1").Visible);
                Assert.True(App.Field<WebBrowser>(form, "webBrowser1").Visible);
                // Opacity rises only while messages are pumped, so the check polls until it
                // reaches exactly 1.
                Assert.True(App.WaitFor(() => form.Opacity == 1d));
            }
        }

        [Fact]
        public void Dragging_moves_the_control()
        {
            using (Form host = new Form())
            {
                Panel panel = new Panel { Location = new Point(10, 10), Size = new Size(100, 50) };
                host.Controls.Add(panel);
                host.Show();
                new MoveControl(panel);
                // MoveControl follows the screen cursor, not the event's (5, 5) coordinates:
                // moving the cursor by (+10, -5) moves the panel from (10, 10) to (20, 5).
                Cursor.Position = new Point(200, 300);
                App.Raise(panel, "OnMouseDown", App.Left);
                Cursor.Position = new Point(210, 295);
                App.Raise(panel, "OnMouseMove", App.Left);
                Assert.Equal(new Point(20, 5), panel.Location);
            }
        }
    }
}
