// Stands in for Word automation (namespace Microsoft.Office.Interop.Word, the Office primary interop
// assembly) as the browser window uses it to save a page: a plain document that keeps the text put
// into its range and writes that text to the file on SaveAs.
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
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

    public class Document
    {
        private Range m_Range = new Range();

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
            File.WriteAllText(FileName.ToString(), m_Range.Text);
            Saved = true;
        }
    }
}
