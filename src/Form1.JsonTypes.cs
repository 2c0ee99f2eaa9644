/*
 * Nested data holders inside Form1: one exposes its public label field through a Text property,
 * the other pairs a Segment string with a string array.
 */
using System.Windows.Forms;

namespace pdf
{
    public partial class Form1 : Form
    {
        public partial class jsonDetails2
        {
            public string label;

            /// <summary>
            /// Text reads and writes the same label field, so setting either one changes both.
            /// </summary>
            public string Text
            {
                get { return label; }
                set { label = value; }
            }
        }

        public class GoodsInfoList详细
        {
            public string Segment { get; set; }
            public string[] means { get; set; }
        }

    }
}
