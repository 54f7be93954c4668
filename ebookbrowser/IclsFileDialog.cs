/*
 * Contract for showing open and save file dialogs and returning the chosen path as a string. Its
 * overloads range from no arguments up to a starting path, an extension, a filter, a title and a
 * final flag.
 */
namespace ebookbrowser
{
    interface IclsFileDialog
    {
        string DataPath { get; set; }
        string GetOpenFileDialog(string FullPathFileName, string Extension, string ExtensionType, string Title);
        /// <summary>
        /// Unlike the four-string open overload, the third parameter here lists extra extensions to
        /// include, and the flag asks for read-only opening.
        /// </summary>
        string GetOpenFileDialog(string FullPathFileName, string Extension, string OtherFileExtentionsToInclude, string Title, bool ForReadOnly);
        string GetOpenFileDialog(string FullPathFileName);
        string GetOpenFileDialog();
        string GetSaveFileDialog(string FullPathFileName, string Extension, string ExtensionType, string Title);
        string GetSaveFileDialog(string FullPathFileName, string Extension, string ExtensionType, string Title, bool ShowALLFiles);
        string GetSaveFileDialog(string FullPathFileName);
        string GetSaveFileDialog();
        /// <summary>
        /// Write-only; this interface has no getter for it.
        /// </summary>
        string SplitCharacter {  set;}
    }
}
