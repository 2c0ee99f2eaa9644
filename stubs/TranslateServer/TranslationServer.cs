// Stand-in for the five public translation services that the program calls (Google, Baidu,
// Tencent, Youdao and Sogou), which cannot be reached here. It answers each service's request,
// arriving through the HTTP proxy setting with the service's host name, in that service's
// response shape, translating word by word from glossary.txt beside it; unknown words are kept.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TranslateServer
{
    public class TranslationServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> englishToChinese = new Dictionary<string, string>();
        private readonly Dictionary<string, string> chineseToEnglish = new Dictionary<string, string>();

        public static void Main(string[] args)
        {
            new TranslationServer(int.Parse(args[0]));
            Console.WriteLine("Translation stand-in listening on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public TranslationServer(int port)
        {
            string glossary = Path.Combine(Path.GetDirectoryName(typeof(TranslationServer).Assembly.Location), "glossary.txt");
            foreach (string[] pair in File.ReadAllLines(glossary).Where(line => !line.StartsWith("#")).Select(line => line.Split('\t')).Where(pair => pair.Length == 2))
            {
                englishToChinese[pair[0].ToLowerInvariant()] = pair[1];
                chineseToEnglish[pair[1]] = pair[0];
            }
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>English words are looked up one by one; Chinese is matched longest entry first.</summary>
        public string Translate(string text, bool toChinese)
        {
            if (toChinese)
            {
                return string.Join(" ", text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(word => englishToChinese.TryGetValue(word.ToLowerInvariant(), out string chinese) ? chinese : word));
            }
            foreach (KeyValuePair<string, string> pair in chineseToEnglish.OrderByDescending(pair => pair.Key.Length))
            {
                text = text.Replace(pair.Key, " " + pair.Value + " ");
            }
            return Regex.Replace(text, " +", " ").Trim();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string json = Answer(context.Request);
                    Console.WriteLine(context.Request.Url.Host + ": " + json);
                    byte[] answer = Encoding.UTF8.GetBytes(json);
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection form = HttpUtility.ParseQueryString(request.Url.Query);
            form.Add(HttpUtility.ParseQueryString(body));
            switch (request.Url.Host)
            {
                case "translate.googleapis.com":
                    return JsonConvert.SerializeObject(new object[] { new[] { new object[] { Translate(form["q"], form["tl"].StartsWith("zh")), form["q"], null, null, 1 } }, null, form["sl"] });
                case "fanyi.baidu.com":
                    var baidu = new { src = form["query"], dst = Translate(form["query"], form["to"].StartsWith("zh")) };
                    return JsonConvert.SerializeObject(new { from = form["from"], to = form["to"], status = 0, data = new[] { baidu } });
                case "transmart.qq.com":
                    JObject tencent = JObject.Parse(body);
                    bool toChinese = ((string)tencent["target"]["lang"]).StartsWith("zh");
                    var translations = tencent["source"]["text_list"].Select(text => Translate((string)text, toChinese));
                    return JsonConvert.SerializeObject(new { header = new { type = "auto_translation", ret_code = "succ" }, auto_translation = translations });
                case "fanyi.youdao.com":
                    var youdao = new { src = form["i"], tgt = Translate(form["i"], form["type"].EndsWith("ZH_CN")) };
                    return JsonConvert.SerializeObject(new { type = form["type"], errorCode = 0, translateResult = new[] { new[] { youdao } } });
                case "fanyi.sogou.com":
                    var sogou = new { from = form["from"], to = form["to"], text = form["text"], dit = Translate(form["text"], form["to"].StartsWith("zh")) };
                    return JsonConvert.SerializeObject(new { status = 0, data = new { translate = sogou } });
            }
            throw new ArgumentException("no stand-in for " + request.Url.Host);
        }
    }
}
