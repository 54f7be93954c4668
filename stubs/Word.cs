// Stands in for Word automation (namespace Microsoft.Office.Interop.Word, the Office primary interop
// assembly) as the browser window uses it to save a page: a plain document that keeps the text put
// into its range and writes that text to the file on SaveAs. As in Word, a saved document holds its
// file open (others may only read it) until it is closed, and each new Document has a Word of its own.
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
    }

    public enum WdOrientation
    {
        wdOrientLandscape = 1,
    }

    public class PageSetup
    {
        public WdOrientation Orientation { get; set; }
    }

    public class Range
    {
        public string Text { get; set; } = string.Empty;

        /// <summary>Replaces the range with the text on the clipboard.</summary>
        public void Paste()
        {
            Text = Clipboard.GetText();
        }

        /// <summary>There is no Word window here to show a selection in.</summary>
        public void Select()
        {
        }
    }

    public class Application
    {
        internal Document m_Document;

        /// <summary>Ends this Word, closing its document first.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            m_Document.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Document
    {
        private Range m_Range = new Range();
        private FileStream m_File;

        public Document()
        {
            Application = new Application();
            Application.m_Document = this;
        }

        public Application Application { get; }

        public PageSetup PageSetup { get; } = new PageSetup();

        public bool Saved { get; set; }

        /// <summary>The whole document: Start and End are passed as Type.Missing.</summary>
        public Range Range(ref object Start, ref object End)
        {
            return m_Range;
        }

        /// <summary>Writes the document's text to FileName; the other arguments take Word's defaults.</summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            if (m_File != null) m_File.Dispose();
            m_File = new FileStream(FileName.ToString(), FileMode.Create, FileAccess.Write, FileShare.Read);
            byte[] text = new System.Text.UTF8Encoding(false).GetBytes(m_Range.Text);
            m_File.Write(text, 0, text.Length);
            m_File.Flush();
            Saved = true;
        }

        /// <summary>Closes the document and lets its file go; only wdDoNotSaveChanges is used here, so changes since the last save are dropped.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (m_File != null) m_File.Dispose();
            m_File = null;
        }
    }
}
