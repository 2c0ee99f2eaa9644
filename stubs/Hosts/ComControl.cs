// Stand-in for the viewer add-in's COM interface (ComControlLib.IKGComControl). The viewer
// stand-in loads no add-ins, so nothing implements it; only the member the program sets.
namespace ComControlLib
{
    public interface IKGComControl
    {
        string CopyRight { get; set; }
    }
}
