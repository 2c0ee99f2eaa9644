// Stand-in for the mshtml interop interfaces that the browser control hands in. Interfaces
// only, with the members the program reads; nothing here implements them.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; }
    }
}
