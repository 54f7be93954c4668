using System;
using System.Collections.Specialized;
using System.Collections;
using System.IO;

namespace obmeNo
{
	///// <summary>
	///// Interface for TempFile Handler
	///// </summary>
	internal interface ITempFiles
	{
		bool    		DeleteAfterRead {get;set;}
		string  		ErrorMessage {get;}
		string  		Filename {get;set;}
		bool    		FileNamePathExist ( string FileName );
		int     		GetRandomNumber ( int Seed , int Minimum , int Maximum );
		string  		GetUniqueFileName ( string Path , string Extension );
		bool    		HasError {get;}
		NameValueCollection ReadTmpFile ( string FileName , bool DeleteAfterRead );
		NameValueCollection ReadTmpFile (  );
		NameValueCollection ReadTmpFile ( string FileName );
		void    		ResetErrors (  );
		void    		SetErrors ( Exception sEX );
		void    		SetErrors ( Exception sEX , string CallingMethod );
		bool    		ThrowExceptions {get;set;}
		string  		WriteTempFile ( string FileName , string FileExt , string Contents );
		string  		WriteTempFile ( string FileName , string Contents );
		void    		WriteTempFile ( string Contents );
		string  		WriteTmpFile ( string FileName , ArrayList Contents );
		void    		WriteTmpFile ( ArrayList Contents );
	}
		
    //! Class TempFiles	
    /*! Read and Write Temporary files from the %TEMP% path.
     * Use reflection to set the NameValueCollection Names and Values.
     * This class does not currenty use encryption, but you can encrypt the string, write it to
     * the temp file, then decrypt the string upon reading the file.
     * There is nothing to prevent you from encrypting the file after you write it,
     * and then just decrypting the file after you open it.
    */
    public class TempFiles : ITempFiles
    {
        private string m_ErrorMessage = "";
    	bool     m_DeleteAfterRead;
    	string   m_filename = "";
    	bool     m_ThrowExceptions;
    	public bool DeleteAfterRead {get{return m_DeleteAfterRead;} set{m_DeleteAfterRead=value;}}
    	public bool ThrowExceptions {get{return m_ThrowExceptions;} set{m_ThrowExceptions=value;}}
    	bool     m_HasError;
    	public bool HasError {get{return m_HasError;} }
    	public string ErrorMessage {get{ return m_ErrorMessage;} }
		/// <param name="Filename">
		/// The Temp Filename of the file being created or read.
		/// </param>
		public string Filename { get { return m_filename; } set { m_filename = value; } }


