/*
 * Appends timestamped messages to a log file, but only while Debugging is on and IsDebugUser
 * accepts the caller. In developer mode with an existing AppPath, each call points DebugPathFile
 * at a "debug" subfolder file named from today's short date, so entries are grouped per day.
 * Otherwise it writes to whatever DebugPathFile was set. All exceptions are caught and dropped, so
 * failures leave no trace for the caller.
 */
using System;
using System.Collections;
using System.IO;

namespace obmeNo
{
    public class Debugger: IDebugger
    {
       
        private string m_AppPath = "";
        private bool m_IsDeveloper = false;
        private ArrayList m_DebugUsers = new ArrayList();
        private string m_CurrentUser = "";
        private bool m_Debugging = false;
        private string m_DebugPathFile = "";


        public bool IsDeveloper
        {
            get { return m_IsDeveloper; }
            set { m_IsDeveloper = value; }
        }
        public string AppPath
        {
            get { return m_AppPath; }
            set { m_AppPath = value; }
        }
        public bool Debugging
        {
            get { return m_Debugging; }
            set { m_Debugging = value; }
        }

        public ArrayList DebugUsers
        {
            get { return m_DebugUsers; }
            set { m_DebugUsers = value; }
        }

        public string DebugPathFile
        {
            get { return m_DebugPathFile; }
            set { m_DebugPathFile = value; }
        }

        public void Debug(string dMessage)
        {
            Debug(dMessage, false);
        }

        public void Debug(string dMessage, bool CreateNewDebugInstance)
        {
            // Only the creation line gets this break. Messages are appended as given, so callers
            // must add their own separators.
            string newLine = "<br>";
            string timeStamp = DateTime.Now.ToString() + ",  ";
            bool cDebug;
            string debugFolder;
            DirectoryInfo d;
            try
            {
                if (m_Debugging && IsDebugUser())
                {                   
                    cDebug = true;
                    // Trimmed and case-insensitive: " new " forces a fresh file. The text itself
                    // is still logged below because it is not blank.
                    if (dMessage.Trim().ToUpper().CompareTo("NEW") == 0)
                    {
                        CreateNewDebugInstance = true;
                    }
                    if (m_IsDeveloper && Directory.Exists(m_AppPath))
                    {
                        // NormalizePath adds the backslash first, so an AppPath of "C:\app" gives
                        // "C:\app\debug". CreateDirectory does nothing if the folder already
                        // exists.
                        debugFolder = NormalizePath(m_AppPath) + "debug";
                        d = Directory.CreateDirectory(debugFolder);
                        if (d.Exists)
                        {
                            debugFolder = NormalizePath(debugFolder);
                            // This is recomputed on every call, which overwrites any DebugPathFile
                            // set through the property while in developer mode.
                            m_DebugPathFile = debugFolder + DateTimeFileName() + ".htm";
                        }
                        else
                        {
                            cDebug = false;
                        }
                    }
                    if (cDebug)
                    {
                        // Deleting only when a fresh instance is requested makes the creation line
                        // below the first entry in the file. Without it, the line would be
                        // appended to old content.
                        if (File.Exists(m_DebugPathFile))
                        {
                            if (CreateNewDebugInstance)
                            {
                                File.Delete(m_DebugPathFile);
                            }
                        }
                        if (CreateNewDebugInstance)
                        {
                            WriteDebugFile(timeStamp + "debug File Created." + newLine);
                        }
                        // Blank messages never add an entry, but a blank call with
                        // CreateNewDebugInstance still resets the file.
                        if (dMessage.Trim() != "")
                        {
                            WriteDebugFile(timeStamp + dMessage);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private string DateTimeFileName()
        {
            // The short date format depends on the current culture. Slashes become dashes because
            // they are not allowed in file names.
            return DateTime.Now.ToShortDateString().Replace("/", "-").Trim();
        }
        private string NormalizePath(string path)
        {
            string rString = path.Trim();
            // Only a backslash counts as a separator here, so "C:\app\" is returned unchanged.
            if (!rString.EndsWith("\\"))
            {
                rString = rString + "\\";
            }
            return rString;
        }
        private void WriteDebugFile(string wMessage)
        {
            try
            {
                // Whitespace-only text is skipped. AppendAllText creates the file if it does not
                // exist yet.
                if (wMessage.Trim() != "")
                {
                    File.AppendAllText(m_DebugPathFile, wMessage);
                }
            }
            catch
            {

            }
        }
        private bool IsDebugUser()
        {
            bool rVal = false;
            try
            {

                // Developers always pass, whatever the user list holds.
                if (m_IsDeveloper)
                {
                    rVal = true;
                }
                else
                {
                    // An empty current user or an empty list means no match, so nothing is logged
                    // outside developer mode.
                    if (m_CurrentUser.Trim() != "" && m_DebugUsers.Count > 0)
                    {
                        foreach (string dbuser in m_DebugUsers)
                        {
                            // Names are matched case-insensitively after trimming. A non-string
                            // list entry throws inside the foreach, is caught, and yields false.
                            if (dbuser.Trim().ToLower().CompareTo(m_CurrentUser.Trim().ToLower()) == 0)
                            {
                                rVal = true;
                                break;
                            }                            
                        }
                    }
                }
            }
            catch
            {

            }
            return rVal;
        }
    }
    /// <summary>
    /// Contract implemented by Debugger, exposing its settings and the two Debug overloads.
    /// </summary>
    interface IDebugger
    {
        string AppPath { get; set; }
        bool IsDeveloper { get; set; }
        ArrayList DebugUsers { get; set; }
        bool Debugging { get; set; }
        string DebugPathFile { get; set; }
        void Debug(string dMessage);
        void Debug(string dMessage, bool CreateNewDebugInstance);
    }
}
