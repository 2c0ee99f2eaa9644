// Stand-in for Noesis.Javascript.JavascriptContext, a Windows-only native script engine that no
// registry here serves. The program only creates one, so the class has no other members.
namespace Noesis.Javascript
{
    public class JavascriptContext
    {
    }
}
