/*
 * Wraps System.IO for reading text files as line lists or joined text, writing, appending,
 * deleting, copying and moving files, checking or creating folders, listing files, adding or
 * trimming trailing path separators, building date-based or random file names, and reading and
 * writing two text settings formats. Most working methods catch exceptions, pass them to the
 * shared GenericLib instance gen and return a default such as false, an empty string, an empty
 * list or null. Callers therefore read HasError and ErrorMessage and clear them with ResetErrors.
 * Higher methods are built on FileExist, ReadFile, WriteFile, DeleteFile, DirExist and
 * NormalizePath, so changes there spread widely.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;


namespace obmeNo
{
    /// <summary>
    /// Each instance creates its own GenericLib for error state and keeps its own logging and
    /// comment-marker settings in fields.
    /// </summary>
    public class FilesLib : IFilesLib
    {

        /// <summary>
        /// These are the ways to Create a File name
        /// useDate - use Current Date 99-99-9999
        /// useTime - use Current Time 99:99:99 PM
        /// useDateTime - Combine Current Date and Time (use ReplaceChar for / and : characters)
        /// useNumbers - Use Random, Increment, or Decrement of up to 15 digit numbers.
        /// useFormat - Format attributes used are YYYY-MM-DD where YYYY is currentYear, MM is currentMonth and DD is currentDay, you can also use in addition an ReplaceChar to replace any occurance of \ /
        /// </summary>
        public enum CreateFileNameTypes
        {
            useDate = 0,
            useTime = 1,
            useDateTime = 2,
            /// <summary>
            /// useNumbers picks the name part through CreateFileNameTypesNumbers: a random free
            /// name, Minimum + 1, or Maximum - 1.
            /// </summary>
            useNumbers = 3,
            /// <summary>
            /// useFormat swaps MM, DD, YYYY and YY in the given pattern for the current date parts,
            /// then replaces slashes and backslashes with ReplaceCharacter.
            /// </summary>
            useFormat = 4
        }

        public enum CreateFileNameTypesNumbers
        {
            useRandom = 0,
            Increment = 1,
            Decrement = 2,
            /// <summary>
            /// With NONE, useNumbers adds no name part, so the result is only the normalized path
            /// plus the extension.
            /// </summary>
            NONE = 3
        }

        /// <summary>
        /// These are the ways to use any of the write FileWrite methods
        /// Overwrite - automatically deletes the file before writing to it
        /// Append - used in cases where logfile data extended or when multiple writes will be used
        /// </summary>
        public enum WriteFileTypes
        {
            /// <summary>
            /// Overwrite deletes the file through DeleteFile and then appends, so both modes end in
            /// File.AppendAllText or File.AppendText.
            /// </summary>
            Overwrite = 0,
            Append
        }

        public enum GetFileListReturnTypes
        {
            /// <summary>
            /// ArrayList returns the FileInfo objects in the order DirectoryInfo.GetFiles gives
            /// them; SortedList keys them by path, so they come back ordered by that key.
            /// </summary>
            ArrayList = 0,
            SortedList
        }

        public enum DefaultFileTypes
        {
            /// <summary>
            /// IgnoreDefaultFileCheck returns the fallback name without checking that it exists;
            /// CheckForDefaultFile returns an empty string when neither file exists.
            /// </summary>
            IgnoreDefaultFileCheck = 0,
            CheckForDefaultFile
        }

        public enum FileCopyTypes
        {
            Copy = 0,
            /// <summary>
            /// Move deletes an existing target first, because File.Move throws when the destination
            /// already exists.
            /// </summary>
            Move
        }

        #region Initialize Constructor

        public FilesLib()
        {
            gen.CallingClassName = "FilesLib";
        }

        #endregion

        #region global variables

        /// <summary>
        /// Every error in this class is passed to this instance, and ErrorLogFile, ThrowExceptions,
        /// HasError and ErrorMessage read or write its state.
        /// </summary>
        GenericLib gen = new GenericLib();

        /// <summary>
        /// A bare carriage return, not CRLF; WriteNameValueCategoriesToFile ends each line with it,
        /// and StreamReader.ReadLine in ReadFile treats a lone carriage return as a line break, so
        /// those files read back line by line.
        /// </summary>
        public System.String CR
        {
            get { return "\r"; }
        }


        /// <summary>
        /// Getter and setter for the LogFile
        /// </summary>
        public System.String ErrorLogFile
        {
            set { gen.ErrorLogFile = value; }
            get { return gen.ErrorLogFile; }
        }

        /// <summary>
        /// Getter and setter for the ThrowException
        /// </summary>
        public System.Boolean ThrowExceptions
        {
            set { gen.ThrowExceptions = value; }
            get { return gen.ThrowExceptions; }
        }

        /// <summary>
        /// BackSlash
        /// </summary>
        public System.String BS
        {
            get
            {
                // Character code 92 is the backslash.
                return gen.CharToString((char)92);
            }
        }

        public System.Boolean HasError
        {
            get { return gen.HasError; }
        }

        public String ErrorMessage
        {
            get
            {
                return gen.ErrorMessage;
            }
        }

        /// <summary>
        /// Allow User to reset the errors for the object when a new object is being used, duplicated, etc.
        /// </summary>
        public void ResetErrors()
        {
            // This is the only place the class calls gen.ResetErrors.
            gen.ResetErrors();
        }

        /// <summary>
        /// Off by default; WriteLog writes nothing until this is set.
        /// </summary>
        private bool m_logevents = false;
        public System.Boolean LogEvents
        {
            set { m_logevents = value; }
            get { return m_logevents; }
        }


        /// <summary>
        /// Empty by default; LogFile needs a real path before LogEvents is turned on, since
        /// File.AppendAllText throws on an empty path and WriteLog then only passes the exception
        /// to gen.
        /// </summary>
        private string m_logfile="";
        public System.String LogFile
        {
            set { m_logfile = value; }
            get { return m_logfile; }
        }

        /// <summary>
        /// Default comment marker for ReadINIFile, ReadNameValueCategoriesFromFile and the trailer
        /// line of WriteINIFile; it matches the "//" marker lines WriteNameValueCategoriesToFile
        /// writes, so those lines are skipped on reading.
        /// </summary>
        private string m_CommentChar = "//";
        public System.String CommentChar
        {
            set { m_CommentChar = value; }
            get { return m_CommentChar; }
        }

        #endregion

        public System.String GetPath(System.String FilePath)
        {
            // Uses the backslash as separator.
            return GetPath(FilePath, "\\");
        }

        /// <summary>
        /// Returns the folder part of a path. With "\": "C:\data\file.txt" gives "C:\data",
        /// "C:\data\" loses its trailing separator and gives "C:\data", and "C:\data\sub" has no
        /// dot after the last separator and comes back unchanged.
        /// </summary>
        public System.String GetPath(System.String FilePath, System.String PathCharacter)
        {
            // FilePath must not be null: this Trim runs outside the try block.
            System.String npath = FilePath.Trim();

            try
            {
                // i is the position of the last separator.
                int i = npath.LastIndexOf(PathCharacter);
                // A path ending in the separator is treated as a folder; "/" is passed as an
                // HTML-style path so UnNormalizePath strips that same character.
                if (i == npath.Length - 1)
                {
                    npath = this.UnNormalizePath(npath, PathCharacter == "/", PathCharacter);
                }
                else
                {
                    // A dot after the last separator marks a file name, which is cut off together
                    // with that separator.
                    int p = npath.LastIndexOf(".");
                    if (p > i)
                        npath = npath.Substring(0, i);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex);
            }

            return npath;

        }//end GetPath


        /// <summary>
        /// Reads the whole file into one string with "&lt;||&gt;" between lines and checks it with
        /// gen.ExistIn, so a match can span lines only if the search text holds that marker where
        /// the line break was. An empty SearchString returns false without reading; a missing file
        /// gives empty text and ReadFile passes a NOT FOUND message to gen.
        /// </summary>
        public bool ExistInFile(String FileName, String SearchString)
        {
            bool _Exist = false;

            try
            {

                if (!gen.IsEmpty(SearchString))
                {
                    String cont = this.ReadFile(FileName, "<||>");

                    if (gen.ExistIn(cont, SearchString))
                        _Exist = true;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ExistInFile");
            }

            return _Exist;

        }//end ExistInFile

        public bool FileExist(String FileName)
        {
            // Checks without passing exceptions to gen.
            return this.FileExist(FileName, false);
        }//end FileExist

        /// <summary>
        /// Returns false for a blank name. FlagIfNotExist only decides whether an exception during
        /// the check is passed to gen.SetErrors; a file that simply doesn't exist returns false
        /// with no message. A null FileName throws on Trim, is caught, and returns false.
        /// </summary>
        public bool FileExist(String FileName, bool FlagIfNotExist)
        {
            bool retFlag = false;

            try
            {
                String fname = FileName.Trim();
                if (fname.Trim() != "")
                {
                    retFlag = File.Exists(fname);
                }//end if FileName not empty
            }//end try
            catch (System.Exception ex)
            {
                retFlag = false;

                if (FlagIfNotExist)
                {
                    gen.SetErrors(ex);
                }
            }//end catch

            return retFlag;
        }//end FileExist

        /// <summary>
        /// Joins the lines from ReadFile(FileName) with LineSeparator after every line, including
        /// the last: lines "a" and "b" with "," give "a,b,". An empty file gives an empty string; a
        /// blank name or missing file gives an empty string and a message passed to gen.
        /// </summary>
        public String ReadFile(String FileName, String LineSeparator)
        {
            String retValue = "";

            try
            {
                if (!gen.IsEmpty(FileName))
                {
                    if (FileExist(FileName))
                    {
                        ArrayList Contents = this.ReadFile(FileName);
                        if (Contents.Count > 0)
                        {
                            foreach (String str in Contents)
                                retValue += str + LineSeparator;
                        }
                    }
                    else
                    {
                        gen.SetErrors("File: " + FileName + " NOT FOUND");
                    }
                }
                else
                {
                    gen.SetErrors("FileName is EMPTY");
                }
            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retValue;
        }//end ReadFile

        public ArrayList ReadFile(String FileName)
        {
            // Missing files are passed to gen as NOT FOUND.
            return this.ReadFile(FileName, true);
        }

        /// <summary>
        /// Returns each line without its line terminator, in file order. A missing file gives an
        /// empty list, with a NOT FOUND message only when FlagIfNotExist is true. Lines read before
        /// an exception stay in the returned list.
        /// </summary>
        public ArrayList ReadFile(String FileName, bool FlagIfNotExist)
        {
            ArrayList retValue = new ArrayList();

            try
            {

                if (FileExist(FileName))
                {

                    // The using block closes the reader even when ReadLine throws.
                    using (StreamReader sr = new StreamReader(FileName))
                    {
                        String line = "";

                        do
                        {
                            // ReadLine returns null at end of stream; the break leaves the loop
                            // before null could be added.
                            line = sr.ReadLine();
                            if (line == null)
                                break;
                            else
                                retValue.Add(line);

                        } while (line != null);
                    }
                }
                else
                {
                    if(FlagIfNotExist)
                        gen.SetErrors("File: " + FileName + " NOT FOUND");
                }
            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retValue;
        }//end ReadFile

        /// <summary>
        /// Concatenates the array with no separator, so callers supply their own line breaks.
        /// Returns whether the file exists after writing; an empty array still returns true because
        /// AppendAllText creates the file. A null array throws inside String.Concat and ends in the
        /// catch.
        /// </summary>
        public bool WriteFile(String FileName, WriteFileTypes wType, String[] Contents)
        {
            bool retFlag = false;

            try
            {

                if (FileName.Trim() != "")
                {

                    if (wType == WriteFileTypes.Overwrite)
                        DeleteFile(FileName);

                    String write2File = String.Concat(Contents);
                    File.AppendAllText(FileName, write2File);

                    retFlag = File.Exists(FileName);

                }
                else
                {
                    gen.SetErrors("FileName is EMPTY");
                }

            }
            catch (System.Exception ex)
            {
                retFlag = false;
                gen.SetErrors(ex);
            }

            return retFlag;
        }//end WriteFile

        /// <summary>
        /// Writes each item followed by gen.CRLF, so the file ends with a line break: items "a" and
        /// "b" become "a", break, "b", break. Items must be strings; the foreach cast throws on any
        /// other type and the exception goes to gen.
        /// </summary>
        public bool WriteFile(String FileName, WriteFileTypes wType, ArrayList Contents)
        {
            bool retFlag = false;

            try
            {

                if (FileName.Trim() != "")
                {

                    if (wType == WriteFileTypes.Overwrite)
                        DeleteFile(FileName);

                    string write2File = string.Empty;
                    foreach (String str in Contents)
                    {
                        write2File += str + gen.CRLF;
                    }
                    File.AppendAllText(FileName, write2File);

                    retFlag = File.Exists(FileName);

                }
                else
                {
                    gen.SetErrors("FileName is EMPTY");
                }
            }
            catch (System.Exception ex)
            {
                retFlag = false;
                gen.SetErrors(ex);
            }

            return retFlag;

        }//end WriteFile

        public void WriteFile(String FileName, String Contents)
        {
            // Always overwrites and drops the success flag.
            this.WriteFile(FileName, WriteFileTypes.Overwrite, Contents);
        }


        /// <summary>
        /// Writes Contents exactly as given, with no added line break, and returns whether the file
        /// exists afterwards.
        /// </summary>
        public bool WriteFile(String FileName, WriteFileTypes wType, String Contents)
        {
            bool retFlag = false;

            try
            {
                if (FileName.Trim() != "")
                {
                    if (wType == WriteFileTypes.Overwrite)
                        DeleteFile(FileName);

                    File.AppendAllText(FileName, Contents);

                    retFlag = File.Exists(FileName);

                }
                else
                {
                    gen.SetErrors("FileName is EMPTY");
                }
            }
            catch (System.Exception ex)
            {
                retFlag = false;
                gen.SetErrors(ex);
            }


            return retFlag;

        }//end WriteFile

        public void WriteFileSR(String FileName, String Contents)
        {
            this.WriteFileSR(FileName, WriteFileTypes.Overwrite, Contents);
        }

        /// <summary>
        /// Unlike WriteFile, WriteLine adds a line terminator after Contents. An empty Contents
        /// takes the same branch as an empty file name, and nothing is written.
        /// </summary>
        public bool WriteFileSR(String FileName, WriteFileTypes wType, String Contents)
        {
            bool retFlag = false;

            try
            {
                if (FileName.Trim() != "" && Contents.Length > 0)
                {

                    if (wType == WriteFileTypes.Overwrite)
                        DeleteFile(FileName);

                    // File.AppendText creates the file when missing; the using block flushes and
                    // closes the writer before the existence check.
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(FileName))
                    {
                        sw.WriteLine(Contents);
                    }

                    retFlag = File.Exists(FileName);


                }
                else
                {
                    gen.SetErrors("FileName is EMPTY");
                }
            }
            catch (System.Exception ex)
            {
                retFlag = false;
                gen.SetErrors(ex);
            }

            return retFlag;

        }//end WriteFile


        /// <summary>
        /// Does nothing unless LogEvents is true. Each entry is one line: the current date and time
        /// in the local culture's default format, a comma and space, the message, then gen.CRLF.
        /// </summary>
        public void WriteLog(String Message)
        {
            try
            {

                if (m_logevents)
                {
                    String date = DateTime.Now.ToString();

                    Message = date + ", " + Message + gen.CRLF;

                    File.AppendAllText(m_logfile, Message);
                }

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

        }//end WriteLog

        /// <summary>
        /// Returns true when the file is absent afterwards, which includes a file that never
        /// existed; returns false when the delete throws or the file is still there.
        /// </summary>
        public bool DeleteFile(String FileName)
        {
            bool retFlag = false;
            try
            {

                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }

                retFlag = !(File.Exists(FileName));

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retFlag;
        }//end deleteFile

        public void DirExistCreate(String Path)
        {
            // Creates the folder if it is missing; the result is discarded, so errors show only
            // through gen.
            this.DirExist(Path, true);
        }//end DirExistCreate

        public void DirExist(String Path)
        {
            // Checks only and discards the result, so its only effect is passing errors to gen.
            this.DirExist(Path, false);
        }

        /// <summary>
        /// Returns true when the folder exists or was created here. Directory.CreateDirectory
        /// builds every missing parent folder in the path as well.
        /// </summary>
        public bool DirExist(String Path, bool CreateIfNotExist)
        {
            bool _Exist = false;

            try
            {

                if (Path.Trim() != "")
                {
                    // Only paths with a backslash after the first character, or rooted at "/",
                    // are accepted. For example, "C:\x" and "/tmp" pass, but a bare name records
                    // an error and returns false.
                    if (Path.Trim().IndexOf("\\") > 0 || Path.Trim().StartsWith("/"))
                    {
                        if (Directory.Exists(Path))
                            _Exist = true;
                        else if (CreateIfNotExist)
                        {
                            Directory.CreateDirectory(Path);

                            _Exist = Directory.Exists(Path);
                        }
                    }
                    else
                    {
                        gen.SetErrors("Invalid path [" + Path.Trim() + "] passed!");
                    }
                }
                else
                {
                    gen.SetErrors("Path is Empty");
                }
            }
            catch (System.Exception ex)
            {
                _Exist = false;
                gen.SetErrors(ex);
            }

            return _Exist;

        }//end DirExistCreate

        public ArrayList GetFiles(String Path, String FileSpec)
        {
            String[] fSearch = new String[1];
            fSearch[0] = FileSpec;

            // Searches only the top folder with one pattern.
            return this.GetFiles(Path, fSearch, SearchOption.TopDirectoryOnly);
        }


        /// <summary>
        /// Runs Directory.GetFiles once per pattern and returns all full paths sorted. Overlapping
        /// patterns add the same file more than once: "*.txt" and "a*" both return "a.txt". A blank
        /// Path or empty pattern array gives an empty list with no message. A missing folder throws
        /// inside GetFiles and ends in the catch, returning the paths gathered so far, unsorted.
        /// </summary>
        public ArrayList GetFiles(String Path, String[] FileSpec, System.IO.SearchOption sOption)
        {
            ArrayList retContainer = new ArrayList();

            try
            {
                if (!gen.IsEmpty(Path) && FileSpec.Length > 0)
                {
                    for (int i = 0; i <= FileSpec.GetUpperBound(0); i++)
                    {
                        String[] lContainer = Directory.GetFiles(Path, FileSpec[i], sOption);
                        if (lContainer.Length > 0)
                        {
                            for (int i2 = 0; i2 <= lContainer.GetUpperBound(0); i2++)
                            {
                                retContainer.Add(lContainer[i2]);
                            }
                        }
                    }
                }//end empty

                // ArrayList.Sort uses the default comparer, a culture-aware string order on the
                // full paths.
                if (retContainer.Count > 0)
                    retContainer.Sort();
            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex, "GetFiles");
            }

            return retContainer;
        }

        /// <summary>
        /// The directory part of FileSpec is the folder searched and its file-name part is the
        /// pattern, matched in that folder only. A gType outside the two cases or any exception
        /// leaves the result null.
        /// </summary>
        public object GetFileList(String FileSpec, GetFileListReturnTypes gType)
        {
            object retContainer = null;

            try
            {
                FileInfo fi = new FileInfo(FileSpec);
                DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);
                FileInfo[] lContainer = di.GetFiles(fi.Name, SearchOption.TopDirectoryOnly);

                switch (gType)
                {
                    

                    case GetFileListReturnTypes.ArrayList:

                        ArrayList aContainer = new ArrayList();

                        foreach (FileInfo fInfo in lContainer)
                        {
                            aContainer.Add(fInfo);
                        }

                        retContainer = aContainer;

                        break;

                    case GetFileListReturnTypes.SortedList:

                        SortedList sContainer = new SortedList();

                        foreach (FileInfo fInfo in lContainer)
                        {
                            // FullName already ends with Name, so the key is the full path with
                            // the name repeated. Keys stay unique because full paths in one folder
                            // are unique, which SortedList.Add needs to avoid a duplicate-key
                            // exception.
                            String sKey = fInfo.FullName + fInfo.Name;
                            sContainer.Add(sKey, fInfo);
                        }

                        retContainer = sContainer;

                        break;
                }//end switch

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retContainer;
        }

        /// <summary>
        /// Removes the characters cmd.exe reads as command separators, pipes, redirections,
        /// escapes, variable markers or line breaks, so a value placed into the generated script
        /// stays inside its one DIR command.
        /// </summary>
        private static String StripCommandChars(String value)
        {
            foreach (char ch in "&|<>^%\r\n")
                value = value.Replace(ch.ToString(), "");
            return value;
        }

        /// <summary>
        /// Lists files by writing a batch script with one DIR command, running it through
        /// gen.ExecCmd, and reading the redirected output file. Without AbsoluteDirectiveOptions
        /// the switches are built from the properties and the whole output comes back as one string
        /// joined by gen.CRLF, the list's only element. With AbsoluteDirectiveOptions those options
        /// are the switches instead, and each output line becomes a clsFileInfo.
        /// </summary>
        public ArrayList GetFileListEX(GetListProperties gProperties)
        {
            ArrayList retContainer = new ArrayList();

            try
            {
                String sCmdLine = "";

                // A blank pattern records a message and skips the script entirely, returning an
                // empty list.
                if (gen.IsEmpty(gProperties.DrivePathSearchPattern))
                {
                    gen.SetErrors("File Search Pattern is EMPTY");
                }
                else
                {
                    String absAtts = gProperties.AbsoluteDirectiveOptions.Trim();
                    if (!gen.IsEmpty(absAtts))
                    {
                        // AbsoluteDirectiveOptions replaces every built switch, including /B.
                        sCmdLine = StripCommandChars(absAtts);
                    }
                    else
                    {
                        // DIR's /O switch takes sort-order letters such as N for name, E for
                        // extension, S for size and D for date; SortBY passes through
                        // gen.FilterChars with "NESD" as the allowed set before use.
                        String SortBY = gen.FilterChars(gProperties.SortBY, GenericLibBE.ValidCharsType.SpecialOnly, "NESD", "");
                        if (!gen.IsEmpty(SortBY))
                        {
                            sCmdLine += " /O:" + SortBY.ToUpper().Trim();
                        }

                        // /T chooses which time DIR shows and sorts by: C creation, A last access,
                        // W last written; any other value adds no /T.
                        switch (gProperties.SortDateTimeBy)
                        {
                            case GetListProperties.DirSortTimeBy.Creation:
                                sCmdLine += " /T:C";
                                break;
                            case GetListProperties.DirSortTimeBy.LastAccess:
                                sCmdLine += " /T:A";
                                break;
                            case GetListProperties.DirSortTimeBy.LastWritten:
                                sCmdLine += " /T:W";
                                break;
                        }

                        String fAtts = gProperties.FilesOfAttributes.Trim();
                        // The value "all" adds no /A switch, nor does a filtered value of only "a"
                        // or "*"; other values, filtered with "ARHS*" as the allowed set, are
                        // added as /A:, so "H" gives " /A:H".
                        if (fAtts.ToLower().Trim().CompareTo("all") != 0)
                        {
                            String InclAttributeHidden = "ARHS*";
                            fAtts = gen.FilterChars(fAtts, GenericLibBE.ValidCharsType.SpecialOnly, InclAttributeHidden, "");

                            if (!gen.IsEmpty(fAtts) && fAtts.ToLower().Trim().CompareTo("a") != 0 && fAtts.ToLower().Trim().CompareTo("*") != 0)
                            {
                                sCmdLine += " /A:" + fAtts;
                            }
                        }

                        // If an /A: switch is already present (it is the last switch so far),
                        // "-D" is joined to it, as in /A:H-D. Otherwise a separate /A:-D is added
                        // to exclude folders.
                        if (gProperties.FilesONLY && sCmdLine.IndexOf("/A:") > -1)
                        {
                            sCmdLine += "-D";
                        }
                        else if (gProperties.FilesONLY)
                        {
                            sCmdLine += " /A:-D";
                        }

                        if (gProperties.IncludeSubDirectories)
                        {
                            sCmdLine += " /S";
                        }

                        // /B makes DIR print bare names, one per line, with full paths when /S is
                        // also given.
                        sCmdLine += " /B";
                    }
                    //end else

                    String tmpPath = gProperties.tempFolder.Trim();
                    // The temp environment folder with a trailing separator is the fallback; a
                    // tempFolder that can't be found or created falls back to it too.
                    String currPath = NormalizePath(System.Environment.GetEnvironmentVariable("temp"));
                    if (!gen.IsEmpty(tmpPath))
                    {
                        tmpPath = (this.DirExist(tmpPath, true)) ? tmpPath : currPath;
                    }
                    else
                        tmpPath = currPath;

                    // Both names are random free names in the same folder, with extensions "cmd"
                    // and "out".
                    String cmdFile = GetUniqueFileName(tmpPath, "cmd");
                    String tmpFile = GetUniqueFileName(tmpPath, "out");

                    String Contents = "@echo off" + gen.CRLF;
                    // The drive, path and search pattern and the output file path are quoted so
                    // that paths with spaces survive.
                    Contents += "DIR \"" + StripCommandChars(gProperties.DrivePathSearchPattern.Trim()) + "\"" + sCmdLine + " > \"" + tmpFile + "\"" + gen.CRLF;
                    Contents += "@exit";

                    // The output file is seeded with a marker line. The DIR redirection replaces
                    // its contents, so finding the marker afterwards means the command did not
                    // write the file.
                    this.WriteFile(tmpFile, "[PLACEHOLDER]");

                    if (this.WriteFile(cmdFile, WriteFileTypes.Overwrite, Contents))
                    {
                        gen.ExecCmd(cmdFile);

                        // The output is read only if the file is still there after the script
                        // runs.
                        if (System.IO.File.Exists(tmpFile))
                        {
                            
                            if ( gen.IsEmpty(gProperties.AbsoluteDirectiveOptions) )
                            {
                                String sDir = ReadFile(tmpFile, gen.CRLF);
                                retContainer.Add(sDir);
                            }
                            else
                            {

                                ArrayList FilesCol = this.ReadFile(tmpFile);
                                foreach (String str in FilesCol)
                                {
                                    // Finding the marker stops the whole loop and passes a failure
                                    // message to gen, keeping any entries added before it.
                                    if (str.ToLower().IndexOf( "[placeholder]") >= 0)
                                    {
                                        gen.SetErrors("Retrieving Files List Failed");
                                        break;
                                    }
                                    else
                                    {
                                        String fn = str.Trim();

                                        if (!gen.IsEmpty(fn))
                                        {
                                            clsFileInfo rtn = new clsFileInfo();
                                            // Lines that aren't existing files, such as DIR
                                            // headers or messages, are still returned, with only
                                            // FileName set to the trimmed line.
                                            if (System.IO.File.Exists(fn))
                                            {
                                                rtn = GetFileInfo(fn, true, "\\");
                                            }
                                            else
                                            {
                                                rtn.FileName = fn;
                                            }

                                            retContainer.Add(rtn);
                                        }
                                    }

                                }//end foreach

                            }//use directive switches
                        }//end if tmpfile exist
                    }//end if create file ok

                    // Both temp files are removed whether or not the listing worked, provided no
                    // exception was thrown before this point.
                    if (System.IO.File.Exists(cmdFile))
                        this.DeleteFile(cmdFile);
                    if (System.IO.File.Exists(tmpFile))
                        this.DeleteFile(tmpFile);

                }//file spec properties

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }


            return retContainer;
        }


        public String UnNormalizePath(String nValue)
        {
            // Removes a trailing backslash.
            return this.UnNormalizePath(nValue, false, "");
        }
        public String UnNormalizePath(String nValue, bool IsHTMLPath)
        {
            // Removes a trailing "/" when IsHTMLPath is true, otherwise a trailing backslash.
            return this.UnNormalizePath(nValue, IsHTMLPath, "");
        }

        /// <summary>
        /// Removes one trailing separator: "C:\data\" becomes "C:\data", while a path ending in two
        /// backslashes keeps one. A non-empty PathCharacter overrides IsHTMLPath. nValue must not
        /// be null, since it is trimmed outside the try block.
        /// </summary>
        public String UnNormalizePath(String nValue, bool IsHTMLPath, String PathCharacter)
        {
            String retPath = nValue.Trim();

            try
            {
                String pChar = PathCharacter;
                if (PathCharacter.Length <= 0)
                {
                    pChar = "\\";
                    if (IsHTMLPath)
                        pChar = "/";
                }

                // LastIndexOf finds the last separator; it equals Length - 1 only when the path
                // ends with it.
                if (!gen.IsEmpty(nValue) && retPath.Length > 0 && retPath.LastIndexOf(pChar) == retPath.Length - 1)
                {
                    retPath = retPath.Substring(0, retPath.Length - 1);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex);
                return retPath;
            }

            return retPath;
        }//end UnNormalizePath

        public String NormalizePath(String nValue)
        {
            return NormalizePath(nValue, false, "");
        }

        public String NormalizePath(String nValue, bool IsHTMLPath)
        {
            return NormalizePath(nValue, IsHTMLPath, "");
        }

        /// <summary>
        /// Appends the separator when the trimmed path doesn't already end with it: "C:\data"
        /// becomes "C:\data\". A non-empty PathCharacter wins over IsHTMLPath. nValue must not be
        /// null; the Trim runs before the try block.
        /// </summary>
        public String NormalizePath(String nValue, bool IsHTMLPath, String PathCharacter)
        {
            String retPath = nValue.Trim();

            try
            {
                String sChar = "\\";
                if (PathCharacter.Length > 0)
                    sChar = PathCharacter;
                else if (IsHTMLPath)
                {
                    sChar = "/";
                }

                if (!gen.IsEmpty(nValue))
                {
                    int i = retPath.Length - 1;
                    // A path of one character comes back unchanged because i must be above zero,
                    // and a blank path comes back empty.
                    if (i > 0)
                    {
                        String pChar = retPath.Substring(i, 1);
                        if (pChar.CompareTo(sChar) != 0)
                            retPath += sChar;
                    }
                }

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retPath;
        }//end NormalizePath


        public clsFileInfo GetFileInfo(String PathFileName)
        {
            return GetFileInfo(PathFileName, true, "\\");
        }

        /// <summary>
        /// Splits a path into name, extension and folder, then adds size, last-write time strings
        /// and the read-only flag when getExtendedInfo is set and the file exists. If the FileInfo
        /// constructor throws on the path, the fields set so far are kept and the exception goes to
        /// gen. PathFileName must not be null, since it is trimmed before the try block.
        /// </summary>
        public clsFileInfo GetFileInfo(String PathFileName, bool getExtendedInfo, String SeparatorCharacter)
        {
            clsFileInfo rtnInfo = new clsFileInfo();

            String fname = PathFileName.Trim();
            try
            {
                // An empty separator falls back to the backslash.
                if (SeparatorCharacter.Length <= 0)
                    SeparatorCharacter = "\\";

                if (fname.Trim() != "")
                {

                    rtnInfo.Original = PathFileName;

                    System.IO.FileInfo fi = new System.IO.FileInfo(PathFileName);

                    // FullFileName keeps the extension; FileName drops it only when the last dot
                    // falls within the last four characters.
                    rtnInfo.FullFileName = fi.Name;
                    String temp = fi.Name;
                    int exI = temp.LastIndexOf(".");
                    // Example: "data.txt" has length 8 and its dot at 4, and 4 > 3, so FileName is
                    // "data"; "report.xlsx" has length 11 and its dot at 6, and 6 > 6 fails, so
                    // FileName stays "report.xlsx". Only extensions of up to three characters are
                    // removed.
                    if (exI > -1 && exI < temp.Length && exI > (temp.Length - 5))
                    {
                        temp = temp.Substring(0, exI);
                    }
                    rtnInfo.FileName = temp;

                    rtnInfo.Extension = fi.Extension;
                    // Extension comes from FileInfo with its dot removed, so "report.xlsx" still
                    // gives "xlsx" here.
                    if (rtnInfo.Extension.IndexOf(".") > -1)
                    {
                        rtnInfo.Extension = rtnInfo.Extension.Replace(".", "");
                    }

                    // Path always ends with the separator, for example "C:\data\".
                    rtnInfo.Path = this.NormalizePath(fi.DirectoryName, false, SeparatorCharacter);

                    // Size and time fields stay at their defaults when the file is missing or
                    // getExtendedInfo is false.
                    bool exist = FileExist(PathFileName);

                    if (exist)
                    {
                        if (getExtendedInfo)
                        {
                            System.IO.FileInfo fi2 = new System.IO.FileInfo(PathFileName);
                            rtnInfo.FileSize = fi2.Length;
                            rtnInfo.LastDateTime = fi2.LastWriteTime.ToString();
                            rtnInfo.LastDateStamp = fi2.LastWriteTime.ToShortDateString();
                            rtnInfo.LastTimeStamp = fi2.LastWriteTime.ToShortTimeString();
                            rtnInfo.IsReadOnly = fi2.IsReadOnly;
                        }
                    }
                }//original empty

            }//end try
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return rtnInfo;
        }//end GetFileInfo

        public string CreateFileName(String Path, String Extension, CreateFileNameTypes cType, String ReplaceCharacter)
        {
            // Uses no format pattern and no number settings.
            return CreateFileName(Path, Extension, cType, "", ReplaceCharacter, CreateFileNameTypesNumbers.NONE, 0, 0);
        }

        public string CreateFileName(String Path, String Extension, CreateFileNameTypes cType, String Format, String ReplaceCharacter)
        {
            return CreateFileName(Path, Extension, cType, Format, ReplaceCharacter, CreateFileNameTypesNumbers.NONE, 0, 0);
        }

        /// <summary>
        /// Builds a name from the current date, time, a number or a format, prefixes the normalized
        /// Path when one is given, and adds Extension with a dot when it lacks one. useDate and
        /// useTime depend on the current culture's short date and time formats. Only the useRandom
        /// option looks at which files already exist.
        /// </summary>
        public string CreateFileName(String Path, String Extension, CreateFileNameTypes cType, String Format, String ReplaceCharacter, CreateFileNameTypesNumbers nType, int Minimum, int Maximum)
        {
            String retFileName = "";

            try
            {
                // An empty ReplaceCharacter becomes "-".
                if (ReplaceCharacter.Length <= 0)
                    ReplaceCharacter = "-";

                switch (cType)
                {
                    case CreateFileNameTypes.useDate:

                        // Only "/" is replaced, so a culture whose short date uses another
                        // separator keeps that separator.
                        retFileName = DateTime.Now.ToShortDateString().Replace("/", ReplaceCharacter);

                        break;
                    case CreateFileNameTypes.useTime:

                        // Colons and spaces are replaced: "3:45 PM" becomes "3-45-PM" with "-".
                        retFileName = DateTime.Now.ToShortTimeString().Replace(":", ReplaceCharacter).Replace(" ", ReplaceCharacter);

                        break;
                    case CreateFileNameTypes.useDateTime:
                        retFileName = DateTime.Now.ToShortDateString().Replace("/", ReplaceCharacter);

                        retFileName += ReplaceCharacter + DateTime.Now.ToShortTimeString().Replace(":", ReplaceCharacter).Replace(" ", ReplaceCharacter);

                        break;
                    case CreateFileNameTypes.useNumbers:
                        switch (nType)
                        {
                            case CreateFileNameTypesNumbers.useRandom:

                                retFileName = GetUniqueFileName(Path, Extension);

                                break;
                            case CreateFileNameTypesNumbers.Decrement:

                                // Decrement and Increment only compute a number and don't look at
                                // the folder: Maximum 100 gives "99", Minimum 7 gives "8".
                                int loNum = Maximum - 1;
                                retFileName = loNum.ToString();

                                break;
                            case CreateFileNameTypesNumbers.Increment:

                                int hiNum = Minimum + 1;
                                retFileName = hiNum.ToString();

                                break;
                        }
                        break;
                    case CreateFileNameTypes.useFormat:
                        if (Format.Trim() != "")
                        {
                            // ToUpper runs first, so letters in the pattern come out upper case,
                            // and every "MM" and "DD" is replaced, even inside literal text. Month
                            // and day are not zero-padded: month 3 and day 7 turn "MM-DD" into
                            // "3-7".
                            retFileName = Format.ToUpper().Replace("MM", DateTime.Now.Month.ToString());
                            retFileName = retFileName.ToUpper().Replace("DD", DateTime.Now.Day.ToString());
                            // YYYY is replaced before YY, so a four-letter year token gets the
                            // full year and any remaining "YY" gets its last two digits.
                            retFileName = retFileName.ToUpper().Replace("YYYY", DateTime.Now.Year.ToString());
                            String yr = DateTime.Now.Year.ToString().Substring(2, 2);
                            retFileName = retFileName.ToUpper().Replace("YY", yr);

                            String sChar = "/";
                            retFileName = retFileName.Replace(sChar, ReplaceCharacter);
                            sChar = "\\";
                            retFileName = retFileName.Replace(sChar, ReplaceCharacter);
                            sChar = "\\";
                            retFileName = retFileName.Replace(sChar, ReplaceCharacter);
                        }
                        else
                        {
                            gen.SetErrors("Format TYPE selected but NO FORMAT Pattern offered");
                        }
                        break;
                }//end switch

                if (Path.Trim() != "")
                {
                    // NormalizePath adds a backslash when Path lacks one.
                    retFileName = this.NormalizePath(Path) + retFileName;
                }

                //should be an extension
                // --> or possibly a type of backup or type of name for this file such as Archive, TempXML, or StagingXval
                if (Extension.Trim() != "")
                {
                    // Extension "txt" and ".txt" both end the name in ".txt".
                    if (Extension.Substring(0, 1) == ".")
                        retFileName += Extension;
                    else
                        retFileName += "." + Extension;
                }

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retFileName;

        }//end CreateFileName

        /// <summary>
        /// Keeps only the name part from GetFileInfo, which drops extensions of up to three
        /// characters, and passes it through gen.FilterChars with the AlphaNumeric type; the folder
        /// is not part of the result.
        /// </summary>
        public string FilterToValidFileName(string FileName)
        {
            clsFileInfo fi = this.GetFileInfo(FileName, false, "\\");
            return gen.FilterChars(fi.FileName, GenericLibBE.ValidCharsType.AlphaNumeric, "", "");
        }

        public string GetUniqueFileName(String Path, String Extension)
        {
            return GetUniqueFileName(Path, Extension, 0, 0, 0);
        }

        /// <summary>
        /// Tries random numbers as file names in Path until one is free, with MaxTries defaulting
        /// to 10000 when zero or less. gen.GetRandomNumber(Minimum, Minimum, Maximum) is used only
        /// when both bounds are above zero and Maximum exceeds Minimum; otherwise the no-argument
        /// overload. The result is the full path with the extension, or an empty string with a
        /// message to gen when the folder is missing or the first MaxTries names all existed.
        /// </summary>
        public string GetUniqueFileName(String Path, String Extension, int MaxTries, int Minimum, int Maximum)
        {
            String retFileName = "";

            if (MaxTries <= 0)
                MaxTries = 10000;

            try
            {

                // An empty Path falls back to the "temp" environment folder (the system's temp
                // folder where "temp" is not set). That folder must already exist, since it is
                // checked without being created.
                if (gen.IsEmpty(Path))
                    Path = System.Environment.GetEnvironmentVariable("temp") ?? System.IO.Path.GetTempPath();

                // Because DirExist rejects paths without a separator after the first character or
                // a leading "/", a bare relative folder name fails here with a message.
                if (DirExist(Path, false))
                {
                    String Ext = "";
                    String Nameit = NormalizePath(Path.Trim());
                    // Ext gets a leading dot only when Extension lacks one, so "out" and ".out"
                    // both give ".out".
                    if (Extension.Trim() != "")
                    {
                        if (Extension.Substring(0, 1).CompareTo(".") != 0)
                        {
                            Ext = "." + Extension.Trim();
                        }
                        else
                        {
                            Ext = Extension.Trim();
                        }

                    }

                    String fName = "";
                    int Tries = 0;

                    // Each try builds the full candidate path; the loop stops at the first name
                    // that doesn't exist.
                    do
                    {
                        Tries = Tries + 1;
                        fName = "";
                        if (Minimum > 0 && Maximum > 0 && Maximum > Minimum)
                        {
                            fName = Nameit + gen.GetRandomNumber(Minimum, Minimum, Maximum) + Ext;
                        }
                        else
                        {
                            fName = Nameit + gen.GetRandomNumber() + Ext;
                        }
                    } while (File.Exists(fName) && Tries <= MaxTries);

                    if (Tries <= MaxTries && fName.Trim() != "")
                        retFileName = fName;
                    else
                    {
                        gen.SetErrors("No Random Number FileName available in Path [" + Path + "] for " + MaxTries.ToString() + " attempts using Extension [" + Extension + "]");
                    }

                }
                else
                {
                    gen.SetErrors("Path [" + Path + "] DOES NOT EXIST");
                }
            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retFileName;

        }//end GetUniqueFileName

        public NameValueCategories ReadINIFile(String INIFileName)
        {
            // Uses the CommentChar property as the comment marker and starts from an empty
            // collection.
            return this.ReadINIFile(INIFileName, m_CommentChar, null);
        }


        public NameValueCategories ReadINIFile(String INIFileName, String CommentChar)
        {
            return this.ReadINIFile(INIFileName, CommentChar, null);
        }
        
        /// <summary>
        /// Parses an INI-style file into NameValueCategory entries. A "[name]" line sets the
        /// category for the following plain name=value lines, and each such line becomes a new
        /// top-level entry. "[[name]]" lines open nested item sections whose name=value lines
        /// become children of the most recent top-level entry. A line with no "=" that isn't a
        /// header or comment extends the last top-level value.
        /// </summary>
        public NameValueCategories ReadINIFile(String INIFileName, String CommentChar, NameValueCategories curSettings)
        {
            NameValueCategories retHash = new NameValueCategories();

            try
            {
                // When curSettings is given, parsed entries go into that collection, which is also
                // returned.
                if (!gen.IsEmpty(curSettings))
                {
                    //take contents
                    retHash = curSettings;
                }

                // A missing file gives an empty list with no message, so the result is just the
                // starting collection.
                ArrayList Contents = ReadFile(INIFileName, false);

                String category = String.Empty;
                String hiCategory = String.Empty;
                bool isItem = false;

                NameValueCategory nvh = new NameValueCategory();
                NameValueCategory curNVH = new NameValueCategory();

                // Hierarchy stores a child index per nesting level and starts with two zero slots;
                // the child walk for item lines reads only from index 2 upward.
                ArrayList Hierarchy = new ArrayList();
                Hierarchy.Add(0);
                Hierarchy.Add(0);

                int curHierLevelDown = -1;
                int curHierLevelUp = -1;
                int curLevel = 0;
                int curHierIndex = -1;

                if (Contents.Count > 0)
                {

                    foreach (String line in Contents)
                    {

                        if (!gen.IsEmpty(line))
                        {
                            // A line shorter than the comment marker is skipped along with comment
                            // lines; with "//", a one-character line is ignored.
                            if (line.Length >= CommentChar.Length && line.Substring(0, CommentChar.Length).CompareTo(CommentChar) != 0)
                            {
                                if (line.Length >= 2 && line.Substring(0, 2) == "[[" && line.IndexOf("]]") > 0)
                                {
                                    curHierLevelDown = curLevel;
                                    curLevel = gen.Occurs(line, "[");
                                    // Trace from [0,0]: a level-2 header appends a slot, giving
                                    // [0,0,0]; another level-2 header raises slot 2, giving
                                    // [0,0,1]; a level-3 header then appends, giving [0,0,1,0].
                                    if (curLevel == Hierarchy.Count)
                                    {
                                        curHierLevelUp = 0;
                                        Hierarchy.Add(curHierLevelUp);
                                    }
                                    else if (curLevel < Hierarchy.Count)
                                    {
                                        curHierLevelUp = gen.GetNumber(Hierarchy[curLevel].ToString()) + 1;
                                        Hierarchy[curLevel] = curHierLevelUp;
                                    }
                                    
                                    // The item category is the header with all brackets removed
                                    // and trimmed.
                                    hiCategory = line.Replace("[", "").Replace("]", "").Trim();
                                    isItem = true;

                                }
                                else if (line.Substring(0, 1) == "[" && line.IndexOf("]") > 0)
                                {
                                    isItem = false;
                                    curLevel = 1;
                                    category = line.Replace("[", "").Replace("]", "").Trim();
                                }
                                else if (gen.ExistIn(line, "="))
                                {
                                    String[] names = gen.SplitOnce(line, "=", GenericLib.SplitOnceTypes.FromLeft);
                                    if (!gen.IsEmpty(names[0]))
                                    {
                                        if (isItem)
                                        {
                                            NameValueCategory i_nvh = new NameValueCategory();

                                            // Child entries take the item header, not the
                                            // enclosing "[name]" category, as their category.
                                            i_nvh.Category = gen.GetDefaultValue(hiCategory, String.Empty).ToString();
                                            i_nvh.Name = gen.GetDefaultValue(names[0], "NoName").ToString();
                                            i_nvh.Value = gen.GetDefaultValue(names[1], String.Empty).ToString();

                                            // This starts at the top-level item and, for a header
                                            // deeper than level 2, steps for each level from 2
                                            // upward into the child whose index is stored in
                                            // Hierarchy.
                                            curNVH = nvh;
                                            if (curLevel > 2)
                                            {
                                                for (int i = 2; i < curLevel; i++)
                                                {
                                                    int childIndex = gen.GetNumber(Hierarchy[i].ToString());
                                                    curNVH = (NameValueCategory)curNVH.Properties[childIndex];
                                                }
                                            }

                                            curNVH.Properties.Add(i_nvh);
                                        }
                                        else
                                        {
                                            // A plain pair starts a new top-level entry that
                                            // becomes the parent for any following "[[...]]"
                                            // sections; curHierIndex keeps its position for
                                            // continuation lines.
                                            nvh = new NameValueCategory();

                                            nvh.Category = gen.GetDefaultValue(category, String.Empty).ToString();
                                            nvh.Name = gen.GetDefaultValue(names[0], "NoName").ToString();
                                            nvh.Value = gen.GetDefaultValue(names[1], String.Empty).ToString();

                                            curHierIndex = retHash.Add(nvh);
                                            curNVH = nvh;

                                            //reset level so can grab next set of items
                                            Hierarchy = new ArrayList();
                                            // Hierarchy and the levels are reset so nested
                                            // sections count from zero under this new entry.
                                            Hierarchy.Add(0);
                                            Hierarchy.Add(0);

                                            curHierLevelDown = -1;
                                            curHierLevelUp = -1;
                                            curLevel = 0;
                                        }

                                    }//end if not empty name
                                }//end if exist =
                                else if (!gen.IsEmpty(nvh))
                                {
                                    //add continued line of text

                                    retHash.RemoveAT(curHierIndex);

                                    // Continuation lines extend the most recent top-level value,
                                    // joined with "\r\n": "a=1" followed by a line "2" gives the
                                    // value "1\r\n2".
                                    nvh.Value = nvh.Value + "\r\n" + line;
                                    retHash.Add(nvh);

                                }//end if valid nvp

                            }//end if not comment

                        }//end if not empty line

                    }//end foreach line

                }//end count of file contents > 0

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retHash;
        }//end ReadINIFile

        public void WriteINIFile(String INIFileName, NameValuePairs nvp)
        {
            // Uses the CommentChar property as the trailer marker and discards the result.
            this.WriteINIFile(INIFileName, nvp, m_CommentChar);
        }

        /// <summary>
        /// Puts every pair under the single category "Program" and writes them through the
        /// NameValueCategories overload; an empty pair list writes nothing and returns false. A
        /// pair whose Value is null throws on ToString and the exception goes to gen with the
        /// method name.
        /// </summary>
        public bool WriteINIFile(String INIFileName, NameValuePairs nvp, String CommentChar)
        {
            bool retFlag = false;

            try
            {

                if (!gen.IsEmpty(INIFileName))
                {

                    NameValuePair p = new NameValuePair();
                    NameValueCategories Contents = new NameValueCategories();
                    for (int i = 0; i < nvp.Count; i++)
                    {
                        p = nvp.GetItem(i);

                        Contents.Add("Program", p.Name, p.Value.ToString());

                    }

                    if (Contents.Count > 0)
                        retFlag = this.WriteINIFile(INIFileName, Contents, CommentChar);
                }

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex, "WriteINIFile");
            }

            return retFlag;
        }

        public bool WriteINIFile(String INIFileName, NameValueCategories Contents, String CommentChar)
        {
            return this.WriteINIFile(INIFileName, Contents, CommentChar, new ArrayList());
        }

        public bool WriteINIFile(String INIFileName, NameValueCategories Contents, String CommentChar, ArrayList ExcludeCategories)
        {
            return this.WriteINIFile(INIFileName, Contents, CommentChar, ExcludeCategories, GenericLibBE.RemoveArrayListItemsTypes.CaseInSensitiveStrings);
        }

        /// <summary>
        /// Writes categories in sorted order, each as a "[category]" line followed by its sorted
        /// names, and for each name one "name=value" line per sorted, non-empty value. Categories
        /// listed in ExcludeCategories are removed first, compared as gType sets. The file is
        /// overwritten through WriteFile, which ends every line with gen.CRLF.
        /// </summary>
        public bool WriteINIFile(String INIFileName, NameValueCategories Contents, String CommentChar, ArrayList ExcludeCategories, GenericLibBE.RemoveArrayListItemsTypes gType)
        {
            bool retFlag = false;

            try
            {

                if (!gen.IsEmpty(INIFileName) && Contents.Count > 0)
                {

                    String CateName = String.Empty;
                    ArrayList INIContents = new ArrayList();
                    ArrayList Categories = Contents.GetUniqueCategories();

                    if (ExcludeCategories.Count > 0)
                        Categories = gen.RemoveFromArrayList(Categories, ExcludeCategories, gType);

                    Categories.Sort();

                    for (int i = 0; i < Categories.Count; i++)
                    {
                        if (!gen.IsEmpty(Categories[i]))
                        {

                            CateName = "[" + Categories[i].ToString() + "]";
                            INIContents.Add(CateName);

                            ArrayList Names = Contents.GetUniqueNames(Categories[i].ToString());
                            Names.Sort();

                            for (int ii = 0; ii < Names.Count; ii++)
                            {
                                if (!gen.IsEmpty(Names[ii]))
                                {

                                    // Values are looked up by exact category and exact name
                                    // together.
                                    ArrayList sCriteriaCol = new ArrayList();

                                    // search type
                                    SearchTypes sCategory = new SearchTypes();
                                    sCategory.SearchType = NameValueCategories.GetItemTypes.byCategory;
                                    sCategory.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                                    sCategory.SearchValue = Categories[i].ToString();
                                    sCriteriaCol.Add(sCategory);

                                    // search type
                                    SearchTypes sName = new SearchTypes();
                                    sName.SearchType = NameValueCategories.GetItemTypes.byName;
                                    sName.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                                    sName.SearchValue = Names[ii].ToString();
                                    sCriteriaCol.Add(sName);

                                    ArrayList sValues = Contents.GetValues(sCriteriaCol);
                                    // Sorting is string order, so values "10" and "9" come out as
                                    // "10" then "9".
                                    sValues.Sort();

                                    for (int x = 0; x < sValues.Count; x++)
                                    {
                                        string nValue = sValues[x].ToString();
                                        if (!gen.IsEmpty(nValue))
                                        {
                                            CateName = Names[ii].ToString() + "=" + nValue;
                                            INIContents.Add(CateName);
                                        }
                                    }

                                }//end if name not empty

                            }//end for names

                        }//end if not empty category

                    }//end foreach category

                    if (INIContents.Count > 0)
                    {
                        // The trailer comment with the write time is added only when there are
                        // lines to write, and always as the last line.
                        INIContents.Add(gen.GetDefaultValue(CommentChar, m_CommentChar) + " Date Last written: " + DateTime.Now.ToString());
                        retFlag = WriteFile(INIFileName, WriteFileTypes.Overwrite, INIContents);
                        if (!retFlag)
                            gen.SetErrors("Writing INI File [" + INIFileName + "] Failed");
                    }

                }//end if file + contents not empty

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }

            return retFlag;
        }//end of WriteINIFile

        public NameValueCategories ReadNameValueCategoriesFromFile(String ConfigFileName)
        {
            // Reads with the CommentChar property and unique names per category only.
            return this.ReadNameValueCategoriesFromFile(ConfigFileName, m_CommentChar, false, true, false);
        }
        /// <summary>
        /// Reads the block format WriteNameValueCategoriesToFile writes. A "[category]" line starts
        /// a NameValueCategory, and a "[[category]]" line starts a NameValueCategoryBase added to
        /// that category's Properties. Name, Value, ParentID and XPathLink lines fill the open
        /// entry; other keys are ignored. An entry is added to its parent or to the result only
        /// when the next header or the end of the file closes it.
        /// </summary>
        public NameValueCategories ReadNameValueCategoriesFromFile(String ConfigFileName, String CommentChar, bool UseUniqueCategories, bool UseUniqueNamesPerCategory, bool UseUniqueValuesPerNamesPerCategory)
        {
            NameValueCategories retHash = new NameValueCategories();

            try
            {
                // The three uniqueness flags are set before any entry is added.
                retHash.UseUniqueCategory = UseUniqueCategories;
                retHash.UseUniqueNamePerCategory = UseUniqueNamesPerCategory;
                retHash.UseUniqueValuePerNamePerCategory = UseUniqueValuesPerNamesPerCategory;

                ArrayList Contents = ReadFile(ConfigFileName, false);

                String category = String.Empty;
                String hiCategory = String.Empty;
                bool isItem = false;

                // isInCategory is false while an item block is open and not yet added to nvh.
                bool isInCategory = true;
                // isInItem is false while a category block is open and not yet added to retHash.
                bool isInItem = true;

                // This starting nvh collects only items that come before any "[category]" line,
                // and it is never added to the result, since isInItem starts true.
                NameValueCategory nvh = new NameValueCategory();
                NameValueCategoryBase nvhi = new NameValueCategoryBase();

                if (Contents.Count > 0)
                {

                    foreach (String line in Contents)
                    {

                        if (!gen.IsEmpty(line))
                        {
                            if (line.Length >= CommentChar.Length && line.Substring(0, CommentChar.Length).CompareTo(CommentChar) != 0)
                            {
                                if (line.Length >= 2 && line.Substring(0, 2) == "[[" && line.IndexOf("]]") > 0)
                                {

                                    // A new item header first closes the previous item into the
                                    // current category.
                                    if (!isInCategory)
                                    {
                                        nvh.Properties.Add(nvhi);
                                    }

                                    //category of item
                                    hiCategory = line.Replace("[", "").Replace("]", "").Trim();
                                    isItem = true;

                                    nvhi = new NameValueCategoryBase();
                                    nvhi.Category = hiCategory;

                                    isInCategory = false;
                                }
                                else if (line.Substring(0, 1) == "[" && line.IndexOf("]") > 0)
                                {
                                    // A category header closes the open item into the old category
                                    // before that category is added, so each item stays with the
                                    // category above it.
                                    if (!isInCategory)
                                    {
                                        nvh.Properties.Add(nvhi);

                                        isInCategory = true;
                                    }

                                    //category
                                    if (!isInItem)
                                    {
                                        retHash.Add(nvh);

                                        //reset
                                        isInItem = true;
                                    }

                                    //category of parent
                                    isItem = false;
                                    category = line.Replace("[", "").Replace("]", "").Trim();

                                    nvh = new NameValueCategory();
                                    nvh.Category = gen.GetDefaultValue(category, String.Empty).ToString();

                                    isInItem = false;

                                }//end if parent name
                                else if (gen.ExistIn(line, "="))
                                {
                                    //name = value pair

                                    String[] names = gen.SplitOnce(line, "=", GenericLib.SplitOnceTypes.FromLeft);
                                    if (!gen.IsEmpty(names[0]))
                                    {

                                        // The key is trimmed and lower-cased, so "Name", "NAME"
                                        // and " name" all match; an empty value leaves the field
                                        // unchanged.
                                        switch (names[0].Trim().ToLower())
                                        {
                                            case "name":
                                                if (!gen.IsEmpty(names[1]))
                                                {
                                                    if (isItem)
                                                        nvhi.Name = names[1];
                                                    else
                                                        nvh.Name = names[1];
                                                }
                                                break;
                                            case "value":
                                                if (!gen.IsEmpty(names[1]))
                                                {
                                                    if (isItem)
                                                        nvhi.Value = names[1];
                                                    else
                                                        nvh.Value = names[1];
                                                }
                                                break;
                                            case "parentid":
                                                if (!gen.IsEmpty(names[1]))
                                                {
                                                    if (isItem)
                                                        nvhi.ParentID = gen.GetNumber(names[1]);
                                                    else
                                                        nvh.ParentID = gen.GetNumber(names[1]);
                                                }
                                                break;
                                            case "xpathlink":

                                                // XPathLink always goes to the category entry, even
                                                // inside an item block.
                                                if (!gen.IsEmpty(names[1]))
                                                    nvh.XPathLink = names[1];

                                                break;
                                        }//end switch

                                    }//end if not empty name
                                }//end if exist =

                            }//end if not comment

                        }//end if not empty line

                    }//end foreach line

                    // The last open item and category are closed here, since no header follows
                    // them.
                    if (!isInCategory)
                    {
                        nvh.Properties.Add(nvhi);
                        isInCategory = true;
                    }

                    if (!isInItem)
                    {
                        retHash.Add(nvh);

                        isInItem = true;
                    }

                }//end count of file contents > 0

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex);
            }


            return retHash;
        }

        public void WriteNameValueCategoriesToFile(String ConfigFileName, NameValueCategories Contents)
        {
            this.WriteNameValueCategoriesToFile(ConfigFileName, Contents, false);
        }
        /// <summary>
        /// Deletes the file and rebuilds it by appending, per entry, a "[category]" header with
        /// Name, Value, ParentID and XPathLink lines, a begin marker, a "[[category]]" block per
        /// property and an end marker. Lines end with CR alone. An empty Contents leaves any
        /// existing file untouched. The result is whether the file exists at the end, not whether
        /// each write worked.
        /// </summary>
        public bool WriteNameValueCategoriesToFile(String ConfigFileName, NameValueCategories Contents, bool ForHTMLDocImport)
        {

            try
            {

                if (!gen.IsEmpty(Contents))
                {
                    String RawData = string.Empty;

                    if (FileExist(ConfigFileName))
                        DeleteFile(ConfigFileName);

                    for (int i = 0; i < Contents.Count; i++)
                    {
                        RawData = String.Empty;

                        // Entries are cast to NameValueCategory, and each Properties element must
                        // be a NameValueCategoryBase for the foreach cast.
                        NameValueCategory nvh = (NameValueCategory)Contents.GetItemByIndex(i);

                        RawData += "[" + nvh.Category + "]" + CR;
                        RawData += "Name=" + nvh.Name + CR;
                        RawData += "Value=" + nvh.Value + CR;
                        RawData += "ParentID=" + nvh.ParentID.ToString() + CR;
                        RawData += "XPathLink=" + nvh.XPathLink + CR;
                        // The begin and end marker lines start with "//", so
                        // ReadNameValueCategoriesFromFile skips them as comments with the default
                        // marker.
                        RawData += "//begin properties NVC" + CR;
                        this.WriteFile(ConfigFileName, WriteFileTypes.Append, RawData);
                        RawData = String.Empty;

                        foreach (NameValueCategoryBase nvhi in nvh.Properties)
                        {

                            String itemText = "[[" + nvhi.Category + "]]" + CR;
                            itemText += "Name=" + nvhi.Name + CR;
                            itemText += "Value=" + nvhi.Value + CR;
                            itemText += "ParentID=" + nvhi.ParentID.ToString() + CR;
                            this.WriteFile(ConfigFileName, WriteFileTypes.Append, itemText);

                        }//end foreach

                        RawData = "//end properties NVC" + CR;
                        this.WriteFile(ConfigFileName, WriteFileTypes.Append, RawData);
                        RawData = String.Empty;

                        gen.MakeNothing(nvh);

                    }//end for

                    // ForHTMLDocImport leaves out the trailer line with the write time.
                    if (!ForHTMLDocImport)
                    {
                        RawData = "//theend// written last: " + DateTime.Now.ToString() + CR;
                        this.WriteFile(ConfigFileName, WriteFileTypes.Append, RawData);
                        RawData = String.Empty;
                    }

                }//end if contents not empty

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex, "WriteINI");
            }

            return FileExist(ConfigFileName);

        }//end WriteINI

        public void FileCopy(String SourceFile, String TargetFile)
        {
            this.FileCopy(SourceFile, TargetFile, FileCopyTypes.Copy);
        }

        /// <summary>
        /// Copies or moves SourceFile to TargetFile and returns whether TargetFile exists
        /// afterwards. A missing source returns false with no message. An existing target is
        /// deleted first, and if that delete fails nothing is copied or moved.
        /// </summary>
        public bool FileCopy(String SourceFile, String TargetFile, FileCopyTypes fType)
        {
            bool retFlag = false;

            try
            {

                if (FileExist(SourceFile))
                {
                    bool okCopy = true;

                    if (FileExist(TargetFile))
                        okCopy = DeleteFile(TargetFile);

                    if (okCopy)
                    {
                        switch (fType)
                        {
                            case FileCopyTypes.Copy:
                                File.Copy(SourceFile, TargetFile, true);
                                break;
                            case FileCopyTypes.Move:
                                File.Move(SourceFile, TargetFile);
                                break;
                        }

                        retFlag = FileExist(TargetFile);
                    }
                }
            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex, "FileCopy");
            }

            return retFlag;
        }

        public String GetDefaultFile(String FirstFileName, String DefFileName)
        {
            return this.GetDefaultFile(FirstFileName, DefFileName, DefaultFileTypes.IgnoreDefaultFileCheck);
        }

        /// <summary>
        /// Prefers FirstFileName when it exists. Otherwise IgnoreDefaultFileCheck returns
        /// DefFileName unchecked, and CheckForDefaultFile returns DefFileName only if it exists,
        /// else an empty string. With neither file present, the first mode returns DefFileName and
        /// the second returns an empty string.
        /// </summary>
        public string GetDefaultFile(String FirstFileName, String DefFileName, DefaultFileTypes dType)
        {
            String retDefFile = DefFileName;

            try
            {

                switch (dType)
                {
                    case DefaultFileTypes.CheckForDefaultFile:
                        if (FileExist(FirstFileName))
                            retDefFile = FirstFileName;
                        else
                            if (!FileExist(DefFileName))
                                retDefFile = String.Empty;

                        break;
                    case DefaultFileTypes.IgnoreDefaultFileCheck:
                        if (FileExist(FirstFileName))
                            retDefFile = FirstFileName;

                        break;


                }//end switch

            }
            catch (System.Exception ex)
            {
                gen.SetErrors(ex, "GetDefaultFile");
            }


            return retDefFile;
        }
    }//end class


}//end namespace
