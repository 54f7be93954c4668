/*
 * Contract for loading a file, either by an explicit name or with no argument, alongside a
 * settable LoadFileName.
 */
namespace ebookbrowser
{
    interface ISourceCode
    {
        void LoadFile(string FileName);
        void LoadFile();
        string LoadFileName { get ; set; }
    }
}
