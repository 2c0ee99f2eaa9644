/*
 * Supplies the translation back ends of Form1. ReadInterfaceConfig reads the stored interface
 * name, sets ClassMain.InterfaceCount and relabels the menu; 中译英 later reads that code so each
 * get* method can pick its language pair. Those methods post their request through 请求翻译, which
 * hands the body to a per-service JSON parser and turns any failure into an empty string.
 * getYouDaodanci instead fetches a dictionary page for one word and parses it section by section.
 * It caches the pronunciation audio under the application-data folder once IsInAudioFolder has
 * checked the paths, and returns one HTML entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Noesis.Javascript;
using ZhiYunTranslator;

namespace pdf;

public partial class Form1 : Form
{
    /// <summary>
    /// Menu texts and stored interface names come from StringTable in pairs: a plain text and a 主
    /// variant, which ReadInterfaceConfig puts on the item tied to the chosen interface.
    /// 谷歌智能云翻译ToolStripMenuItem is the exception: it takes its 主 text in every branch except 本地翻译,
    /// and Form1.Designer.cs starts it with that text too.
    /// </summary>
    private static readonly string 本地翻译 = StringResources.StringTable.ol99ukmDA(8220);
    private static readonly string 百度AI翻译 = StringResources.StringTable.ol99ukmDA(8226);
    private static readonly string 谷歌智能云翻译 = StringResources.StringTable.ol99ukmDA(8252);
    private static readonly string 谷歌生物医学翻译 = StringResources.StringTable.ol99ukmDA(8282);
    private static readonly string 自动复制翻译结果 = StringResources.StringTable.ol99ukmDA(8316);
    private static readonly string 自动翻译剪贴板 = StringResources.StringTable.ol99ukmDA(8342);
    private static readonly string 自动调整窗口大小 = StringResources.StringTable.ol99ukmDA(8370);
    private static readonly string 有道翻译英译中 = StringResources.StringTable.ol99ukmDA(8404);
    private static readonly string 有道翻译中译英 = StringResources.StringTable.ol99ukmDA(8426);
    private static readonly string 翻译选定内容源 = StringResources.StringTable.ol99ukmDA(8448);
    private static readonly string 翻译选定内容目标 = StringResources.StringTable.ol99ukmDA(8470);
    private static readonly string 谷歌网页接口 = StringResources.StringTable.ol99ukmDA(8492);
    private static readonly string 谷歌智能云翻译主 = StringResources.StringTable.ol99ukmDA(8498);
    private static readonly string 谷歌生物医学翻译主 = StringResources.StringTable.ol99ukmDA(8526);
    private static readonly string 百度API通用接口 = StringResources.StringTable.ol99ukmDA(1928);
    private static readonly string 百度AI翻译主 = StringResources.StringTable.ol99ukmDA(8562);
    private static readonly string 彩云接口 = StringResources.StringTable.ol99ukmDA(8590);
    private static readonly string 自动复制翻译结果主 = StringResources.StringTable.ol99ukmDA(8596);
    private static readonly string QQ接口 = StringResources.StringTable.ol99ukmDA(8624);
    private static readonly string 自动翻译剪贴板主 = StringResources.StringTable.ol99ukmDA(8630);
    private static readonly string 微软接口与彩云词典接口 = StringResources.StringTable.ol99ukmDA(8660);
    private static readonly string 自动调整窗口大小主 = StringResources.StringTable.ol99ukmDA(8666);
    private static readonly string 彩云词典接口 = StringResources.StringTable.ol99ukmDA(1862);
    private static readonly string 有道翻译英译中主 = StringResources.StringTable.ol99ukmDA(8702);
    private static readonly string Dr_Translate临床翻译接口 = StringResources.StringTable.ol99ukmDA(8726);
    private static readonly string 有道翻译中译英主 = StringResources.StringTable.ol99ukmDA(8732);
    private static readonly string 谷歌网页接口有道接口 = StringResources.StringTable.ol99ukmDA(8756);
    private static readonly string 翻译选定内容源主 = StringResources.StringTable.ol99ukmDA(8762);
    private static readonly string 百度QIU接口 = StringResources.StringTable.ol99ukmDA(8786);
    private static readonly string 翻译选定内容目标主 = StringResources.StringTable.ol99ukmDA(8794);

    /// <summary>
    /// Request settings, HTML markers and format strings for getYouDaodanci. 网易Cookie is formatted
    /// with the timestamp and the IP, and 有道单词大群组 with the word and five assembled sections.
    /// </summary>
    private static readonly string 有道单词 = StringResources.StringTable.ol99ukmDA(8818);
    private static readonly string 有道单词查找 = StringResources.StringTable.ol99ukmDA(8872);
    private static readonly string 提交方法 = StringResources.StringTable.ol99ukmDA(8878);
    private static readonly string 网易主机Host = StringResources.StringTable.ol99ukmDA(8888);
    private static readonly string 网易Cookie = StringResources.StringTable.ol99ukmDA(8922);
    private static readonly string 网易Accept = StringResources.StringTable.ol99ukmDA(8986);
    private static readonly string 网易UserAgent = StringResources.StringTable.ol99ukmDA(9226);
    private static readonly string 网易Referer = StringResources.StringTable.ol99ukmDA(9460);
    private static readonly string 网易单词英音翻译 = StringResources.StringTable.ol99ukmDA(9524);
    private static readonly string 美式发音 = StringResources.StringTable.ol99ukmDA(9572);
    private static readonly string 英式发音 = StringResources.StringTable.ol99ukmDA(9590);
    private static readonly string 网易单词HTML解析一 = StringResources.StringTable.ol99ukmDA(9608);
    private static readonly string 网易单词HTML解析标签 = StringResources.StringTable.ol99ukmDA(9618);
    private static readonly string 网易单词HTML解析P标签 = StringResources.StringTable.ol99ukmDA(9652);
    private static readonly string 字符换行 = StringResources.StringTable.ol99ukmDA(9660);
    private static readonly string 网易单词HTML解析Span标签 = StringResources.StringTable.ol99ukmDA(9674);
    private static readonly string 网易单词HTML解析过去分词融 = StringResources.StringTable.ol99ukmDA(9680);
    private static readonly string 有道单词过去分词组 = StringResources.StringTable.ol99ukmDA(9704);
    private static readonly string 网易单词HTML解析变形词标签 = StringResources.StringTable.ol99ukmDA(9736);
    private static readonly string 网易单词HTML解析Li标签 = StringResources.StringTable.ol99ukmDA(9756);
    private static readonly string 有道单词分号换行 = StringResources.StringTable.ol99ukmDA(9762);
    private static readonly string 有道单词变形词词组 = StringResources.StringTable.ol99ukmDA(9790);
    private static readonly string 有道词典发音目录 = StringResources.StringTable.ol99ukmDA(9832);
    private static readonly string uk_mp3 = StringResources.StringTable.ol99ukmDA(9884);
    private static readonly string us_mp3 = StringResources.StringTable.ol99ukmDA(9902);
    private static readonly string 有道词典MP3发音 = StringResources.StringTable.ol99ukmDA(9920);
    private static readonly string 美音读音 = StringResources.StringTable.ol99ukmDA(10002);
    private static readonly string 发音链接 = StringResources.StringTable.ol99ukmDA(10026);
    private static readonly string 英音读音 = StringResources.StringTable.ol99ukmDA(10066);
    private static readonly string MP3捷径版标签属性 = StringResources.StringTable.ol99ukmDA(10340);
    private static readonly string 有道单词大群组 = StringResources.StringTable.ol99ukmDA(10608);
    private static readonly string 有道词典翻译HTML捷径 = StringResources.StringTable.ol99ukmDA(12030);

    /// <summary>
    /// Maps the configured interface name to ClassMain.InterfaceCount and sets the menu texts. The
    /// numbers are: 百度API通用接口 1, 本地翻译 2, 谷歌网页接口 3, 彩云接口 4, QQ接口 5, 微软接口与彩云词典接口 6, 彩云词典接口 7,
    /// Dr_Translate临床翻译接口 8, 谷歌网页接口有道接口 9, 百度QIU接口 10.
    /// </summary>
    private void ReadInterfaceConfig()
    {
        try
        {
            // Trim removes stray whitespace from the stored value. Equals then compares ordinally
            // and case-sensitively. A null result makes Trim throw, which the catch logs, and
            // InterfaceCount keeps its previous value.
            string s_jiekou = ClassMain.readJiekou().Trim();
            if (s_jiekou.Equals(本地翻译))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                // 本地翻译 maps to 2 and is the only branch that leaves 谷歌智能云翻译ToolStripMenuItem on
                // its plain text.
                ClassMain.InterfaceCount = 2;
            }
            else if (s_jiekou.Equals(谷歌网页接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译主;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 3;
            }
            else if (s_jiekou.Equals(百度API通用接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译主;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                // This branch and the final else both give code 1, so a missing settings file,
                // which reads as "", behaves like 百度API通用接口.
                ClassMain.InterfaceCount = 1;
            }
            else if (s_jiekou.Equals(彩云接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果主;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 4;
            }
            else if (s_jiekou.Equals(QQ接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板主;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 5;
            }
            else if (s_jiekou.Equals(微软接口与彩云词典接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小主;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 6;
            }
            else if (s_jiekou.Equals(彩云词典接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中主;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 7;
            }
            else if (s_jiekou.Equals(Dr_Translate临床翻译接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英主;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 8;
            }
            else if (s_jiekou.Equals(谷歌网页接口有道接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem8.Text = 翻译选定内容源主;
                toolStripMenuItem9.Text = 翻译选定内容目标;
                ClassMain.InterfaceCount = 9;
            }
            else if (s_jiekou.Equals(百度QIU接口))
            {
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem8.Text = 翻译选定内容源;
                toolStripMenuItem9.Text = 翻译选定内容目标主;
                ClassMain.InterfaceCount = 10;
            }
            else
            {
                // Unlike every named branch, this one leaves toolStripMenuItem8 and
                // toolStripMenuItem9 untouched, so they keep the text an earlier call or the
                // designer gave them.
                百度AI翻译ToolStripMenuItem.Text = 百度AI翻译主;
                谷歌智能云翻译ToolStripMenuItem.Text = 谷歌智能云翻译主;
                谷歌生物医学专用翻译ToolStripMenuItem.Text = 谷歌生物医学翻译;
                有道翻译英译中ToolStripMenuItem.Text = 有道翻译英译中;
                有道翻译中译英ToolStripMenuItem.Text = 有道翻译中译英;
                toolStripMenuItem4.Text = 自动复制翻译结果;
                toolStripMenuItem5.Text = 自动翻译剪贴板;
                toolStripMenuItem6.Text = 自动调整窗口大小;
                ClassMain.InterfaceCount = 1;
            }
        }
        catch (Exception es)
        {
            Console.WriteLine(es.ToString());
        }
    }

    /// <summary>
    /// Looks up one word on the dictionary page and returns 有道词典翻译HTML捷径 followed by the formatted
    /// entry. It returns "" when the request or the final assembly fails; a parsed section that
    /// fails just stays empty.
    /// </summary>
    private string getYouDaodanci(string strCode)
    {
        try
        {
            // Escaping keeps the word as one query value, e.g. "a b" becomes "a%20b".
            string url = 有道单词 + Uri.EscapeDataString(strCode) + 有道单词查找;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = 提交方法;
            request.Host = 网易主机Host;
            // The cookie text is rebuilt on every request from the current timestamp and local IP.
            string cookieText = string.Format(网易Cookie, ClassMain.GetTimeStamp(), ClassMain.getIp());
            // strToCookie splits the formatted text at ';' and binds each name=value pair to the
            // request host, so 网易Cookie must yield pairs in that form.
            CookieContainer cookie = ClassMain.strToCookie(cookieText, url);
            request.CookieContainer = cookie;
            request.Accept = 网易Accept;
            request.UserAgent = 网易UserAgent;
            request.Referer = 网易Referer;
            // GetResponse throws a WebException on an error status or a network failure, and the
            // outer catch turns that into "".
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string result;
            using (Stream stream = response.GetResponseStream())
            {
                // The body is always decoded as UTF-8, whatever charset the response declares.
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            // meaning starts from the first paragraph of the main section and may be replaced by
            // the word-form section below; explanations collects every paragraph.
            string meaning = "";
            string pron_us = "";
            string pron_uk = "";
            StringBuilder stringBuilder = new StringBuilder();
            // Each section is parsed in its own try so that a missing part of the page only blanks
            // that part of the entry instead of losing the whole lookup.
            try
            {
                // With three or more parts, the US mark is looked for in part 2 and the UK mark in
                // part 1. With exactly two parts, both are read from part 1. Each pronunciation is
                // the text before the first '<'.
                string[] strs = Regex.Split(result, 网易单词英音翻译, RegexOptions.IgnoreCase);
                if (strs.Length >= 3)
                {
                    if (strs[2].Contains(美式发音))
                    {
                        pron_us = strs[2].Split('<')[0];
                    }
                    if (strs[1].Contains(英式发音))
                    {
                        pron_uk = strs[1].Split('<')[0];
                    }
                }
                else if (strs.Length >= 2)
                {
                    if (strs[1].Contains(美式发音))
                    {
                        pron_us = strs[1].Split('<')[0];
                    }
                    if (strs[1].Contains(英式发音))
                    {
                        pron_uk = strs[1].Split('<')[0];
                    }
                }
                string[] containers = HtmlProcess.GetElementsByTagAndClass(result, 网易单词HTML解析一, 网易单词HTML解析标签);
                // containers[0] and paragraphs[0] throw when the section is missing. The catch then
                // leaves meaning empty and stringBuilder holding whatever was appended so far.
                string[] paragraphs = HtmlProcess.GetElementsByTagName(containers[0], 网易单词HTML解析P标签);
                meaning = HtmlProcess.StripHtml(paragraphs[0]);
                foreach (string p in paragraphs)
                {
                    string str = HtmlProcess.StripHtml(p);
                    // Every paragraph is appended with 字符换行 after it, including the first one
                    // already used for meaning.
                    stringBuilder.Append(str + 字符换行);
                }
            }
            catch (Exception)
            {
            }
            string explanations = stringBuilder.ToString();
            StringBuilder participles = new StringBuilder();
            try
            {
                string[] containers = HtmlProcess.GetElementsByTagAndClass(result, 网易单词HTML解析一, 网易单词HTML解析标签);
                // The participle span is searched inside the same first container as the
                // explanations, and only its first match is used.
                string[] slabel = HtmlProcess.GetElementsByTagAndClass(containers[0], 网易单词HTML解析Span标签, 网易单词HTML解析过去分词融);
                participles.Append(HtmlProcess.StripHtml(slabel[0]));
            }
            catch (Exception)
            {
            }
            string participleGroup = "";
            // An empty or whitespace-only result leaves participleGroup as "", so the entry gets
            // nothing in that slot rather than an empty wrapper.
            if (!string.IsNullOrEmpty(participles.ToString().Trim()))
            {
                participleGroup = string.Format(有道单词过去分词组, participles.ToString().Trim());
            }
            StringBuilder wordForms = new StringBuilder();
            try
            {
                string forms = HtmlProcess.GetElementById(result, 网易单词HTML解析变形词标签);
                string[] formParagraphs = HtmlProcess.GetElementsByTagName(forms, 网易单词HTML解析P标签);
                // Takes the text between the first and second '.': "n. book; record" gives " book;
                // record", which is trimmed later. With no '.', the index throws before the
                // assignment, so meaning keeps its value from the first section and no word forms
                // are collected.
                meaning = HtmlProcess.StripHtml(formParagraphs[0]).Split('.')[1];
                string[] formSpans = HtmlProcess.GetElementsByTagName(forms, 网易单词HTML解析Span标签);
                // Span i is paired with paragraph i. If there are more spans than paragraphs,
                // formParagraphs[i] throws and the entries gathered so far are kept.
                for (int i = 0; i < formSpans.Length; i++)
                {
                    string[] items = HtmlProcess.GetElementsByTagName(formSpans[i], 网易单词HTML解析Li标签);
                    // Each group is the matching paragraph, then each li item followed by
                    // 有道单词分号换行, then an extra 字符换行 that closes the group.
                    wordForms.Append(HtmlProcess.StripHtml(formParagraphs[i]) + 字符换行);
                    foreach (string li in items)
                    {
                        wordForms.Append(HtmlProcess.StripHtml(li) + 有道单词分号换行);
                    }
                    wordForms.Append(字符换行);
                }
            }
            catch (Exception)
            {
            }
            string wordFormGroup = "";
            if (!string.IsNullOrEmpty(wordForms.ToString().Trim()))
            {
                wordFormGroup = string.Format(有道单词变形词词组, wordForms.ToString().Trim());
            }
            string pronunciation = "";
            try
            {
                // Audio is fetched only when a US pronunciation was found. The UK text may still
                // be empty here.
                if (!string.IsNullOrEmpty(pron_us))
                {
                    // Both file names share the folder and the word; only the uk_mp3 and us_mp3
                    // suffixes tell them apart.
                    string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 有道词典发音目录 + strCode + uk_mp3;
                    string filepath2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 有道词典发音目录 + strCode + us_mp3;
                    string audioBase = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 有道词典发音目录;
                    // Both paths are checked before any download, so a word such as "..\x" that
                    // resolves outside the audio folder never reaches HttpDownload. The
                    // ArgumentException is caught below, and the entry is then built without
                    // audio.
                    if (!IsInAudioFolder(filepath, audioBase + "a" + uk_mp3) || !IsInAudioFolder(filepath2, audioBase + "a" + us_mp3))
                    {
                        throw new ArgumentException("strCode");
                    }
                    // A file that already exists is reused, so each word's audio is downloaded at
                    // most once.
                    if (!File.Exists(filepath))
                    {
                        // The UK file is downloaded first, then the US one. If the second download
                        // fails, the catch leaves pronunciation empty, but the first file stays on
                        // disk and is reused on the next lookup.
                        ClassMain.HttpDownload(有道词典MP3发音 + Uri.EscapeDataString(strCode) + 英式发音, filepath);
                    }
                    if (!File.Exists(filepath2))
                    {
                        ClassMain.HttpDownload(有道词典MP3发音 + Uri.EscapeDataString(strCode) + 美式发音, filepath2);
                    }
                    // The US text and file path come before the UK ones; pron_uk may be empty even
                    // though both files exist.
                    pronunciation = 美音读音 + pron_us + 发音链接 + filepath2 + 英音读音 + pron_uk + 发音链接 + filepath + MP3捷径版标签属性;
                }
            }
            catch (Exception)
            {
            }
            // The six arguments fill 有道单词大群组 in this order: the word, the trimmed meaning,
            // explanations, participleGroup, wordFormGroup and pronunciation.
            string entry = string.Format(有道单词大群组, strCode, meaning.Trim(), explanations, participleGroup, wordFormGroup, pronunciation);
            return 有道词典翻译HTML捷径 + entry;
        }
        catch (Exception er)
        {
            Console.WriteLine(er.ToString());
        }
        return "";
    }

    /// <summary>
    /// Codes 4, 5, 6, 8 and 10 translate Chinese to English; codes 1, 2, 3, 7 and 9 English to
    /// Chinese.
    /// </summary>
    private static bool 中译英()
    {
        // The code is read on every call, so a change made by ReadInterfaceConfig applies to the
        // next request at once. Any code outside the five listed, such as 0, means English to
        // Chinese.
        int code = ClassMain.InterfaceCount;
        return code == 4 || code == 5 || code == 6 || code == 8 || code == 10;
    }

    /// <summary>
    /// Posts the request to the service and parses its JSON answer; an empty string when the
    /// request or the answer fails.
    /// </summary>
    private static string 请求翻译(string url, string data, Func<string, string> parse)
    {
        try
        {
            // Errors inside parse, such as a missing JSON key or an unexpected shape, are caught
            // here along with network errors, so every engine returns "" instead of throwing.
            return parse(LanroTra.HttpGetPost.HttpPost(url, data));
        }
        catch (Exception er)
        {
            Console.WriteLine(er.ToString());
        }
        return "";
    }

    private string getGoogle(string text)
    {
        // For English to Chinese and the text "hi there", the body is
        // client=gtx&dt=t&sl=en&tl=zh-CN&q=hi+there, because UrlEncode turns spaces into '+'.
        string data = "client=gtx&dt=t&sl=" + (中译英() ? "zh-CN&tl=en" : "en&tl=zh-CN") + "&q=" + HttpUtility.UrlEncode(text);
        // The first array element holds one entry per sentence. Element 0 of each entry is the
        // translated sentence, and the sentences are joined with no separator.
        return 请求翻译("http://translate.googleapis.com/translate_a/single", data, body => string.Concat(JArray.Parse(body)[0].Select(sentence => (string)sentence[0])));
    }

    private string getBaiDu(string text)
    {
        string data = (中译英() ? "from=zh&to=en" : "from=en&to=zh") + "&query=" + HttpUtility.UrlEncode(text);
        // Each item of the data array carries a dst field, and the pieces are joined with
        // newlines.
        return 请求翻译("http://fanyi.baidu.com/transapi", data, body => string.Join("\n", JObject.Parse(body)["data"].Select(part => (string)part["dst"])));
    }

    private string gettengxun(string text)
    {
        JObject request = new JObject
        {
            ["header"] = new JObject { ["fn"] = "auto_translation", ["client_key"] = "browser-" + Guid.NewGuid() },
            ["type"] = "plain",
            ["model_category"] = "normal",
            ["source"] = new JObject { ["lang"] = 中译英() ? "zh" : "en", ["text_list"] = new JArray(text) },
            ["target"] = new JObject { ["lang"] = 中译英() ? "en" : "zh" }
        };
        // Values<string>() yields each item of auto_translation, and they are joined with no
        // separator.
        return 请求翻译("http://transmart.qq.com/api/imt", request.ToString(Formatting.None), body => string.Concat(JObject.Parse(body)["auto_translation"].Values<string>()));
    }

    private string getYouDao(string text)
    {
        string url = "http://fanyi.youdao.com/translate?doctype=json&type=" + (中译英() ? "ZH_CN2EN" : "EN2ZH_CN");
        // translateResult is an array of lines, each an array of parts. Parts are joined within a
        // line and lines with newlines: [[{tgt:"a"},{tgt:"b"}],[{tgt:"c"}]] gives "ab\nc".
        return 请求翻译(url, "i=" + HttpUtility.UrlEncode(text), body => string.Join("\n", JObject.Parse(body)["translateResult"].Select(line => string.Concat(line.Select(part => (string)part["tgt"])))));
    }

    private string getSouGou(string text)
    {
        string data = (中译英() ? "from=zh-CHS&to=en" : "from=en&to=zh-CHS") + "&text=" + HttpUtility.UrlEncode(text);
        // A missing data or translate key makes the next lookup throw, which 请求翻译 turns into "". A
        // missing dit casts to null rather than "".
        return 请求翻译("http://fanyi.sogou.com/reventondc/translateV2", data, body => (string)JObject.Parse(body)["data"]["translate"]["dit"]);
    }

    /// <summary>
    /// Returns true only when path resolves to the same directory as samplePath. The sample is
    /// built as audio folder + "a" + the same suffix, so any separator inside the suffix affects
    /// both sides equally. Only the word part can move the result elsewhere.
    /// </summary>
    private static bool IsInAudioFolder(string path, string samplePath)
    {
        // GetFullPath collapses "." and ".." before the comparison. It throws ArgumentException on
        // characters that are invalid in a path, and the caller's catch absorbs that.
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        string expected = Path.GetDirectoryName(Path.GetFullPath(samplePath));
        // The comparison ignores case because Windows file paths are case-insensitive.
        return string.Equals(dir, expected, StringComparison.OrdinalIgnoreCase);
    }
}
