/*
 * Declares the contract of a file-utility library: building and checking file and directory names,
 * copying, deleting, reading and writing text, INI and name/value category files, listing files,
 * and an error and logging state exposed through properties. Most enums that select a variant of
 * an operation are nested in FilesLib, so this interface and that class refer to each other.
 * ArrayList and SearchOption come from the two using directives.
 */
using System.Collections;

using System.IO;

namespace obmeNo
{
    /// <summary>
    /// Internal, as it has no access modifier. Several members come as overload pairs where one
    /// form returns void and the other bool, such as DirExist, FileCopy and WriteFile, so a caller
    /// that needs a success value must pick the bool form.
    /// </summary>
    interface IFilesLib
    {
        string BS { get; }
        string CommentChar { get; set; }
        string CR { get; }
        string CreateFileName(string Path, string Extension, FilesLib.CreateFileNameTypes cType, string ReplaceCharacter);
        /// <summary>
        /// The widest CreateFileName overload adds a numbering type and a Minimum and Maximum, next
        /// to the Format and ReplaceCharacter that the shorter forms take.
        /// </summary>
        string CreateFileName(string Path,string Extension,FilesLib.CreateFileNameTypes cType,string Format,string ReplaceCharacter,FilesLib.CreateFileNameTypesNumbers nType,int Minimum,int Maximum);
        string CreateFileName(string Path,string Extension, FilesLib.CreateFileNameTypes cType,string Format, string ReplaceCharacter);
        bool DeleteFile(string FileName);
        void DirExist(string Path);
        bool DirExist(string Path,bool CreateIfNotExist);
        void DirExistCreate(string Path);
        /// <summary>
        /// ErrorLogFile, ErrorMessage, HasError, ResetErrors and ThrowExceptions form the error
        /// state of an implementation; HasError and ErrorMessage are read-only here, and
        /// ResetErrors is the declared way to clear them.
        /// </summary>
        string ErrorLogFile { get; set; }
        string ErrorMessage { get; }
        bool ExistInFile(string FileName,string SearchString);
        void FileCopy(string SourceFile, string TargetFile);
        bool FileCopy(string SourceFile, string TargetFile , FilesLib.FileCopyTypes fType);
        bool FileExist(string FileName);
        bool FileExist(string FileName, bool FlagIfNotExist);
        string FilterToValidFileName(string FileName);
        string GetDefaultFile(string FirstFileName,string DefFileName);
        string GetDefaultFile(string FirstFileName, string DefFileName, FilesLib.DefaultFileTypes dType);
        clsFileInfo GetFileInfo(string PathFileName);
        clsFileInfo GetFileInfo(string PathFileName, bool getExtendedInfo, string SeparatorCharacter);
        /// <summary>
        /// Returns object, with the kind of result picked by gType, so callers have to cast;
        /// GetFileListEX below takes the GetListProperties class rather than the IGetListProperties
        /// interface.
        /// </summary>
        object GetFileList(string FileSpec, FilesLib.GetFileListReturnTypes gType);
        ArrayList GetFileListEX(GetListProperties gProperties);
        /// <summary>
        /// SearchOption is the System.IO enum that chooses between the top directory only and all
        /// subdirectories.
        /// </summary>
        ArrayList GetFiles(string Path, string[] FileSpec , SearchOption sOption);
        ArrayList GetFiles(string Path, string FileSpec);
        string GetPath(string FilePath);
        string GetPath(string FilePath,string PathCharacter);
        string GetUniqueFileName(string Path, string Extension);
        string GetUniqueFileName(string Path, string Extension, int MaxTries, int Minimum, int Maximum);
        bool HasError { get; }
        bool LogEvents { get; set; }
        string LogFile { get; set; }
        string NormalizePath(string nValue);
        string NormalizePath(string nValue, bool IsHTMLPath);
        string NormalizePath(string nValue, bool IsHTMLPath, string PathCharacter);
        string ReadFile(string FileName,string LineSeparator);
        ArrayList ReadFile(string FileName);
        ArrayList ReadFile(string FileName, bool FlagIfNotExist);
        /// <summary>
        /// The third overload takes an existing NameValueCategories as curSettings next to the file
        /// name and comment character.
        /// </summary>
        NameValueCategories ReadINIFile(string INIFileName);
        NameValueCategories ReadINIFile(string INIFileName, string CommentChar);
        NameValueCategories ReadINIFile(string INIFileName, string CommentChar, NameValueCategories curSettings);
        
        NameValueCategories ReadNameValueCategoriesFromFile(string ConfigFileName);
        NameValueCategories ReadNameValueCategoriesFromFile(string ConfigFileName, string CommentChar, bool UseUniqueCategories, bool UseUniqueNamesPerCategory, bool UseUniqueValuesPerNamesPerCategory);
        
        void ResetErrors();
        bool ThrowExceptions { get; set; }
        string UnNormalizePath(string nValue);
        string UnNormalizePath(string nValue, bool IsHTMLPath);
        string UnNormalizePath(string nValue, bool IsHTMLPath, string PathCharacter);
        bool WriteFile(string FileName, FilesLib.WriteFileTypes wType, string Contents);
        bool WriteFile(string FileName, FilesLib.WriteFileTypes wType, ArrayList Contents);
        bool WriteFile(string FileName, FilesLib.WriteFileTypes wType, string[] Contents);
        void WriteFile(string FileName, string Contents);
        void WriteFileSR(string FileName, string Contents);
        bool WriteFileSR(string FileName, FilesLib.WriteFileTypes wType, string Contents);
        bool WriteINIFile(string INIFileName, NameValueCategories Contents, string CommentChar);
        bool WriteINIFile(string INIFileName, NameValueCategories Contents, string CommentChar, ArrayList ExcludeCategories);
        /// <summary>
        /// Unlike the other WriteINIFile forms, this one takes an enum nested in GenericLibBE, next
        /// to the ArrayList of categories to exclude.
        /// </summary>
        bool WriteINIFile(string INIFileName, NameValueCategories Contents, string CommentChar, ArrayList ExcludeCategories,GenericLibBE.RemoveArrayListItemsTypes gType);
        bool WriteINIFile(string INIFileName, NameValuePairs nvp, string CommentChar);
        void WriteINIFile(string INIFileName, NameValuePairs nvp);
        void WriteLog(string Message);
        bool WriteNameValueCategoriesToFile(string ConfigFileName, NameValueCategories Contents, bool ForHTMLDocImport);
        void WriteNameValueCategoriesToFile(string ConfigFileName, NameValueCategories Contents);
    }
}
