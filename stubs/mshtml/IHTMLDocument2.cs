// Stand-in for Windows' MSHTML interop (mshtml.IHTMLDocument2), which no registry serves: only
// the members that WebViewer uses.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
    }

    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }
}
