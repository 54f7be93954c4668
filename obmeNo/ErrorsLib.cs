/*
 * Records the most recent error as a flag, a message and a code, can append each message as a
 * timestamped line to a log file, and ends the process with an exit code taken from that state.
 * The log path is kept in a temp file named from AppName plus "_Err.tmp", so an instance that
 * turns logging on without a path picks up the one last saved. Initialize runs at construction and
 * again whenever LogErrors or ErrorLogFile is set. Error state stays until ResetErrors clears it.
 */
namespace obmeNo
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.IO;

    public class ErrorsLib:Debugger
    {

        #region Variables
        private TempFiles TMP = new TempFiles();
        /// <summary>
        /// The default name includes the current short date with slashes turned into dashes, so it
        /// can be part of the temp file name; on a new day a different temp file is used.
        /// </summary>
        private string m_AppName = "obmeNoApp_" + System.DateTime.Now.ToShortDateString().Replace("/","-");
        private string m_CallingClassName = "";
        private bool m_throwexceptions = false;
        private int m_exitcode;
        private bool m_writeerrorlog;
        private string CRLF = "\r\n";
        private string m_errorfile = "";
        private string m_errormessage = "";
        private bool m_haserror;
        private int m_ErrorCode;
        #endregion

        #region Constructors
        public ErrorsLib()
        {
             Initialize();
        }
        #endregion

        #region Properties
        public string AppName { get { return m_AppName; } set { m_AppName = value; } }
        public string CallingClassName { get { return m_CallingClassName; } set { m_CallingClassName = value; } }
        /// <summary>
        /// Write-only; QuitProgram uses this value only when no error has been recorded.
        /// </summary>
        public int Exitcode { set { m_exitcode = value; } }
        public bool ThrowExceptions { get { return m_throwexceptions; } set { m_throwexceptions = value; } }
        /// <summary>
        /// Setting either of these runs Initialize again: with logging on, an empty path is loaded
        /// from the temp file and a non-empty path is saved to it; with logging off, nothing
        /// happens.
        /// </summary>
        public bool LogErrors { get { return m_writeerrorlog; } set { m_writeerrorlog = value; Initialize(); } }
        public string ErrorLogFile { get { return m_errorfile; } set { m_errorfile = value; Initialize(); } }
        public bool HasError { get { return m_haserror; } }
        public string ErrorMessage { get { return m_errormessage; } }
        public int ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }
        #endregion

        #region Methods

        private void Initialize()
        {
            // Read branch: a saved logerrorfile entry fills the empty path only if it is not
            // blank, and a read failure is copied into this object's error state while TMP's own
            // state is reset.
            if(m_errorfile.Trim() == "" && m_writeerrorlog)
            {
                try
                {
                    TMP.ResetErrors();
                    TMP.DeleteAfterRead = false;
                    TMP.ThrowExceptions = false;
                    TMP.Filename = m_AppName + "_Err.tmp";
                    NameValueCollection nvTMP = TMP.ReadTmpFile();
                    if(nvTMP.Count > 0 && !TMP.HasError)
                    {
                        string s = nvTMP["logerrorfile"].Trim();
                        if(s.Trim() != "")
                        {
                            m_errorfile = s.Trim();
                        }
                    }
                    else if(TMP.HasError)
                    {
                        m_errormessage = TMP.ErrorMessage;
                        m_haserror = true;
                        TMP.ResetErrors();
                        if(m_throwexceptions)
                        {
                            throw new Exception(ErrorMessage);
                        }
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }
            else if(m_errorfile.Trim() != "" && m_writeerrorlog)
            {
                try
                {
                    TMP.ResetErrors();
                    TMP.DeleteAfterRead = false;
                    TMP.ThrowExceptions = false;
                    TMP.Filename = m_AppName + "_Err.tmp";
                    ArrayList arrTMP = new ArrayList();
                    // The temp file holds a comment line and a single logerrorfile=path pair,
                    // which is the key the read branch looks up.
                    String s = "//written: " + System.DateTime.Now.ToString() + " by " + m_AppName;
                    arrTMP.Add(s);
                    s = "logerrorfile=" + m_errorfile.Trim();
                    arrTMP.Add(s);
                    TMP.WriteTmpFile(arrTMP);
                }
                catch(Exception ex)
                {
                    m_errormessage = ex.Message;
                    m_haserror = true;
                    if(m_throwexceptions)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// A string-only call sets the code to -1 before delegating, so the -2 default below never
        /// applies to it; a code that is already nonzero is kept.
        /// </summary>
        public void SetErrors(System.String Message)
        {
            if(this.m_ErrorCode == 0)
            {
                this.m_ErrorCode = -1;
            }
            this.SetErrors(new Exception(Message));
        }

        public void SetErrors(System.String Message, System.String CallingMethod)
        {
            this.SetErrors(new Exception(Message),CallingMethod,this.m_throwexceptions);
        }

        public void SetErrors(System.Exception sEX)
        {
            this.SetErrors(sEX,"", this.m_throwexceptions);
        }

        public void SetErrors(System.Exception sEX, System.String CallingMethod)
        {
            this.SetErrors(sEX,CallingMethod,this.m_throwexceptions);
        }

        /// <summary>
        /// All other overloads end here. Example: message "Disk full." with CallingClassName
        /// "Reader" and method "Load" gives "Error: Disk full in Reader.Load", because every period
        /// in the message is removed. The text goes to Debug with the stack trace and then to the
        /// log, and sEX is rethrown only when ThrowErrors is true.
        /// </summary>
        public void SetErrors(System.Exception sEX, System.String CallingMethodName, System.Boolean ThrowErrors)
        {
            // Only sEX itself gets past the catch filter below; any other exception raised while
            // the error is being recorded is swallowed.
            try
            {
                if(this.m_ErrorCode == 0)
                {
                    this.m_ErrorCode = -2;
                }
                this.m_haserror = true;
                this.m_errormessage = "Error: " + sEX.Message.Replace(".","") + " in " + this.CallingClassName + "." + CallingMethodName;
                this.Debug(m_errormessage + "<br>StackTrace: " + sEX.StackTrace);
                this.WriteErrorLog(this.m_errormessage);
                if(ThrowErrors)
                {
                    if(this.m_throwexceptions || ThrowErrors)
                    {
                        throw sEX;
                    }
                }
            }
            catch (Exception ex) when (ex != sEX)
            {}
        }

        /// <summary>
        /// Clears the code, the message and the flag; the exit code set through Exitcode stays as
        /// it is.
        /// </summary>
        public void ResetErrors()
        {
            m_ErrorCode = 0;
            this.m_errormessage = "";
            this.m_haserror = false;
        }

        private void WriteErrorLog(System.String Message)
        {
            // Any failure to write the log is ignored, so logging never raises an error of its
            // own.
            try
            {
                if(m_writeerrorlog)
                {
                    string DateStamp = System.DateTime.Now.ToString();
                    // Line breaks inside the message become spaces, so each error takes one line
                    // after its timestamp.
                    Message = DateStamp + ", " + Message.Replace(CRLF," ").Trim() + CRLF;
                    // When no path is set, a fixed default path is stored in the field and used
                    // for every later write as well.
                    if(this.m_errorfile == null || this.m_errorfile == "")
                    {
                        this.m_errorfile = "c:\\eBook_Error.log";
                    }
                    System.IO.File.AppendAllText(m_errorfile, Message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The exit code is ErrorCode when an error is recorded and the code is nonzero, -1 when an
        /// error is recorded with code 0, and otherwise the value last set through Exitcode (0 by
        /// default).
        /// </summary>
        public virtual void QuitProgram()
        {
            if(HasError)
            {
                if(ErrorCode != 0)
                {
                    m_exitcode = ErrorCode;
                }
                else
                {
                    m_exitcode = -1;
                }
            }
            QuitProgram(m_exitcode);
        }

        /// <summary>
        /// Ends the process through Environment.Exit; the method is virtual, so a subclass can
        /// replace it.
        /// </summary>
        public virtual void QuitProgram(System.Int32 ExitCode)
        {
            System.Environment.Exit(ExitCode);
        }

        #endregion

    }

}
