// Stand-in for the start-up hook of the string-hiding machinery. The StringTable stand-in needs
// no start-up work, so this decodes and loads nothing.
namespace Bootstrap
{
    public static class StartupHelper
    {
        public static void Initialize()
        {
        }
    }
}
