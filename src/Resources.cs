using System.IO;

namespace LanroTra.Properties
{
    internal static class Resources
    {
        /// <summary>The input-translation form: a text field and the translate and clear buttons.</summary>
        internal static byte[] 输入翻译模式
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("输入翻译模式.pdf"))
                using (MemoryStream memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }
    }
}
