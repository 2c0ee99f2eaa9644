/*
 * Exercises Form1's translation engines, which are chosen by the number in
 * ClassMain.InterfaceCount. A local TranslationServer, reached through the default web proxy,
 * answers every service; engine menu items are clicked at different point balances; and the
 * private 判断积分 method is driven directly. Each test opens a window with App.Open first, because
 * the engines read the static ClassMain fields that Open sets.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TranslateServer;
using Xunit;

namespace pdf.Tests
{
    public class EngineTests
    {
        private static ToolStripMenuItem Item(Form1 form, string name) => App.Field<ToolStripMenuItem>(form, name);

        [Fact]
        public void Each_engine_family_sends_the_text_to_its_service_and_gets_its_translation_back()
        {
            // Binding port 0 lets the OS choose a free loopback port, which is released so the
            // server can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new TranslationServer(port);
            // All WebRequest traffic goes to the local server, so each engine's request is
            // answered there, whatever host it names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // Console output is redirected for each engine and restored in finally, so later tests
            // keep the real writer.
            TextWriter console = Console.Out;
            try
            {
                using (Form1 form = App.Open())
                {
                    foreach (var engine in new[] { (4, "getBaiDu", "fanyi.baidu.com"), (5, "getGoogle", "translate.googleapis.com"), (6, "gettengxun", "transmart.qq.com"), (8, "getYouDao", "fanyi.youdao.com"), (10, "getSouGou", "fanyi.sogou.com") })
                    {
                        ClassMain.InterfaceCount = engine.Item1;
                        StringWriter log = new StringWriter();
                        Console.SetOut(log);
                        // 翻译 is expected to write the host it contacted, then ': ', and the
                        // translation to the console.
                        App.Call(form, "翻译", "你好世界");
                        Assert.Contains(engine.Item3 + ": ", log.ToString());
                        Assert.Contains("hello world", log.ToString());
                        Assert.Equal("hello world", App.Call(form, engine.Item2, "你好世界"));
                    }
                    // With number 7, getYouDao translates English into Chinese, the opposite
                    // direction to number 8.
                    ClassMain.InterfaceCount = 7;
                    Assert.Equal("你好 世界", App.Call(form, "getYouDao", "hello world"));
                }
            }
            finally
            {
                Console.SetOut(console);
                WebRequest.DefaultWebProxy = null;
            }
        }

        [Fact]
        public void Choosing_an_engine_stores_it_and_translates_the_last_text_again_or_refuses_without_points()
        {
            // Each tuple holds the menu field name, the engine number it selects, the string id of
            // its label, and a point threshold t. A click is expected to be refused at t-1 and
            // accepted at t; -1 skips the refused pass and runs with 0 points.
            var items = new[]
            {
                ("百度AI翻译ToolStripMenuItem", 1, 8562, -1), ("谷歌智能云翻译ToolStripMenuItem", 2, 8252, 100), ("谷歌生物医学专用翻译ToolStripMenuItem", 3, 8526, 200),
                ("toolStripMenuItem4", 4, 8596, -1), ("toolStripMenuItem5", 5, 8630, 100), ("toolStripMenuItem6", 6, 8666, 200),
                ("有道翻译英译中ToolStripMenuItem", 7, 8702, 0), ("有道翻译中译英ToolStripMenuItem", 8, 8732, 0), ("toolStripMenuItem8", 9, 8762, 200), ("toolStripMenuItem9", 10, 8794, 200)
            };
            // The eight items that have a threshold each show one box when refused, and accepted
            // clicks show none, which the final count of 8 requires.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (Form1 form = App.Open())
            {
                foreach (var item in items)
                {
                    int before = ClassMain.InterfaceCount;
                    if (item.Item4 >= 0)
                    {
                        ClassMain.jifenNum = item.Item4 - 1;
                        Item(form, item.Item1).PerformClick();
                        // A refused click leaves the selected engine unchanged.
                        Assert.Equal(before, ClassMain.InterfaceCount);
                    }
                    ClassMain.jifenNum = Math.Max(item.Item4, 0);
                    // Seeding the last text makes an accepted click translate it again, which the
                    // wait below detects when 上一次翻译的接口 takes the new number.
                    App.SetField(form, "上一次翻译的文本", "hello");
                    Item(form, item.Item1).PerformClick();
                    Assert.Equal(item.Item2, ClassMain.InterfaceCount);
                    // The choice is also stored, and readJiekou returns it as text.
                    Assert.Equal(item.Item2.ToString(), ClassMain.readJiekou());
                    Assert.Equal(App.Id(item.Item3), Item(form, item.Item1).Text);
                    Assert.True(App.WaitFor(() => App.Field<int>(form, "上一次翻译的接口") == item.Item2));
                }
                Assert.Equal(8, boxes.Shown);
            }
        }

        [Fact]
        public void Points_decide_the_fall_back_engine_within_each_group()
        {
            // Each tuple is (selected engine, points, engine after 判断积分). For example, (9, 120, 5)
            // falls back to 5 because 120 reaches 5's threshold of 100 but not 9's 200, and (11,
            // 300, 4) resets a number outside 1 to 10 to 4 even with enough points.
            var cases = new[]
            {
                (3, 99, 1), (3, 100, 2), (3, 200, 3), (2, 99, 1), (2, 100, 2), (1, 0, 1),
                (6, 99, 4), (6, 150, 5), (6, 200, 6), (5, 99, 4), (5, 100, 5), (7, 0, 7), (8, 0, 8),
                (9, 99, 4), (9, 120, 5), (9, 200, 9), (10, 99, 4), (10, 199, 5), (10, 200, 10), (11, 300, 4)
            };
            using (Form1 form = App.Open())
            {
                foreach (var c in cases)
                {
                    ClassMain.InterfaceCount = c.Item1;
                    ClassMain.jifenNum = c.Item2;
                    App.Call(form, "判断积分");
                    Assert.Equal(c.Item3, ClassMain.InterfaceCount);
                }
                // The item 4 label ends on string 8596, the same label it shows after being
                // selected.
                Assert.Equal(App.Id(8596), Item(form, "toolStripMenuItem4").Text);
            }
        }
    }
}
