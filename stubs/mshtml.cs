// Stands in for MSHTML (namespace mshtml, the Microsoft.mshtml primary interop assembly): the three
// interfaces the browser window reaches through WebBrowser.Document.DomDocument to read the selected
// text. Only Internet Explorer's engine implements them; without it Document stays null.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        /// <summary>Returns the selection as an IHTMLTxtRange (a control range for selected controls).</summary>
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }
    }
}