        #region ReadTmpFile - returns a NameValueCollection read from a Temp file, does or doesn't delete the file.
        /// <summary>
        /// Reads a Temp File from the TMP path in the TEMP environment variable.
        /// Deletes the file if you set DeleteAfterRead
        /// Check that HasError = false, if you are concerned.
        /// Use reflection to convert the NameValueCollection back to your class variables.
        /// </summary>
        /// <returns>NameValueCollection</returns>
        public NameValueCollection ReadTmpFile()
        {
            return ReadTmpFile(m_filename, m_DeleteAfterRead);
        }
        /// <summary>
        /// Reads a Temp File from the TMP path in the TEMP environment variable.
        /// Deletes the file if you set DeleteAfterRead
        /// Check that HasError = false, if you are concerned.
        /// Use reflection to convert the NameValueCollection back to your class variables.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>NameValueCollection</returns>
        public NameValueCollection ReadTmpFile(string FileName)
        {
            return ReadTmpFile(FileName, m_DeleteAfterRead);
        }
        /// <summary>
        /// Reads a Temp File from the TMP path in the TEMP environment variable.
        /// Deletes the file if you set DeleteAfterRead
        /// Check that HasError = false, if you are concerned.
        /// Use reflection to convert the NameValueCollection back to your class variables.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteAfterRead"></param>
        /// <returns>NameValueCollection</returns>
        public NameValueCollection ReadTmpFile(string FileName, bool DeleteAfterRead)
        {
            NameValueCollection itms = new NameValueCollection();
            try
            {
                string Path = string.Empty;
                // A null or blank name falls back to the Filename property.
                if (FileName == null || FileName.Trim() == "")
                {
                    FileName = m_filename;
                }
                // The trimmed name must have at least three characters, or Substring throws; that
                // exception is caught below and recorded, and an empty collection is returned.
                // Only a full path (a drive path such as C:\x, or one rooted at "/") is used as a
                // path as it stands; any other name is joined to the TEMP folder.
                if (FileName.Trim().Substring(1, 2).CompareTo(@":\") == 0 || FileName.Trim().StartsWith("/"))
                {
                    Path = FileName;
                }
                else
                {
                    string TempPath = Environment.GetEnvironmentVariable("temp");
                    string TempPathLastChar = TempPath.Substring(TempPath.Length - 1, 1);
                    if (TempPathLastChar != @"\")
                    {
                        TempPath += @"\";
                    }
                    Path = TempPath + FileName;
                }
                // A missing file is not an error; the empty collection is returned and HasError is
                // left as it was.
                if (File.Exists(Path))
                {
                    string[] lines = File.ReadAllLines(Path);
                    if (lines.GetUpperBound(0) >= 0)
                    {
                        foreach (string line in lines)
                        {
                            int eqIndex = line.IndexOf("=");
                            // A line with no '=' or one that starts with '=' is skipped. Only the
                            // first '=' splits a line, so "a=b=c" gives key "a" and value "b=c". A
                            // repeated key is added again, not replaced, so NameValueCollection
                            // returns its values joined by commas.
                            if (eqIndex > 0)
                            {
                                string key = line.Substring(0, eqIndex);
                                string value = line.Substring((eqIndex + 1), line.Length - eqIndex - 1);
                                itms.Add(key, value);
                            }
                        }
                    }
                    // Either the field or the argument can turn deletion on, so passing false
                    // cannot override a true DeleteAfterRead property. The file is deleted only
                    // after it has been read, and only if it was found.
                    if (m_DeleteAfterRead || DeleteAfterRead)
                    {
                        if (File.Exists(Path))
                        {
                            File.Delete(Path);
                        }
                    }
                }
            }
            catch  (Exception ex)
            {
                SetErrors(ex);
            }
            return itms;
        }
        #endregion

    	#region WriteTmpFile - writes an ArrayList of strings to a Temp file
    	/// <summary>
    	/// Creates a temporary file in the environment variable TEMP path,
    	/// with a random name if no Filename is set.
    	/// Check that HasError = false, if you are concerned.
    	/// The contents of the file is the ArrayList
    	/// </summary>
    	/// <param name="Contents"></param>
        public void WriteTmpFile(ArrayList Contents)
    	{
    		WriteTmpFile(m_filename, Contents);
    	}
		/// <summary>
		/// Writes the lines of the ArrayList to a temp file and returns its full path.
		/// </summary>
		/// <param name="FileName">The file name, or a full path; a random name in the TEMP path is used if empty.</param>
		/// <param name="Contents">The lines of the file.</param>
        public string WriteTmpFile(string FileName, ArrayList Contents)
		{
		    string FullPath = string.Empty;
			try
			{
	            // An empty list is recorded as an error, and an empty path is returned.
	            if (Contents.Count > 0)
	            {
	                string TMP = Environment.GetEnvironmentVariable("temp");
	                string TMPLastChar = TMP.Substring(TMP.Length - 1, 1);
	                if (TMPLastChar != @"\")
	                {
	                    TMP += @"\";
	                }
	                if (FileName != null && FileName.Trim() != "")
	                {
	                    // The given name is stored in Filename, so later calls with no name write
	                    // to the same file.
	                    Filename = FileName.Trim();
	                }
	                else if (m_filename.Trim() != "")
	                {
	                    Filename = m_filename.Trim();
	                }
	                if (!FileNamePathExist(Filename))
	                {
                        FullPath = TMP + Filename;
	                }
	                else
	                {
	                    FullPath = Filename;
	                }
	                // With no name from the argument or the property, a random "~nnnnn.tmp" name
	                // in TEMP is used. The FullPath built just above is replaced.
	                if (Filename.Trim() == "")
	                {
	                    FullPath = GetUniqueFileName(TMP, "tmp");
	                }
	                if (Contents.Count > 0)
	                {
	                    if (File.Exists(FullPath))
	                    {
	                        File.Delete(FullPath);
	                    }
	                    string text = string.Empty;
	                    foreach (string line in Contents)
	                    {
	                        // Each line ends in "\n", including the last one. ReadAllLines splits
	                        // on it when the file is read back.
	                        text = text + line + "\n";
	                    }
	                    File.WriteAllText(FullPath, text);
	                }
	            }
	            else
	            {
	                SetErrors(new Exception("Cannot write an EMPTY Temporary File"),"WriteTempFile");
	            }
            }
            catch (Exception ex)
            {
                SetErrors(ex);
            }
	        return FullPath;
		}
        #endregion

        #region WriteTempFile
        /// <summary>
        /// Creates a temporary file in the environment variable TEMP path,
        /// with a random name if no Filename is set.
        /// Check that HasError = false, if you are concerned.
        /// </summary>
        /// <param name="Contents"></param>
        public void WriteTempFile(string Contents)
        {
            WriteTempFile(m_filename, Contents);
        }
        /// <summary>
        /// Creates a temporary file in the environment variable TEMP path,
        /// with a random .tmp name if no file name is given.
        /// Returns the Full Path and Filename
        /// Check that HasError = false, if you are concerned.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Contents"></param>
        /// <returns>string</returns>
        public string WriteTempFile(string FileName, string Contents)
        {
            return WriteTempFile(FileName, "tmp", Contents);
        }
        /// <summary>
        /// Writes the string to a temp file and returns its full path.
        /// </summary>
        /// <param name="FileName">The file name, or a full path; a random name in the TEMP path is used if empty.</param>
        /// <param name="FileExt">The file Extension you want the temp file to have upon creation.</param>
        /// <param name="Contents">The string Contents of the file.</param>
        public string WriteTempFile(string FileName, string FileExt, string Contents)
        {
            string FullPath = string.Empty;
            try
            {
                if (FileExt.Trim() == "")
                {
                    FileExt = "tmp";
                }
                // Contents that are empty or only whitespace are recorded as an error and nothing
                // is written. A null Contents or FileExt throws, and that is recorded too.
                if (Contents.Trim() != "")
                {
                    string TMP = Environment.GetEnvironmentVariable("temp");
                    if (!Directory.Exists(TMP))
                    {
                        // If TEMP names a folder that does not exist, c:\temp is created and set
                        // as TEMP and TMP for this process. Later reads in this process then
                        // resolve names against it.
                        string path = @"c:\temp";
                        System.IO.Directory.CreateDirectory(path);
                        Environment.SetEnvironmentVariable("temp", path);
                        Environment.SetEnvironmentVariable("tmp", path);
                        TMP = path;
                    }
                    if (!TMP.EndsWith(@"\"))
                    {
                        TMP += @"\";
                    }
                    if (FileName != null && FileName.Trim() != "")
                    {
                        Filename = FileName.Trim();
                        if (!FileNamePathExist(Filename))
                        {
                            FullPath = TMP + Filename;
                        }
                        else
                        {
                            FullPath = Filename;
                        }
                    }
                    else if (m_filename.Trim() != "")
                    {
                        Filename = m_filename.Trim();
                        if (!FileNamePathExist(Filename))
                        {
                            FullPath = TMP + Filename;
                        }
                        else
                        {
                            FullPath = Filename;
                        }
                    }
                    // The random name is used only when neither the argument nor the Filename
                    // property gave a name. The extension applies only to that random name.
                    if (FullPath.Trim() == "")
                    {
                        FullPath = GetUniqueFileName(TMP, FileExt);
                    }

                    // An existing file is deleted first, so the write replaces it and does not
                    // append.
                    if (File.Exists(FullPath))
                    {
                        File.Delete(FullPath);
                    }
                    File.WriteAllText(FullPath, Contents);
                }
                else
                {
                    SetErrors(new Exception("Cannot write an EMPTY Temporary File"), "WriteTempFile");
                }
            }
            catch (Exception ex)
            {
                SetErrors(ex,"WriteTempFile");
            }
            return FullPath;
        }
        #endregion

        #region GetUniqueFileName
        public string GetUniqueFileName(string Path, string Extension)
        {
            string FileName = string.Empty;
            int Count = 0;
            try
            {
                if (Path.Trim() == string.Empty)
                {
                    Path = (Environment.GetEnvironmentVariable("temp") ?? System.IO.Path.GetTempPath()) + @"\";
                }
                // The fixed seed gives the same sequence on every call, so the first candidate is
                // always the same name. The loop moves through the sequence only while a candidate
                // already exists.
                Random R = new Random(100);
                do
                {
                    // With Path "C:\Temp\" and Extension "tmp", this gives a name like
                    // C:\Temp\~12345.tmp. The number is 10000 to 99999, because the upper bound of
                    // Next is exclusive.
                    FileName = Path + "~" + R.Next(10000, 100000) + "." + Extension;
                    Count++;
                } while (File.Exists(FileName) && Count <= 90);
            }
            catch (Exception ex)
            {
                SetErrors(ex);
            }
            return FileName;
        }
        public int GetRandomNumber(int Seed, int Minimum, int Maximum)
        {
            int R = 0;
            try
            {
                // Values below 1 are replaced: Seed becomes 100, Minimum becomes 1 and Maximum
                // becomes 100.
                if (Seed < 1)
                {
                    Seed = 100;
                }
                if (Minimum < 1)
                {
                    Minimum = 1;
                }
                if (Maximum < 1)
                {
                    Maximum = 100;
                }
                if (Maximum <= Minimum)
                {
                    // With Minimum 5 and Maximum 3, Maximum becomes 500 and the result is 5 to
                    // 499.
                    Maximum = Minimum * 100;
                }
                // The same Seed, Minimum and Maximum always give the same number.
                Random RAND = new Random(Seed);
                R = RAND.Next(Minimum, Maximum);
            }
            catch (Exception ex)
            {
                SetErrors(ex);
            }
            return R;
        }
        #endregion

        #region FileNamePathExist - Pass in the filename, and we'll check for a full local path
        /// <summary>
        /// Pass in the filename, and we'll check for a full local path
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool FileNamePathExist(string FileName)
        {
            bool ExistsFull = false;
            try
            {
                if (FileName.Trim() != "" && FileName.Length > 4 && (FileName.IndexOf(@":\") > 0 || FileName.StartsWith("/")))
                {
                    ExistsFull = true;
                }
            }
            catch { }
            // Any exception here, such as a null name, gives false.
            return ExistsFull;
        }
        #endregion

        #region ERRORHANDLING
        public void SetErrors(Exception sEX)
        {
            SetErrors(sEX, string.Empty);
        }
        public void SetErrors(Exception sEX, string CallingMethod)
        {
            // HasError stays true until ResetErrors is called. A later successful call does not
            // clear it.
            m_HasError = true;
            // CallingMethod is appended with no separator, for example "Access denied in
            // TempFilesWriteTempFile".
            m_ErrorMessage = sEX.Message + " in TempFiles" + CallingMethod;
            // The error is recorded before it is rethrown, so HasError and ErrorMessage are set
            // either way. The catch blocks that call this pass the rethrow on to the caller.
            if (m_ThrowExceptions)
            {
                throw sEX;
            }
        }
        public void ResetErrors()
        {
            m_ErrorMessage = "";
            m_HasError = false;
        }
        #endregion


    }
}
