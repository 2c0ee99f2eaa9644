using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace ZhiYunTranslator
{
    /// <summary>Finds elements in an HTML page by tag, class and id, and strips tags from text.</summary>
    public static class HtmlProcess
    {
        /// <summary>The outer HTML of every element with that tag.</summary>
        public static string[] GetElementsByTagName(string html, string tag)
        {
            return Elements(html, Regex.Escape(tag), "");
        }

        /// <summary>The outer HTML of every element with that tag whose class list holds className.</summary>
        public static string[] GetElementsByTagAndClass(string html, string tag, string className)
        {
            return Elements(html, Regex.Escape(tag), @"\bclass\s*=\s*[""'][^""']*(?<![\w-])" + Regex.Escape(className) + @"(?![\w-])");
        }

        /// <summary>The outer HTML of the first element with that id, or null.</summary>
        public static string GetElementById(string html, string id)
        {
            string[] found = Elements(html, @"\w+", @"\bid\s*=\s*[""']" + Regex.Escape(id) + @"[""']");
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>The text without tags, with entities decoded.</summary>
        public static string StripHtml(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }

        // An element runs from its opening tag to the closing tag that brings the count of open
        // tags of the same name back to zero, so nested elements of that name stay inside it; an
        // element left open runs to the end of the page.
        private static string[] Elements(string html, string tagPattern, string attributePattern)
        {
            List<string> found = new List<string>();
            foreach (Match open in Regex.Matches(html, "<(" + tagPattern + @")\b[^>]*>", RegexOptions.IgnoreCase))
            {
                if (!Regex.IsMatch(open.Value, attributePattern, RegexOptions.IgnoreCase))
                {
                    continue;
                }
                int end = open.Index + open.Length;
                if (!open.Value.EndsWith("/>"))
                {
                    end = html.Length;
                    int depth = 0;
                    Regex sameName = new Regex("<(/?)" + Regex.Escape(open.Groups[1].Value) + @"\b[^>]*>", RegexOptions.IgnoreCase);
                    for (Match tag = sameName.Match(html, open.Index); tag.Success; tag = tag.NextMatch())
                    {
                        depth += tag.Groups[1].Value == "/" ? -1 : tag.Value.EndsWith("/>") ? 0 : 1;
                        if (depth == 0)
                        {
                            end = tag.Index + tag.Length;
                            break;
                        }
                    }
                }
                found.Add(html.Substring(open.Index, end - open.Index));
            }
            return found.ToArray();
        }
    }
}
