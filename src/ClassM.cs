using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using pdf;

namespace LanroTra
{
    /// <summary>Keeps the login record (points, separator, time) in a file, encrypted for the current user.</summary>
    public static class ClassM
    {
        private static string RecordPath => ClassMain.SettingsPath("\\jifen.fmv");

        public static void EncryptValue(string text)
        {
            File.WriteAllBytes(RecordPath, ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>The stored record, or an empty string when there is none or it cannot be read.</summary>
        public static string DecryptValue()
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(File.ReadAllBytes(RecordPath), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }
    }
}
