/*
 * Carries the details of one file as plain get/set properties over private fields, and
 * IFilesLib.GetFileInfo returns it. Every string field starts empty and FileSize starts at 0, so
 * an instance that was never filled reads as blank rather than null; setters store any value as
 * given, null included. Date and time values are kept as strings, so their format is whatever the
 * code filling the object writes.
 */
namespace obmeNo
{
    public class  clsFileInfo:IclsFileInfo
    {
        private string m_original = "";
        private string m_drive = "";
        private string m_path = "";
        private string m_extension = "";
        private string m_filename = "";
        private string m_fullfilename = "";
        /// <summary>
        /// LastDateStamp, LastTimeStamp and LastDateTime each have their own field, so setting one
        /// leaves the others unchanged and nothing keeps them consistent.
        /// </summary>
        private string m_lastwrittendate = "";
        private string m_lastwrittentime = "";
        private string m_lastdatetime = "";
        /// <summary>
        /// Declared long, so sizes beyond the int range fit.
        /// </summary>
        private long m_filesize = 0;
        private bool m_readonly = false;
        #region "properties"
        public string Original
        {
            get
            {
                return this.m_original;
            }
            set
            {
                this.m_original = value;
            }
        }
        public string Drive
        {
            get
            {
                return this.m_drive;
            }
            set
            {
                this.m_drive = value;
            }
        }
        public string Path
        {
            get
            {
                return this.m_path;
            }
            set
            {
                this.m_path = value;
            }
        }
        public string Extension
        {
            get
            {
                return this.m_extension;
            }
            set
            {
                this.m_extension = value;
            }
        }
        public string FileName
        {
            get
            {
                return this.m_filename;
            }
            set
            {
                this.m_filename = value;
            }
        }
        /// <summary>
        /// Not declared in IclsFileInfo, so it can only be reached through a clsFileInfo reference,
        /// not through the interface.
        /// </summary>
        public string FullFileName
        {
            get
            {
                return this.m_fullfilename;
            }
            set
            {
                this.m_fullfilename = value;
            }
        }
        public string LastDateStamp
        {
            get
            {
                return this.m_lastwrittendate;
            }
            set
            {
                this.m_lastwrittendate = value;
            }
        }
        public string LastTimeStamp
        {
            get
            {
                return this.m_lastwrittentime;
            }
            set
            {
                this.m_lastwrittentime = value;
            }
        }
        public string LastDateTime
        {
            get
            {
                return this.m_lastdatetime;
            }
            set
            {
                this.m_lastdatetime = value;
            }
        }
        public long FileSize
        {
            get
            {
                return this.m_filesize;
            }
            set
            {
                this.m_filesize = value;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return this.m_readonly;
            }
            set
            {
                this.m_readonly = value;
            }
        }
        #endregion
    }
    #region "interface declarations"
    /// <summary>
    /// Internal, since it has no access modifier, while clsFileInfo is public; its members follow
    /// alphabetical order rather than the order of the class.
    /// </summary>
    interface IclsFileInfo
    {
        string Drive { get; set; }        string Extension { get; set; }        string FileName { get; set; }
        long FileSize { get; set; }        bool IsReadOnly { get; set; }
        string LastDateStamp { get; set; }
        string LastDateTime { get; set; }
        string LastTimeStamp { get; set; }
        string Original { get; set; }
        string Path { get; set; }
    }
    #endregion


 }
