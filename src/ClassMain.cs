/*
 * Keeps static state shared across the program and a few small helpers. Each setting lives in its
 * own file under an application-data folder, which SettingsPath creates on demand. The network
 * helpers supply the timestamp, the IPv4 address, the cookies and the downloads that
 * Form1.Engines.cs uses for its dictionary lookup.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using StringResources;

namespace pdf
{
    /// <summary>
    /// Shared state of the program and its settings, each kept in a file of the folder that
    /// Program.cs uses for the hand-over file.
    /// </summary>
    public static class ClassMain
    {
        public static bool isDanChuangKou;
        public static string filePath;
        public static string erweimaUrl;
        public static bool isLogin;
        public static int jifenNum;
        public static string version = typeof(ClassMain).Assembly.GetName().Version.ToString();
        public static bool isVersion = true;
        /// <summary>
        /// Starts at 1, which is also the code ReadInterfaceConfig falls back to when the interface
        /// name is missing or unknown.
        /// </summary>
        public static int InterfaceCount = 1;

        internal static string SettingsPath(string name)
        {
            // The folder has no trailing separator, so name must begin with a backslash:
            // "\\size.fmv" gives ...\software\vip.fmv\size.fmv. CreateDirectory does nothing when
            // the folder already exists.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\software\\vip.fmv";
            Directory.CreateDirectory(folder);
            return folder + name;
        }

        private static string ReadSetting(string name)
        {
            string path = SettingsPath(name);
            // A missing file reads as "", so an unset value looks the same as one saved empty.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        private static void WriteSetting(string name, string value)
        {
            File.WriteAllText(SettingsPath(name), value);
        }

        public static string readJiekou() => ReadSetting("\\jiekou.fmv");
        public static void writeJiekou(string code) => WriteSetting("\\jiekou.fmv", code);
        public static string readSize() => ReadSetting("\\size.fmv");
        public static void writeSize(string size) => WriteSetting("\\size.fmv", size);
        public static void writeChuangKou(string mode) => WriteSetting("\\chuangkou.fmv", mode);

        /// <summary>"danchuangkou" when the stored mode is the multi-window one, so that every launch opens its own window.</summary>
        public static string readDanChuangKou()
        {
            // The stored text is compared untrimmed, so a trailing newline in the file makes the
            // match fail.
            return ReadSetting("\\chuangkou.fmv") == StringTable.ol99ukmDA(22670) ? "danchuangkou" : "";
        }

        /// <summary>Empties the folder that Form1.createDirectoryInfo creates.</summary>
        public static void DeleteFolder()
        {
            DirectoryInfo folder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.ol99ukmDA(1698));
            if (!folder.Exists)
            {
                return;
            }
            // Files are removed first, then each subfolder with its contents; the folder itself
            // stays.
            foreach (FileInfo file in folder.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo dir in folder.GetDirectories())
            {
                dir.Delete(true);
            }
        }

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public static string GetTimeStamp()
        {
            // The cast truncates, so 1.9 ms after the epoch gives "1".
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
        }

        /// <summary>The first IPv4 address of this machine, or an empty string.</summary>
        public static string getIp()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return "";
        }

        /// <summary>Turns "name=value; name2=value2" into cookies for the host of url.</summary>
        public static CookieContainer strToCookie(string cookie, string url)
        {
            CookieContainer container = new CookieContainer();
            string domain = new Uri(url).Host;
            foreach (string pair in cookie.Split(';'))
            {
                // Splitting at the first '=' keeps any later '=' in the value: "a=1; b=x=y" gives
                // a=1 and b=x=y. Pairs with no '=' or with a leading '=' are skipped.
                int equals = pair.IndexOf('=');
                if (equals > 0)
                {
                    container.Add(new Cookie(pair.Substring(0, equals).Trim(), pair.Substring(equals + 1).Trim(), "/", domain));
                }
            }
            return container;
        }

        public static void HttpDownload(string url, string path)
        {
            using (WebClient client = new WebClient())
            {
                // DownloadFile overwrites path and lets any error propagate to the caller.
                client.DownloadFile(url, path);
            }
        }
    }
}
