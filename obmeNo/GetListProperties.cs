/*
 * Holds the options for a directory listing as a mutable set of properties, each a plain get/set
 * over a private field that starts with a default; IFilesLib.GetFileListEX takes an instance of
 * this class. Nothing is checked on set, so any value, including null or a negative count, is
 * stored as given.
 */
using System;

namespace obmeNo
{
    public class GetListProperties: IGetListProperties
    {
        private string m_searchspec = "";
        private int m_maxfiles = 0;
        private string m_sortby = "NESD";
        private DirSortTimeBy m_sorttimeby = DirSortTimeBy.NotUsed;
        private bool m_filesonly = true;
        private bool m_includesubdir = false;
        private string m_readhidsysall = "all";
        /// <summary>
        /// Read once per instance at construction; GetEnvironmentVariable returns null when the
        /// variable is not set, so tempFolder can start as null.
        /// </summary>
        private string m_tempfolder = System.Environment.GetEnvironmentVariable("temp");
        private string m_opoverride ="";
        #region "properties"
        public string DrivePathSearchPattern { get { return m_searchspec; } set { m_searchspec = value; } }
        public int NumberToList { get { return m_maxfiles; } set { m_maxfiles = value; } }
        public string SortBY { get { return m_sortby; } set { m_sortby = value; } }
        public bool IncludeSubDirectories { get { return m_includesubdir; } set { m_includesubdir = value; } }
        public DirSortTimeBy SortDateTimeBy { get { return m_sorttimeby; } set { m_sorttimeby = value; } }
        public bool FilesONLY { get { return m_filesonly; } set { m_filesonly = value; } }
        public string FilesOfAttributes { get { return m_readhidsysall; } set { m_readhidsysall = value; } }
        public string tempFolder { get { return m_tempfolder; } set { m_tempfolder = value; } }
        public string AbsoluteDirectiveOptions { get { return m_opoverride; } set { m_opoverride = value; } }
        #endregion

        #region "enums"
        /// <summary>
        /// Nested in the class, so IGetListProperties refers to it as
        /// GetListProperties.DirSortTimeBy; NotUsed is the default held in m_sorttimeby.
        /// </summary>
        public enum DirSortTimeBy
        {
            Creation,
            LastAccess,
            LastWritten,
            NotUsed
        }

        #endregion

    }
    #region "interface declarations"
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly while the class implementing it is
    /// public.
    /// </summary>
    interface IGetListProperties
    {
        string AbsoluteDirectiveOptions { get; set; }
        string DrivePathSearchPattern { get; set; }
        string FilesOfAttributes { get; set; }
        bool FilesONLY { get; set; }
        bool IncludeSubDirectories { get; set; }
        int NumberToList { get; set; }
        string SortBY { get; set; }
        GetListProperties.DirSortTimeBy SortDateTimeBy { get; set; }
        string tempFolder { get; set; }
    }
    #endregion
}
