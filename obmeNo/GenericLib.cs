using System;
using System.Text;
using System.Collections;

namespace obmeNo
{
	public class GenericLib: GenericLibBE, IGenericLib 
    {
        #region Public Enums

        /// <summary>
        /// Ranges follow the 0..255 character codes that CharToString accepts for each type.
        /// </summary>
        public enum CharToStringTypes : int
        {
            /// <summary>
            /// ASCII Chars 127 - 255
            /// </summary>
            Extended = 0,
            /// <summary>
            /// ASCII Chars 0 - 31
            /// </summary>
            Reserved = 1,
            /// <summary>
            /// ASCII Chars 32 - 126
            /// </summary>
            Typical = 2,
            /// <summary>
            /// ASCII Chars 0 - 126
            /// </summary>
            TypicalReserved = 3,
            /// <summary>
            /// ASCII Chars 32 - 255
            /// </summary>
            TypicalExtended = 4,
            /// <summary>
            /// ASCII Chars 0 - 255
            /// </summary>
            ALL = 5,
        }

        /// <summary>
        /// Selects which range tests CharsExist(string, CharsExistTypes) combines.
        /// </summary>
        public enum CharsExistTypes : int 
        {
            TrueIfBinaryCharsExist = 0,
            TrueIfTextCharsExist = 1,
            TrueIfONLYBinaryCharsExist = 2,
            TrueIfONLYTextCharsExist = 3,
        }

        public enum ExtractHTMLTypes : int
        {
            ReturnInnerHTML = 0,
            ReturnInnerText = 1,
            ReturnFieldValue = 2,
        }

        /// <summary>
        /// Controls whether Extract keeps the begin and end markers in the span it finds.
        /// </summary>
        public enum ExtractIncludes : int 
		{
			ExcludeBeginEndChar = 0,
			IncludeBeginEndChar = 1,
			IncludeBeginCharONLY = 2,
			IncludeEndCharONLY = 3,
		}

		/// <summary>
		/// Chooses what Extract does with the span it finds.
		/// </summary>
		public enum ExtractTypes : int 
		{
			ReturnExtraction = 0,
			ReplaceExtractionChars = 1,
			RemoveExtraction = 2,
			RemoveALLExtractions = 3,
		}

		public enum LastCharTypes : int 
		{
			RemoveIfExist	= 0,
			AddIfNotExist	= 1,
		}

		/// <summary>
		/// Controls which part of the padded string Pad returns. ReturnALL ignores ReturnLength.
		/// </summary>
		public enum PadReturnTypes : int 
		{
			ReturnFromLeft	= 0,
			ReturnFromRight	= 1,
			ReturnALL		= 2,
		}

		public enum PadTypes : int 
		{
			PadLeft	= 0,
			PadRight = 1,
			PadBoth	= 2,
		}
		
		/// <summary>
		/// Whole-word mode searches for the full Name. Single-char mode replaces each character of
		/// Name on its own.
		/// </summary>
		public enum ReplaceCharsTypes : int 
		{
			ReplaceAsWholeWords	= 0,
			ReplaceAsSingleChars	= 1,
		}

		public enum SplitOnceTypes : int
		{
			FromLeft = 0,
			FromRight = 1,
		}

		/// <summary>
		/// Duplicate needs an exact match through IsDuplicate. ExistIn needs the value to occur
		/// inside the source.
		/// </summary>
		public enum ValidValuesTypes : int 
		{
			Duplicate	= 0,
			ExistIn		= 1,
		}
        #endregion

        #region Private Variables
        string m_ExtractReplaceResult = string.Empty;
        int m_Seed = 100;
		int RandomNumberCount = -1;
		System.Random RandomNumber;
		/// <summary>
		/// This is the default separator for Split when none is given. It can be changed through
		/// SplitCharacter.
		/// </summary>
		string m_splitcharacter = ",";
        #endregion

        #region Public Properties
        public string CRLF
        {
            get
            {
                // Carriage return then line feed, the Windows line ending.
                return ((char)13).ToString() + ((char)10).ToString();
            }

        }

        public string ExtractReplaceResult
        {
            get
            {
                return m_ExtractReplaceResult;
            }

        }

        public string SplitCharacter
        {
            get
            {
                return this.m_splitcharacter;
            }
            set
            {
                this.m_splitcharacter = value;
            }
        }
        #endregion

        public GenericLib()
        {
            this.CallingClassName = "GenericLib";
        }

        #region Public Methods
        /// <summary>
		/// Returns ArrayList of Running Process for the defined sProcess
		/// </summary>
		/// <param name="oneProcessName">Process Name</param>
		/// <returns>Returns ArrayList of Running Process for the defined sProcess</returns>
		public System.Collections.ArrayList GetRunningProcess(string oneProcessName)
		{
			System.Collections.ArrayList aRet = new System.Collections.ArrayList();
			try
			{
				System.Diagnostics.Process prc;
				System.Diagnostics.ProcessModuleCollection myModules;
				System.Diagnostics.ProcessModule myModule;
                System.Diagnostics.ProcessStartInfo myProcInfo = new System.Diagnostics.ProcessStartInfo();
				if (!IsEmpty(oneProcessName))
				{
					myProcInfo = new System.Diagnostics.ProcessStartInfo(oneProcessName);
				}
				// The modules are read from the running process of that name.
				prc = System.Diagnostics.Process.GetProcessesByName(oneProcessName)[0];
				prc.StartInfo = myProcInfo;
				myModules = prc.Modules;
				for  (int i=0;i<myModules.Count;i++)
				{
					myModule = myModules[i];
					aRet.Add(myModule);					
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "GetRunningProcesses");
			}
			return aRet;
		}

        /// <summary>
        /// Returns TRUE if the type of characters passed are existing in the Source.
        /// </summary>
        /// <param name="Source">Source String to check</param>
        /// <param name="cType">CharsExistTypes</param>
        /// <returns>TRUE or FALSE</returns>
        public bool CharsExist(string Source, CharsExistTypes cType)
        {
            bool bRet = false;
            try
            {
                if (!IsEmpty(Source))
                {
                    switch (cType)
                    {
                        case CharsExistTypes.TrueIfBinaryCharsExist:
                            {
                                // Each CharsExist(Source, a, b) call needs every character in its
                                // range, so the tests here are "all in 0..31" or "all in
                                // 127..255".
                                if (CharsExist(Source, 0, 31) || CharsExist(Source, 127, 255)) bRet = true;
                                break;
                            }

                        case CharsExistTypes.TrueIfTextCharsExist:
                            {
                                if (CharsExist(Source, 32, 126)) bRet = true;
                                break;
                            }

                        case CharsExistTypes.TrueIfONLYBinaryCharsExist:
                            {
                                // True when not every character lies in 32..126.
                                if (!CharsExist(Source, 32, 126)) bRet = true;
                                break;
                            }

                        case CharsExistTypes.TrueIfONLYTextCharsExist:
                            {
                                // True unless every character lies in 0..31 or every character
                                // lies in 127..255.
                                if (!(CharsExist(Source, 0, 31) || CharsExist(Source, 127, 255))) bRet = true;
                                break;
                            }
                    }
                }
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "CharsExist");
            }
            return bRet;
        }

        public int GetWordCount(string Source)
        {
            return GetWordCount(Source, -1, " ");
        }

        public int GetWordCount(string Source, int length, string splitChar)
        {
            int iRet = 0;
            try
            {
                string tmpSource = string.Empty;
                // A null separator falls back to a single space.
                if (splitChar == null) splitChar = " ";
                if(!IsEmpty(Source))
                {
                    // length below zero counts the whole trimmed source. length above zero counts the
                    // first length characters. length of zero, or length past the end, counts 0.
                    if (length < 0)
                    {
                        tmpSource = Source.Trim();
                    }
                    else
                    {
                        if (length > 0)
                        {
                            if (length <= Source.Length)
                            {
                                tmpSource = Source.Substring(0, length).Trim();
                            }
                        }
                    }
                    int startPos = 0;
                    int sepPos = -1;
                    do
                    {
                        // "a b" counts "a" here, moves past the space, finds no further separator,
                        // and the check below adds "b" for a total of 2.
                        sepPos = tmpSource.IndexOf(splitChar, startPos);
                        if (sepPos > startPos)
                        {
                            string newWord = tmpSource.Substring(startPos, sepPos - startPos);
                            if (newWord.Length > 0)
                            {
                                iRet++;
                                if (sepPos + splitChar.Length >= tmpSource.Length)
                                {
                                    break;
                                }
                                startPos = sepPos + splitChar.Length;
                            }
                        }
                        else if (sepPos == startPos)
                        {
                            // A separator right at startPos (two in a row) is stepped over.
                            startPos += splitChar.Length;
                        }
                    }
                    while (sepPos > -1);
                    // Text left after the last separator is counted as one final word.
                    if (startPos < tmpSource.Length)
                    {
                        iRet++;
                    }
                }
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "GetWordCount", false);
            }
            return iRet;
        }

		/// <summary>
		/// Returns TRUE if the Source is between the begin char and end char ASC values
		/// </summary>
		/// <param name="Source">Source String to check</param>
		/// <param name="beginASC">Beginning ASC value</param>
		/// <param name="endASC">Ending ASC value</param>
		/// <returns>TRUE or FALSE</returns>
		public bool CharsExist(string Source, int beginASC, int endASC)
		{
			bool bRet = false;
			try
			{
				if (!IsEmpty(Source) && beginASC >= 0 && endASC <=255 && beginASC <= endASC)
				{
					// This is true only when every character falls inside beginASC..endASC,
					// checked through ASC. ASC's -1 fails any range. An empty source, or bounds
					// outside 0..255, gives false.
					for (int j = 0;j<Source.Length;j++)
					{
						bRet = true;
						int xCode = ASC(Source.Substring(j,1));
						if (xCode >= beginASC && xCode <= endASC)
							continue;
						else
						{
							bRet = false;
							break;
						}
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "CharactersExist");
			}
			return bRet;
		}

		/// <summary>
		/// Slices the Source into ArrayList based on rowlength (number of chars per row)
		/// </summary>
		/// <param name="source">Source to be sliced</param>
		/// <param name="rowLength">Number of chars per row to Slice the source</param>
		/// <returns>Arraylist of slies</returns>
		public System.Collections.ArrayList Slice(string source, int rowLength)
		{
			System.Collections.ArrayList aRet = new System.Collections.ArrayList();
			try
			{
				if (!IsEmpty(source) && rowLength > 0)
				{
					// Only exact multiples are sliced. "abcdef" with 2 gives three rows, and
					// "abcde" with 2 gives an empty list plus a logged error.
					if (source.Length % rowLength == 0)
					{
						int cycleCount = source.Length/rowLength;
						int offSet = 0;
						for (int i = 0; i < cycleCount;i++)
						{
							string newStr = source.Substring(offSet, rowLength);
							aRet.Add(newStr);
							offSet += rowLength;
						}
					}
					else
					{
                        SetErrors(new System.Exception("Slice will only slice source when it can be equally divided by rowLength"), "Slice");
					}
				}
				else
				{
                    SetErrors(new System.Exception("Source and rowLength required for this method"), "Slice");
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "Slice");
			}
			return aRet;
		}

		/// <summary>
		/// Replaces HTML Encoding
		/// </summary>
		/// <param name="hItem">String to be filtered</param>
		/// <returns>Filtered string</returns>
		public string HTMLDeEncode (string hItem)
		{
			string hRet = hItem;
			try
			{
				if (!IsEmpty(hItem))
				{
					NameValuePairs nvp = new NameValuePairs();
                    NameValuePair np = new NameValuePair();
					np.Name = "&lt;";
					np.Value = "<";
					nvp.Add(np);
					NameValuePair np2 = new NameValuePair();
					np2.Name = "&gt;";
					np2.Value = ">";
					nvp.Add(np2);
					NameValuePair np3 = new NameValuePair();
					np3.Name = "&nbsp;";
					np3.Value = " ";
					nvp.Add(np3);
					// Comparison is OrdinalIgnoreCase, so "&LT;" is decoded as well.
					hRet = ReplaceChars(hItem, nvp, ReplaceCharsTypes.ReplaceAsWholeWords, false, StringComparison.OrdinalIgnoreCase);
					MakeNothing(nvp);
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "HTMLDeEncode");
			}
			return hRet;
		}

		/// <summary>
		/// Replaces HTML-IZATION
		/// </summary>
		/// <param name="hItem">String to be filtered</param>
		/// <returns>Filtered String</returns>
		public string HTMLEncode (string hItem)
		{
			string hRet =hItem;
			try
			{
				if (!IsEmpty(hItem))
				{
					NameValuePairs nvp = new NameValuePairs();
						NameValuePair np = new NameValuePair();
						np.Name = "<";
						np.Value = "&lt;";
						nvp.Add(np);
						NameValuePair np2 = new NameValuePair();
						np2.Name = ">";
						np2.Value = "&gt;";
						nvp.Add(np2);
						NameValuePair np3 = new NameValuePair();
						np3.Name = " ";
						np3.Value = "&nbsp;";
						nvp.Insert(np3, 0);
						// "&lt;", "&gt;" and "&nbsp;" contain none of the three search strings.
						// Because of that, the order of the pairs does not change the result.
						hRet = ReplaceChars(hItem, nvp, ReplaceCharsTypes.ReplaceAsWholeWords,false,StringComparison.OrdinalIgnoreCase);

						MakeNothing(nvp);
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "HTMLEncode");
			}
			return hRet;
		}

		/// <summary>
		/// Basic method converts Source ArrayList of strings into a single string value
		/// </summary>
		/// <param name="Source">Source ArrayList to convert into a signle string</param>
		/// <returns>Single string value</returns>
		public string ArrayListToString(System.Collections.ArrayList Source)
		{
			return ArrayListToString(Source, string.Empty);	
		}

		/// <summary>
		/// Advanced method converts Source ArrayList of strings into a single string value. A separatorChar can be defined.
		/// </summary>
		/// <param name="Source">Source ArrayList to convert into a signle string</param>
		/// <param name="separatorChar">Character to place between entries in the string.  Can be concidered a SplitChar.</param>
		/// <returns>Single string value</returns>
		public string ArrayListToString(System.Collections.ArrayList Source, string separatorChar)
		{
			string sRet = string.Empty;
			try
			{
				bool hasSeparatorChar = !IsEmpty(separatorChar);
				int count = 0;
				foreach (var value in Source)
				{
					count++;
					
					string svalue = value.ToString();
					if(hasSeparatorChar)
					{
						if(count > 1)
						{
							// The separator goes only between items. [a, b, c] with "," gives
							// "a,b,c". A null element throws, and the text built so far is
							// returned.
							sRet = sRet + separatorChar + svalue;
						}
						else
						{
							sRet += svalue;
						}	
					}
					else
					{
						sRet += svalue;
					}
				}
			}
			catch (Exception gX)
			{
				SetErrors(gX, "ArrayListToString");
			}
			return sRet;
		}

		/// <summary>
		/// Returns a brand new ArrayList of the passed ArrayList.  Created to cure binding problems with DataGrid
		/// </summary>
		/// <param name="source">Source to create into a new array</param>
		/// <returns>ArrayList</returns>
		public System.Collections.ArrayList ArrayListToArrayList(System.Collections.ArrayList source)
		{
			System.Collections.ArrayList aRet = new System.Collections.ArrayList();
			try
			{
				if (!IsEmpty(source) && source.Count > 0)
				{
					if (aRet.Count > 0)
					{
						aRet.Clear();
					}
					// This is a shallow copy: the new list holds the same element references.
					foreach (object value in source)
					{
						aRet.Add(value);
					}
				}

			}
			catch (System.Exception gX)
			{
				SetErrors(gX, "ArrayListToArrayList");
			}
			return aRet;
		}

		/// <summary>
		/// Checks if the current application is already running ELSE if IfPreviouslyRunningStartItCloseMe == true then the start and kills the calling application
		/// </summary>
		/// <param name="IfAlreadyRunningStartItCloseMe">Bool</param>
		/// <returns>Returns TRUE if already started, else FALSE</returns>
		public bool  PrevInstance (bool IfAlreadyRunningStartItCloseMe)
		{
			bool bRet = false;
			try
			{
				System.Diagnostics.Process Me = System.Diagnostics.Process.GetCurrentProcess(); 
				string Mename =Me.ProcessName.Trim(); 
				if(!IsEmpty(Mename))
				{
					System.Diagnostics.Process[] PrcList = System.Diagnostics.Process.GetProcesses(); 
					for (int i = 0; i<=PrcList.GetUpperBound(0); i++) 
					{ 
						string PrcName =PrcList[i].ProcessName.Trim(); 
						if (IsDuplicate(Mename, PrcName) && PrcList[i].Id != Me.Id) 
						{ 
							bRet = true;
							if(IfAlreadyRunningStartItCloseMe)
							{
								// Kill ends this process at once, with no cleanup and no return to
								// the caller.
								PrcList[i].Start(); 
								Me.Kill(); 
							}
							break;
						} 
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "PrevInstance");
			}
			return bRet;
		}

		/// <summary>
		/// Checks the passed process against the current process
		/// </summary>
		/// <param name="myAppProcess">Process value</param>
        public void GetPutAppFocus(System.Diagnostics.Process myAppProcess)
        {
			GetPutAppFocus(myAppProcess, true);
        }

		/// <summary>
		/// Returns TRUE if the passed process handle equals the current process handle; if PutmyAppFocus = true and they differ, the process is looked up by the handle
		/// </summary>
		/// <param name="myAppProcess">Process to be checked</param>
		/// <param name="PutmyAppFocus">true or false</param>
		/// <returns>Bool</returns>
        public bool GetPutAppFocus(System.Diagnostics.Process myAppProcess, bool PutmyAppFocus)
        {
            bool bRet = true;
            try
            {
                if (!IsEmpty(myAppProcess))
                {
					System.Diagnostics.Process ps = System.Diagnostics.Process.GetCurrentProcess();
					IntPtr psHandle = ps.Handle;
					IntPtr myHandle = myAppProcess.Handle;
					// Process handles, not ids, are compared, so this is true only for the same
					// Process object's handle.
					bRet = psHandle.Equals(myHandle);
					if(PutmyAppFocus && bRet == false)
					{
						System.Diagnostics.Process.GetProcessById((int)myHandle);
					}
                }
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "GetPutAppFocus");
            }
            return bRet;
        }

		/// <summary>
		/// Reads the specific value from the registry based on the key
		/// </summary>
		/// <param name="CompanyName">Company Name</param>
		/// <param name="AppName">AppName to be read</param>
		/// <param name="Category">Category to read</param>
		/// <param name="Name">Name to read</param>
		/// <returns></returns>
		public string ReadRegistryValuebyCategoryName (string CompanyName, string AppName, string Category, string Name)
		{
			string sRet = string.Empty;
			try
			{
				if (!IsEmpty(CompanyName) && !IsEmpty(AppName) && !IsEmpty(Category) && !IsEmpty(Name))
				{
					// The key is read from HKLM\Software\CompanyName\AppName\Category. A missing
					// key or value throws inside the try, and an empty string is returned.
					Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + CompanyName + "\\" + AppName + "\\" + Category);
					sRet = rk.GetValue(Name).ToString();
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "ReadRegistryValuebyCategoryName");
			}
			return sRet;
		}

        /// <summary>
        /// Read the Value of a key list from the registry
        /// </summary>
        /// <param name="CompanyName">Company Name</param>
        /// <param name="AppName">Application Name</param>
        /// <returns>Returns NameValueCategories containing Values stored in the Registry that belong to the CompanyName and AppName</returns>
        public NameValueCategories ReadRegistry(string CompanyName, string AppName)
        {
            NameValueCategories nvpRet = new NameValueCategories();
            try
            {
                // The layout read is Software\Company\App\Category holding values. A subkey named
                // after a value holds that value's properties.
                Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + CompanyName + "\\" + AppName);
                if (!IsEmpty(lKey))
                {
                    int kCount = lKey.SubKeyCount;
                    string[] kNames = lKey.GetSubKeyNames();
                    foreach (string kName in kNames)
                    {
                        Microsoft.Win32.RegistryKey cKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + CompanyName + "\\" + AppName + "\\" + kName);
                        if (!IsEmpty(cKey))
                        {
                            int cCount = cKey.ValueCount;
                            if (cCount > 0)
                            {
                                string[] cNames = cKey.GetValueNames();
                                foreach (string cName in cNames)
                                {
                                    NameValueCategory nvpCat = new NameValueCategory();
                                    nvpCat.Category = kName;
                                    nvpCat.Name = cName;
                                    nvpCat.Value = cKey.GetValue(cName);

                                    // The property subkey shares its name with the value just
                                    // read. Each of its subkeys is a property category holding
                                    // the properties' values.
                                    Microsoft.Win32.RegistryKey pKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + CompanyName + "\\" + AppName + "\\" + kName + "\\" + cName);
                                    if (!IsEmpty(pKey))
                                    {
                                        int pCount = pKey.SubKeyCount;
                                        if (pCount > 0)
                                        {
                                            string[] pNames = pKey.GetSubKeyNames();
                                            foreach (string pName in pNames)
                                            {
                                                Microsoft.Win32.RegistryKey vKey = pKey.OpenSubKey(pName);
                                                foreach (string vName in vKey.GetValueNames())
                                                {
                                                    NameValueCategoryBase pCat = new NameValueCategoryBase();
                                                    pCat.Category = pName;
                                                    pCat.Name = vName;
                                                    pCat.Value = vKey.GetValue(vName);
                                                    nvpCat.Properties.Add(pCat);
                                                }
                                            }
                                        }
                                    }
                                    // An entry is added per value even when it has no property
                                    // subkey.
                                    nvpRet.Add(nvpCat);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "ReadRegistry");
            }
            return nvpRet;
        }

        /// <summary>
        /// Deletes the Registry SubKey defined
        /// </summary>
        /// <param name="CompanyName">Company Name</param>
        /// <param name="AppName">SubKey to be Deleted</param>
        /// <returns>True or False</returns>
        public bool DeleteRegistry(string CompanyName, string AppName)
        {
            bool bRet = false;
            try
            {
                if (!IsEmpty(CompanyName) && !IsEmpty(AppName))
                {
                    Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + CompanyName, true);
                    if (!IsEmpty(myKey) && myKey.SubKeyCount > 0)
                    {
                        string[] keys = myKey.GetSubKeyNames();
                        for (int i = 0; i < keys.Length; i++)
                        {
                            if (IsDuplicate(keys[i], AppName))
                            {
                                myKey.DeleteSubKeyTree(AppName);
                            }
                        }
                        // True once the company key has subkeys, whether or not AppName was among
                        // them.
                        bRet = true;
                    }
                }
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "DeleteRegistry");
            }
            return bRet;
        }

        /// <summary>
		/// Writes the NameValueCategories to the Registry.  Method determines if the details should be written as CompanyName > AppName > NameValueCategories.  NameValueCategories are ESPECIALLY intended so that the registry should use the Category as the Folder path for the Name values.  Values are written as strings.
		/// </summary>
		/// <param name="CompanyName">CompanyName</param>
		/// <param name="AppName">AppName</param>
		/// <param name="nvc">NameValueCategories to to be written</param>
		public void WriteRegistry(string CompanyName, string AppName, NameValueCategories nvc)
		{
			try
			{
				if (!IsEmpty(CompanyName) && !IsEmpty(AppName) && !IsEmpty(nvc))
				{
					// Registry.SetValue creates any missing keys along this path. Writing under
					// HKEY_LOCAL_MACHINE usually needs administrator rights, or it throws and is
					// logged.
					string RegKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\" + CompanyName + "\\" + AppName + "\\";
					for (int i = 0;i<nvc.Count;i++)
					{
						NameValueCategory nvCat = nvc.GetItemByIndex(i);
						// Entries without a Category or Name are skipped silently.
						if (!IsEmpty(nvCat.Category) && !IsEmpty(nvCat.Name))
						{
							string CatKey = RegKey + nvCat.Category;
							// Every value is stored as REG_SZ, so non-string values are written in
							// their string form.
							Microsoft.Win32.Registry.SetValue(CatKey, nvCat.Name, nvCat.Value, Microsoft.Win32.RegistryValueKind.String); 
							if (nvCat.Properties.Count > 0)
							{
								for (int j = 0;j<nvCat.Properties.Count;j++)
								{
									NameValueCategoryBase nCat = (NameValueCategoryBase)nvCat.Properties[j];
									if (!IsEmpty(nCat.Category) && !IsEmpty(nCat.Name))
									{
										// The property path is App\Category\Name\PropertyCategory,
										// mirroring the layout ReadRegistry walks.
										string ElementKey = CatKey + "\\" + nvCat.Name + "\\" + nCat.Category;

										Microsoft.Win32.Registry.SetValue(ElementKey, nCat.Name, nCat.Value, Microsoft.Win32.RegistryValueKind.String); 
									}
								}
							}
						}
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "WriteRegistry");
			}
		}

		/// <summary>
		/// Writes the NameValuePairs to the Registry
		/// </summary>
		/// <param name="RegKey">Registry key to write the Name Value pairs</param>
		/// <param name="nvp">NameValuePairs to to be written</param>
		public void WriteRegistry(string RegKey, NameValuePairs nvp)
		{
			try
			{
				if (!IsEmpty(RegKey) && !IsEmpty(nvp))
				{
					for (int i = 0;i<nvp.Count;i++)
					{
						NameValuePair aItem = nvp.GetItem(i);
						// RegKey must be a full path with a root name, such as
						// "HKEY_CURRENT_USER\...", as Registry.SetValue requires.
						Microsoft.Win32.Registry.SetValue(RegKey, aItem.Name, aItem.Value, Microsoft.Win32.RegistryValueKind.String); 
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "WriteRegistry");
			}
		}

		/// <summary>
		/// Sorts the ArrayList as DateTime in Descending order
		/// </summary>
		/// <param name="cary">ArrayList to Sort in Descending order as DateTime</param>
		/// <returns>Returns ArrayList</returns>
		public System.Collections.ArrayList  SortAsDateTime (System.Collections.ArrayList cary)
		{
			System.Collections.ArrayList aRet = cary;
			try
			{
				System.Collections.ArrayList icoll = new System.Collections.ArrayList();
				if (aRet.Count > 0)
				{
					// Every element must be a string that DateTime.Parse accepts. A bad entry
					// throws, and the untouched input list is returned because aRet is replaced
					// only after sorting.
					foreach (string cDate in aRet)
					{
						bool inserted = false;
						DateTime dtCdate = DateTime.Parse(cDate);
						// Both ages are measured against a fresh DateTime.Now, so differences of a
						// few ticks between the two reads can reorder dates that are nearly equal.
						TimeSpan cmdTime = DateTime.Now.Subtract(dtCdate);
						for (int i=0;i<icoll.Count;i++)
						{
							string iCdate = icoll[i].ToString();
							DateTime dtIcdate = DateTime.Parse(iCdate);
							TimeSpan icmdTime = DateTime.Now.Subtract(dtIcdate);
							// This is an insertion sort on age: a date is placed before the first
							// entry that is newer than it. Ties keep their input order because the
							// test is strict.
							if (icmdTime < cmdTime)
							{
								inserted = true;
								icoll.Insert(i, cDate);
								break;
							}
						}
						if (inserted != true)
						{
							icoll.Add(cDate);
						}
					}
				}
				if (icoll.Count > 0)
				{
					aRet = new System.Collections.ArrayList();
					foreach (string sDate in icoll)
					{
						aRet.Add(sDate);
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "SortAsDateTime");
			}
			return aRet;
		}

		/// <summary>
		/// Appends AddThisLine to the Source, separated by LineSeparatorChar when the Source is not empty
		/// </summary>
		/// <param name="Source">String to be added for (using the defined LineSeparatorChar)</param>
		/// <param name="AddThisLine">String to added to the Source</param>
		/// <param name="LineSeparatorChar">Characeter to be used to split the string</param>
		/// <returns></returns>
		public string AddNextLine(string Source, string AddThisLine, string LineSeparatorChar)
		{
			// When the source is empty, no separator is added, so the first line stands alone.
			if (IsEmpty(Source))
			{
				Source += AddThisLine;
			}
			else
			{
				Source = Source + LineSeparatorChar + AddThisLine;
			}
			return Source;
		}

		/// <summary>
		/// Splits the passed string into a string array
		/// </summary>
		/// <param name="Source">Source String to be splite (data = "New York, Ohio")</param>
		/// <returns>string[] values (str[0] = "New York", str[1] = "Ohio")</returns>
		public string[] Split (string Source)
		{
			// The result is copied into a string[], so entries are never null here. Split only
			// adds strings.
			ArrayList sAry = Split(Source, m_splitcharacter, true);
			string[] sRet = new string[sAry.Count];
			for (int i = 0;i < sAry.Count;i++)
			{
				sRet[i] = sAry[i].ToString();
			}
			return sRet;
		}

		/// <summary>
		/// Splits the passed string into a string array
		/// </summary>
		/// <param name="Source">Source String to be splite (data = "New York, Ohio" sSplitChar = ", ")</param>
		/// <param name="SplitChar">Character(s) to Split the Source on (data = ", ")</param>
		/// <returns>string[] values (str[0] = "New York", str[1] = "Ohio")</returns>
		public ArrayList Split(string Source, string SplitChar)
		{
			return Split(Source, SplitChar, true);
		}

		/// <summary>
		/// Splits the passed string into a string array
		/// </summary>
		/// <param name="Source">Source to Split</param>
		/// <param name="SplitChar">Character(s) to Split the Source on</param>
		/// <param name="TrimEach">Boolean to indicate whether method should Trim the value prior to sending into Array</param>
		/// <returns>Returns ArrayList</returns>
		public System.Collections.ArrayList Split(string Source, string SplitChar, bool TrimEach)
		{
			System.Collections.ArrayList sRet = new System.Collections.ArrayList();
			try
			{
				// An empty SplitChar falls back to SplitCharacter, which is "," unless set.
				if (IsEmpty(SplitChar))
				{
					SplitChar = m_splitcharacter;
				}
				if (!IsEmpty(Source) && !IsEmpty(SplitChar) && ExistIn(Source, SplitChar))
				{
					int currentSubSPos = 0;
					// Each candidate separator is compared lower-cased, so "A" splits on "a".
					// After a match, i is set to one before the next piece, and the loop's i++
					// lands on the first character after the separator.
					for (int i = 0; i < Source.Length; i++)
					{
						if(Source.Length >= (i+SplitChar.Length))
						{
							string cChar = Source.Substring(i, SplitChar.Length);
							if(cChar.ToLower().CompareTo(SplitChar.ToLower()) == 0)
							{
								// A separator at the very start produces an empty first entry.
								// With "," the input ",a" gives "" and "a".
								string sValue = Source.Substring(currentSubSPos, (i-currentSubSPos));
								if(TrimEach)
								{
									sValue = sValue.Trim();
								}
								sRet.Add(sValue);
								currentSubSPos = i + SplitChar.Length;
								i = (currentSubSPos-1);
							}
						}
					}
					// The tail is added only when text follows the last separator. "a,b,"
					// gives "a" and "b" with no trailing empty entry, and "a,b" gives "a" and
					// "b".
					if (currentSubSPos > 0)
					{
						if (currentSubSPos < Source.Length)
						{
							if(TrimEach)
							{
								sRet.Add(Source.Substring(currentSubSPos).Trim());
							}
							else
							{
								sRet.Add(Source.Substring(currentSubSPos));
							}
						}
					}
				}
				else 
				{
					// Without a usable separator in the source, the whole source comes back as a
					// single entry, trimmed if TrimEach is true.
					if (!IsEmpty(Source))
					{
						if(TrimEach)
						{
							sRet.Add(Source.Trim());
						}
						else
						{
							sRet.Add(Source);
						}
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX);
			}
			return sRet;
		}

		/// <summary>
		/// Splits the Source into CharLength chars and returns as ArrayList
		/// </summary>
		/// <param name="Source">Source String to be Splitted</param>
		/// <param name="CharLength">Splitted Char Length</param>
		/// <returns>Returns as ArrayList</returns>
		public System.Collections.ArrayList Split(string Source, int CharLength)
		{
			System.Collections.ArrayList aRet = new System.Collections.ArrayList();
			try
			{
				// The source must be strictly longer than CharLength, or the list is empty.
				// "abcdefg" with 3 gives "abc", "def", "g", and the short remainder comes last.
				if(!IsEmpty(Source) && CharLength > 0 && Source.Length > CharLength)
				{
					for (int i = 0; i<Source.Length; i+=CharLength)
					{
						string sValue = string.Empty;
						if(Source.Substring(i).Length >= CharLength)
						{
							sValue = Source.Substring(i, CharLength);
							aRet.Add(sValue);
						}
						else
						{
							sValue = Source.Substring(i);
							aRet.Add(sValue);
							break;
						}
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX, "Split");
			}
			return aRet;
		}

		/// <summary>
		/// Much like equivilant of buildin VB Iff function.  Returns IIf(Evaluate, IfTrue, IfFalse)
		/// </summary>
		/// <param name="Evaluate">Evaluate to be performed</param>
		/// <param name="IfTrue">Return this value if TRUE</param>
		/// <param name="IfFalse">Return this value if FALSE</param>
		/// <returns>Value</returns>
		public object Iff(object Evaluate, object IfTrue, object IfFalse)
		{
			object returnObject = null;
			try
			{
				// Truth is decided by CBool, so its conversion rules apply to strings and numbers.
				if(this.CBool(Evaluate))
				{
					returnObject = IfTrue;
				}
				else
				{
					returnObject = IfFalse;
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX);
			}
			return returnObject;
		}

        /// <summary>
		/// Extracts the between two charaters *basic* - defult for ExtractTypes and ExtractIncludes are used
		/// </summary>
		/// <param name="Source">Source String to be extracted</param>
		/// <param name="BeginChar">Begin Character</param>
		/// <param name="EndChar">End Character to extract from</param>
		/// <returns></returns>
		public string Extract(string Source, string BeginChar, string EndChar)
		{
			// The defaults return the text between the markers, without the markers.
			return Extract(Source, BeginChar, EndChar, ExtractTypes.ReturnExtraction, ExtractIncludes.ExcludeBeginEndChar, "");
		}

		/// <summary>
		/// Extracts the between two charaters *defult for Include and no replacecchar is used
		/// </summary>
		/// <param name="Source">Source String to be extracted</param>
		/// <param name="BeginChar">Begin Character</param>
		/// <param name="EndChar">End Character to extract from</param>
		/// <param name="eType">How you would like it extracted and returned</param>
		/// <returns></returns>
		public string Extract(string Source, string BeginChar, string EndChar, ExtractTypes eType)
		{
			return Extract(Source, BeginChar, EndChar, eType, ExtractIncludes.ExcludeBeginEndChar, "");
		}

        /// <summary>
        /// Extracts the between two charaters *if empty BeginChar or EndChar then extraction starts at Begin of Source or Ends at the EndOf Source 
        /// </summary>
        /// <param name="Source">Source String to be extracted</param>
		/// <param name="BeginChar">Begin Character, If Empty - Extract Begins at the beginning of the Source value</param>
		/// <param name="EndChar">End Character, If Empty - Extract Ends at at End of the Source</param>
		/// <param name="fType">How you would like it extracted and returned</param>
		/// <param name="fiType">Include the Begin and End Characters in the extraction</param>
		/// <param name="ReplaceChar">What to replace the Begin Char to End Char with when ExtractType = ReplaceExtractionChars</param>
		/// <returns></returns>
		public string Extract(string Source, string BeginChar, string EndChar, ExtractTypes fType, ExtractIncludes fiType, string ReplaceChar)
		{
			// Source, BeginChar and EndChar are trimmed before the try block, so a null argument
			// throws to the caller instead of being logged through SetErrors.
			string xRet = Source.Trim();
			string CurBeginChar = BeginChar.ToLower().Trim();
			string CurEndChar = EndChar.ToLower().Trim();
			int CurBeginCharLy = 0;
			int CurEndCharLy = 0;

			try
			{
				if (!IsEmpty(xRet))
				{
                    CurEndCharLy = xRet.Length;
					if(!IsEmpty(CurBeginChar) && !IsEmpty(CurEndChar))
					{
						switch (fiType)
						{
							case ExtractIncludes.ExcludeBeginEndChar:
							{
								// Positions are found in a lower-cased copy and then used on the
								// original string; lower-casing keeps the length, so the indexes
								// line up and the match ignores case. For "a[bc]d" with "[" and
								// "]": begin = 1 + 1 = 2, the end search starts at 3 and finds 4,
								// and the extraction is Substring(2, 2) = "bc".
								CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar)+CurBeginChar.Length;
								CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar, CurBeginCharLy+CurBeginChar.Length);
								break;
							}
							case ExtractIncludes.IncludeBeginEndChar:
							{
								CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar);
								// The end marker's length is added so the extraction runs through
								// the end marker. For "a[bc]d" this gives begin 1 and end 4 + 1 =
								// 5, so the result is "[bc]".
								CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar, CurBeginCharLy+CurBeginChar.Length)+CurEndChar.Length;
								break;
							}
							case ExtractIncludes.IncludeBeginCharONLY:
							{
								CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar);
								CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar, CurBeginCharLy+CurBeginChar.Length);
								break;
							}
							case ExtractIncludes.IncludeEndCharONLY:
							{
								CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar)+CurBeginChar.Length;
								CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar, CurBeginCharLy+CurBeginChar.Length)+CurEndChar.Length;
								break;
							}
						}
					}
                    if(IsEmpty(CurBeginChar) && !IsEmpty(CurEndChar))
                    {
                        CurBeginCharLy = 0;
                        switch (fiType)
                        {
                            case ExtractIncludes.ExcludeBeginEndChar:
                                {
                                    CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar);
                                    break;
                                }
                            case ExtractIncludes.IncludeBeginEndChar:
                                {
                                    CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar) + CurEndChar.Length;
                                    break;
                                }
                            case ExtractIncludes.IncludeBeginCharONLY:
                                {
                                    CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar);
                                    break;
                                }
                            case ExtractIncludes.IncludeEndCharONLY:
                                {
                                    CurEndCharLy = xRet.ToLower().IndexOf(CurEndChar) + CurEndChar.Length;
                                    break;
                                }
                        }
                    }
                    if (!IsEmpty(CurBeginChar) && IsEmpty(CurEndChar))
                    {
                        CurEndCharLy = xRet.Length;
                        switch (fiType)
                        {
                            case ExtractIncludes.ExcludeBeginEndChar:
                                {
                                    CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar) + CurBeginChar.Length;
                                    break;
                                }
                            case ExtractIncludes.IncludeBeginEndChar:
                                {
                                    CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar);
                                    break;
                                }
                            case ExtractIncludes.IncludeBeginCharONLY:
                                {
                                    CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar);
                                    break;
                                }
                            case ExtractIncludes.IncludeEndCharONLY:
                                {
                                    CurBeginCharLy = xRet.ToLower().IndexOf(CurBeginChar) + CurBeginChar.Length;
                                    break;
                                }
                        }
                    }
					// This is the one gate before any Substring call: the begin index must be
					// found, and the end must lie after it. Otherwise nothing is cut, the trimmed
					// source is returned unchanged, and ErrorCode is set to -1.
					if(CurBeginCharLy > -1 && CurEndCharLy > 0 && CurEndCharLy > CurBeginCharLy)
					{
						string tempXRet = string.Empty;
						switch (fType)
						{
							case ExtractTypes.ReplaceExtractionChars:
							{
								tempXRet = xRet.Substring(CurBeginCharLy, CurEndCharLy-CurBeginCharLy);
								// String.Replace swaps every occurrence of the extracted text in
								// the whole string, not only the span just found.
								xRet = xRet.Replace(tempXRet, ReplaceChar);
								break;
							}
							case ExtractTypes.RemoveExtraction:
							{
								tempXRet = xRet.Substring(CurBeginCharLy, CurEndCharLy-CurBeginCharLy);
								string tempStart = xRet.Substring(0, CurBeginCharLy);
								// Only the located span is cut out. Text before and after it is
								// joined back, so other copies of the same text stay.
								string tempEnd = xRet.Substring(CurEndCharLy, xRet.Length-CurEndCharLy);
								xRet = tempStart+tempEnd;
								break;
							}
							case ExtractTypes.RemoveALLExtractions:
							{
								tempXRet = xRet.Substring(CurBeginCharLy, CurEndCharLy-CurBeginCharLy);
								// Removes every copy of the extracted text, so repeated blocks
								// with the same content all go in one call.
								xRet = xRet.Replace(tempXRet, "");
								break;
							}
							case ExtractTypes.ReturnExtraction:
							{
                                xRet = xRet.Substring(CurBeginCharLy, CurEndCharLy - CurBeginCharLy);
								break;
							}
						}
					}
					else
					{
						SetErrors("Invalid Processing of Extract Method");
						ErrorCode = -1;
					}
				}
				else
				{
					SetErrors("Souce cannot be EMPTY!");
					// ErrorCode 1 marks an empty source. The -1 above marks markers that could not
					// be placed.
					ErrorCode = 1;
				}
			}
			catch(System.Exception ex)
			{
                SetErrors(ex);
			}
			return xRet;
		}

		/// <summary>
		/// Extracts Replaced Values and stores into current GenericLib.ExtractReplaceResult
		/// </summary>
		/// <param name="Source">String value to Extract Replace</param>
		/// <param name="BeginChar">Begin Char to find</param>
		/// <param name="EndChar">End Char to find</param>
		/// <param name="ReplaceChar">Replace Char to replace Between Begin and End Chars as equal length string</param>
		public void ExtractReplaceForThreads(string Source, string BeginChar, string EndChar, string ReplaceChar)
		{
			// The result is kept in instance state, so concurrent calls on one instance overwrite
			// each other's ExtractReplaceResult.
			m_ExtractReplaceResult = ExtractReplace(Source, BeginChar, EndChar, ReplaceChar);
		}

        /// <summary>
        /// Extract Replace performed
        /// </summary>
		/// <param name="Source">String value to Extract Replace</param>
		/// <param name="BeginChar">Begin Char to find</param>
        /// <param name="EndChar">End Char to find or Empty to Spawn to the End of the Source</param>
		/// <param name="ReplaceChar">Replace Char to replace Between Begin and End Chars as equal length string</param>
        /// <returns>String as RequestedChar totalLength</returns>
        public string ExtractReplace(string Source, string BeginChar, string EndChar, string ReplaceChar)
        {
            string retStr = Source.Trim();
            try
            {
                if (!IsEmpty(retStr) && !IsEmpty(ReplaceChar))
                {
					if(!IsEmpty(BeginChar) || !IsEmpty(EndChar))
					{
						if (ReplaceChar.Length > 1) 
						{
							ReplaceChar = ReplaceChar.Substring(0, 1);
						}
						bool blank = IsEmpty(BeginChar);
						bool blankEnd = IsEmpty(EndChar);
						int first = 0;
						int last = retStr.Length - 1;
						do 
						{
							if (!blank) 
							{
								first = retStr.IndexOf(BeginChar);
							}
							if (!blankEnd)
							{ 
								last = retStr.IndexOf(EndChar);
							}
							// No begin marker left, an end marker not found (-1) or one before the
							// begin marker stops the loop. This is also how it ends once every pair
							// has been masked.
							if (first < 0 || last <= first) break;
							// The length is last - first + 1, so the span includes the first
							// character of EndChar (or runs to the end of the source when EndChar
							// is empty). ReplaceChar was cut to one character above, so
							// the result keeps the source length: "a[bc]d" with "[", "]" and "*"
							// gives "a****d".
							string ext = retStr.Substring(first, last - first + 1);
							// Replace masks every copy of that span text. The next pass then finds
							// the next begin marker, because the masked text no longer contains
							// it.
							retStr = retStr.Replace(ext, GetString(ReplaceChar, ext.Length));
						// A blank marker masks a single span, from the start or to the end.
						} while (!blank && !blankEnd);
					}
				}
            }
            catch (System.Exception gX)
            {
                SetErrors(gX, "ExtractReplace");
                // On any failure the caller gets the trimmed source, not a partially masked
                // string.
                retStr = Source.Trim();
            }
            return retStr;
        }

		/// <summary>
		/// Returns TRUE if the URL is valid, FALSE if it is not. A check is performed that the last "/" has a "."
		/// </summary>
		/// <param name="iURL">URL to be Validated</param>
		/// <returns>Returns TRUE if valid, FALSE if not</returns>
		public bool IsValidURI(Uri iURL)
		{
			bool bRet = false;
			try
			{
				string checkStr = "http://";
				string ss = iURL.ToString().Trim();
				if (!IsEmpty(ss))
				{
					// Substring(0, 7) needs at least seven characters. A shorter string throws and
					// false is returned.
					bRet = IsDuplicate(ss.Substring(0, checkStr.Length), checkStr);
					int dot = ss.LastIndexOf(".");
					int slash = ss.LastIndexOf("/");
					if (slash == ss.Length - 1)
					{
						ss = ss.Substring(0, ss.Length-1);
						slash = ss.LastIndexOf("/");
					}
					if (dot > slash && dot < ss.Length)
					{
						bRet = true;
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX);
			}
			return bRet;
		}

		/// <summary>
		/// Sets passed Object to Nothing and initiates the Garbage Collector
		/// </summary>
		/// <param name="mObject">Object to be set tO Nothing</param>
		public void MakeNothing(object mObject)
		{
			try
			{
				if (!IsEmpty(mObject))
				{
					mObject = null;
				}
			}
			catch
			{
			}
			// This forces a full garbage collection on every call, including calls from the HTML
			// encoders.
			System.GC.Collect();
		}

		/// <summary>
		/// Makes a String into a valid URI (e.q., URL) if needed (e.q. https:/// is ok). Default validation is to search for HTTP/ in the beginning of the string
		/// </summary>
		/// <param name="iURL">URI to be validated forhttp:///</param>
		/// <returns>Valid URI type (e.q. URL)</returns>
		public Uri MakeValidURI(string iURL)
		{
			Uri rURL = null;
			try
			{
				string checkStr = "http://";
				string ss = iURL.Trim();
				if (!IsEmpty(ss))
				{
					// An address that already starts with http:// or https:// (in any case) is kept.
					if (!ss.ToLower().StartsWith(checkStr) && !ss.ToLower().StartsWith("https://"))
					{
						if(ss.Substring(0,1) == "/")
						{
							ss = ss.Substring(1, ss.Length-1);
						}
						ss = checkStr + ss;
					}

					rURL = new Uri(ss);
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX);
			}
			return rURL;
		}

		/// <summary>
		/// Pads a String with " " characters for the length provided (defult is 1)
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <returns>Padded String</returns>
		public string PadString(string Source, string PadChar)
		{
			// One PadChar is added on each side, so "x" with "*" becomes "*x*".
			return Pad(Source, PadChar, 1, PadTypes.PadBoth, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads Right of a String with " " characters for the length provided (defult is 1)
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <returns>Padded String</returns>
		public string PadRight(string Source, string PadChar)
		{
			return Pad(Source, PadChar, 1, PadTypes.PadRight, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads Right of a String with " " characters for the HowMany length provided (defult is 1)
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <param name="HowMany">How Many characters to pad (defult is 1)</param>
		/// <returns>Padded String</returns>
		public string PadRight(string Source, string PadChar, int HowMany)
		{
			return Pad(Source, PadChar, HowMany, PadTypes.PadRight, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads Left of a String with " " characters for the length provided (defult is 1)
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <returns>Padded String</returns>
		public string PadLeft(string Source, string PadChar)
		{
			return Pad(Source, PadChar, 1, PadTypes.PadLeft, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads Left of a String with " " characters for the HowMany length provided (defult is 1)
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <param name="HowMany">How Many characters to pad (defult is 1)</param>
		/// <returns>Padded String</returns>
		public string PadLeft(string Source, string PadChar, int HowMany)
		{
			return Pad(Source, PadChar, HowMany, PadTypes.PadLeft, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads a String
		/// </summary>
		/// <param name="Source">Source String to be padded</param>
		/// <param name="PadChar">Padding Character</param>
		/// <param name="HowMany">How Many characters to pad (defult is 1)</param>
		/// <param name="pTypes">Padding Type</param>
		/// <returns>Padded String</returns>
		public string Pad(string Source, string PadChar, int HowMany, PadTypes pTypes)
		{
			return Pad(Source, PadChar, HowMany, pTypes, 0, PadReturnTypes.ReturnALL);
		}

		/// <summary>
		/// Pads a String padding method with returning chars
		/// </summary>
		/// <param name="Source">Source String To Pad</param>
		/// <param name="PadChar">Padding Character</param>
		/// <param name="HowMany">How Many characters to pad (defult is 1)</param>
		/// <param name="pType">Padding Types to use</param>
		/// <param name="ReturnLength">Padding Length (defult is 0 which returns ALL the string)</param>
		/// <param name="ppType">Return From Left, From Right or ALL the Source passed</param>
		/// <returns>Padded String</returns>
		public string Pad(string Source, string PadChar, int HowMany, PadTypes pType, int ReturnLength, PadReturnTypes ppType)
		{
			string pRet = Source;
			try
			{
				// An empty PadChar returns Source unchanged. HowMany of zero or less adds nothing.
				if (!IsEmpty(PadChar))
				{
					string pChr = string.Empty;
					for (int i = 0;i < HowMany;i++)
					{
						pChr += PadChar;
					}
					switch (pType)
					{
						case PadTypes.PadLeft:
						{
							pRet = pChr + Source;
							switch (ppType)
							{
								case PadReturnTypes.ReturnFromLeft:
								{
									// ReturnLength must not exceed the padded length, or Substring
									// throws and the unpadded Source is returned. A ReturnLength
									// of 0 gives an empty string.
									pRet = pRet.Substring(0, ReturnLength);
									break;
								}
								case PadReturnTypes.ReturnFromRight:
								{
									// ReturnFromRight keeps the last ReturnLength characters.
									// lenCs is the start, and sLenCs works out to ReturnLength.
									// Padding "7" left with three "0" and taking 3 from the right
									// gives "0007" and then "007".
									int lenCs = pRet.Length - ReturnLength;
									int sLenCs = pRet.Length - lenCs;
									pRet = pRet.Substring(lenCs, sLenCs);
									break;
								}
								default:
								{
									break;
								}
							}
							break;
						}
						case PadTypes.PadRight:
						{
							pRet = Source + pChr;
							switch (ppType)
							{
								case PadReturnTypes.ReturnFromLeft:
								{
									pRet = pRet.Substring(0, ReturnLength);
									break;
								}
								case PadReturnTypes.ReturnFromRight:
								{
									int lenCs = pRet.Length - ReturnLength;
									int sLenCs = pRet.Length - lenCs;
									pRet = pRet.Substring(lenCs, sLenCs);
									break;
								}
								default:
								{
									break;
								}
							}
							break;
						}
						case PadTypes.PadBoth:
						{
							pRet = pChr + Source + pChr;
							switch (ppType)
							{
								case PadReturnTypes.ReturnFromLeft:
								{
									pRet = pRet.Substring(0, ReturnLength);
									break;
								}
								case PadReturnTypes.ReturnFromRight:
								{
									int lenCs = pRet.Length - ReturnLength;
									int sLenCs = pRet.Length - lenCs;
									pRet = pRet.Substring(lenCs, sLenCs);
									break;
								}
								default:
								{
									break;
								}
							}
							break;
						}
					}
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return pRet;
		}

		/// <summary>
		/// Checks if the the last char in the string defined
		/// </summary>
		/// <param name="Source">Source String to be checked</param>
		/// <param name="aChar">Char to be checked for in Source and added if AddIfNotExist or removed if RemoveIfExist</param>
		/// <param name="aType">Add or Remove</param>
		/// <returns>New String</returns>
		public string LastChar(string Source, string aChar, LastCharTypes aType)
		{
			string aRet = Source;
			try
			{
				switch (aType)
				{
					case LastCharTypes.AddIfNotExist:
					{
						int eChar = Source.Length-aChar.Length;
						// The test is case-insensitive against the trimmed source, but eChar is
						// computed from the untrimmed length. Source must be at least as long as
						// aChar, or Substring throws and Source is returned unchanged.
						if (Source.Trim().ToLower().Substring(eChar, aChar.Length).CompareTo(aChar.ToLower()) != 0)
						{
							aRet += aChar;
						}
						break;
					}
					case LastCharTypes.RemoveIfExist:
					{
						int eChar = Source.Length-aChar.Length;
						if (Source.Trim().ToLower().Substring(eChar, aChar.Length).CompareTo(aChar.ToLower()) == 0)
						{
							// The result is the trimmed source with the ending removed. "path\"
							// with "\" gives "path".
							aRet = Source.Trim().Substring(0, eChar);
						}
						break;
					}
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return aRet;
		}

		/// <summary>
		/// Validates the number is within a range
		/// </summary>
		/// <param name="Source">Source number to be validated</param>
		/// <param name="Minimum">Lowest range the number can be</param>
		/// <param name="Maximum">Highest range the number can be</param>
		/// <returns>True if between Minimum and Maximum else False</returns>
		public bool IsNumberInRange(int Source, int Minimum, int Maximum)
		{
			// Both bounds are inclusive: 5 is in range for 5..10.
			return (Source  < Minimum || Source > Maximum)? false : true;
		}

		/// <summary>
		/// Validates the number is within a range
		/// </summary>
		/// <param name="Source">Source number to be validated</param>
		/// <param name="Minimum">String Lowest range the number can be</param>
		/// <param name="Maximum">String Highest range the number can be</param>
		/// <returns>True if between Minimum and Maximum else False</returns>
		public bool IsNumberInRange(string Source, int Minimum, int Maximum)
		{
			bool bRet = false;
			try
			{
				if (!IsEmpty(Source) && IsNumeric(Source))
				{
					// int.Parse can still throw on overflow. That is logged, and false is
					// returned.
					int iSource = int.Parse(Source);
					bRet = IsNumberInRange(iSource, Minimum, Maximum);
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return bRet;
		}

		/// <summary>
		/// Checks the value defined in sValidValues ArrayList exists in the Source string. If ValidValuesTypes is Duplicate the values must be EXACT; if ValidValuesTypes is Exist the value in the ArrayList must be in the source.
		/// </summary>
		/// <param name="Source">Source String to be checked</param>
		/// <param name="sValidValues">Valid Values to check as ArrayList</param>
		/// <param name="vType">ValidValuesTypes to perform on check</param>
		/// <returns>Valid value if found in Source else an Empty string</returns>
		public string ValidValues(string Source, ArrayList sValidValues, ValidValuesTypes vType)
		{
			string cRet = string.Empty;
			try
			{
				if (!IsEmpty(Source) && sValidValues.Count > 0)
				{
					bool valid = false;
					for(int i = 0; i<sValidValues.Count; i++)
					{
						switch(vType)
						{
							case ValidValuesTypes.Duplicate:
							{
								// The first matching entry wins and the loop stops. With no match
								// an empty string comes back.
								if (IsDuplicate(Source, sValidValues[i].ToString()))
								{
									cRet = sValidValues[i].ToString();
									valid = true;
								}
								break;
							}
							case ValidValuesTypes.ExistIn:
							{
								if (ExistIn(Source, sValidValues[i].ToString()))
								{
									cRet = sValidValues[i].ToString();
									valid = true;
								}
								break;
							}
						}
						if (valid)
						{
							break;
						}
					}
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return cRet;
		}

		/// <summary>
		/// Returns the number of time a char or sub-string exist in the Source not overlapping
		/// </summary>
		/// <param name="Source">Source to be checked</param>
		/// <param name="FindChar">Char or string to check in the Source</param>
		/// <returns>Number of time exist, else 0</returns>
		public int HowManyChars(string Source, string FindChar)
		{
			return HowManyChars(Source, FindChar, false);
		}
		/// <summary>
		/// Returns the number of time a char or sub-string exist in the Source with support for overlapping
		/// </summary>
		/// <param name="Source">Source to be checked</param>
		/// <param name="FindChar">Char or string to check in the Source</param>
		/// <param name="OverlapSearch">Setting to determine if outside string findings can overlap(test,21,test key)</param>
		/// <returns>Number of time exist, else 0</returns>
		public int HowManyChars(string Source, string FindChar, bool OverlapSearch)
		{
			int bRet = 0;
			try
			{
				int startLen = 0;
				while (startLen < Source.Length)
				{
					// The match ignores case. With overlap on, the search moves one character, so
					// "aaa" and "aa" count 2. Without it, the search skips the match length and
					// counts 1.
					startLen = Source.ToLower().IndexOf(FindChar.ToLower(), startLen);
					if (startLen > -1 && startLen < Source.Length)
					{
						bRet++;
						if (OverlapSearch)
						{
							startLen++;
						}
						else
						{
							startLen = startLen + FindChar.Length;
						}
					}
					else
					{
						break;
					}
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return bRet;
		}

		/// <summary>
		/// Returns the Value if the Value is within MinimumValue and MaximumValue, else Returns the DefaultValue
		/// </summary>
		/// <param name="SourceValue">Value to use as the Return Value</param>
		/// <param name="DefaultValue">Value to use as the Return Value if not a valid As. Column</param>
		/// <param name="MinimumValue">Minimum value required if used</param>
		/// <param name="MaximumValue">Maximum value required if used</param>
		/// <returns>Value passed if valid, else defined default value</returns>
		public int GetDefaultValue(int SourceValue, int DefaultValue, int MinimumValue, int MaximumValue)
		{
			int ret = DefaultValue;
			try
			{
				// Both bounds are inclusive.
				if (SourceValue >= MinimumValue && SourceValue <= MaximumValue)
				{
					ret = SourceValue;
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return ret;
		}

		/// <summary>
		/// Returns the Value if the Value is within MinimumValue and MaximumValue, else Returns the DefaultValue
		/// </summary>
		/// <param name="SourceValue">Value to use as the Return Value</param>
		/// <param name="DefaultValue">Value to use as the Return Value if less than 0</param>
		/// <returns>Value passed if valid, else defined default value</returns>
		public int GetDefaultValue(int SourceValue, int DefaultValue)
		{
			int ret = DefaultValue;
			try
			{
				// Zero counts as unset here: both 0 and negatives return DefaultValue.
				if (SourceValue > 0)
				{
					ret = SourceValue;
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return ret;
		}

		/// <summary>
		/// Returns the Source if the String is not empty, returns the DefaultValue
		/// </summary>
		/// <param name="SourceValue">Value to use as the Return Value</param>
		/// <param name="DefaultValue">Value to use as the Return Value if blank String</param>
		/// <returns>Value passed if valid, else defined default value</returns>
		public string GetDefaultValue(string SourceValue, string DefaultValue)
		{
			string ret = DefaultValue;
			try
			{
				if (!IsEmpty(SourceValue))
				{
					ret = SourceValue;
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return ret;
		}

		/// <summary>
		/// Returns the Source if the object is not empty, returns the DefaultValue
		/// </summary>
		/// <param name="SourceValue">Value to use as the Return Value</param>
		/// <param name="DefaultValue">Value to use as the Return Value if blank String</param>
		/// <returns>Value passed if valid, else defined default value</returns>
		public object GetDefaultValue(object SourceValue, object DefaultValue)
		{
			object ret = DefaultValue;
			try
			{
				if (!IsEmpty(SourceValue))
				{
					ret = SourceValue;
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return ret;
		}

        /// <summary>
        /// Filter chars of iValue based on the vType passed
        /// </summary>
        /// <param name="iValue">String Value to be filtered</param>
        /// <returns>Filtered String</returns>
        public string FilterChars(string iValue)
        {
            return FilterChars(iValue, ValidCharsType.Keyboard, "", "");
        }

		/// <summary>
		/// Replaces As WholeWords
		/// </summary>
		/// <param name="rValue">Source to be replaced</param>
		/// <param name="FindReplaceChars">Find and Replace as Name or Value</param>
		/// <param name="rType">Replacement Types</param>
		/// <returns>Replaced Source</returns>
		public string ReplaceChars(string rValue, NameValuePairs FindReplaceChars, ReplaceCharsTypes rType)
		{
			return ReplaceChars(rValue, FindReplaceChars, rType, false, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Replaces words in the Source
		/// </summary>
		/// <param name="rValue">Source to be replaced</param>
		/// <param name="FindReplaceChars">Find and Replace as Name or Value</param>
		/// <param name="rType">Replacement Types</param>
		/// <param name="InsertLeadingSpace">Indicates if a space should be inserted</param>
		/// <param name="sType">String Comparison type</param>
		/// <returns>Replaced String</returns>
		public string ReplaceChars(string rValue, NameValuePairs FindReplaceChars, ReplaceCharsTypes rType, bool InsertLeadingSpace, StringComparison sType)
		{
			string fRet = rValue;
			try
			{
				if (!IsEmpty(rValue))
				{
					for (int i = 0;i<FindReplaceChars.Count;i++)
					{
						// Pairs are applied in list order, each on the output of the one before,
						// so later pairs see earlier replacements.
						NameValuePair cItem = FindReplaceChars.GetItemValues(i);
						string aBegin = string.Empty;
						string aEnd = string.Empty;
						switch (rType)
						{
							case ReplaceCharsTypes.ReplaceAsWholeWords:
							{
								int start = -1;
								int niter = 0;
								int istart = 0;
								do
								{
									niter++;
									// The search starts at istart, which is moved past the
									// inserted value. A replacement that contains its own search
									// text (" " to "&nbsp;" does not, but "a" to "aa" would) is
									// therefore not matched again.
									start = fRet.IndexOf(cItem.Name, istart, sType);
									if (start <= -1) break;
									aBegin = fRet.Substring(0, start);
									aEnd = string.Empty;
									if(fRet.Length > (start+cItem.Name.Length))
									{
										aEnd = fRet.Substring(start+cItem.Name.Length);
									}
									if (InsertLeadingSpace)
									{
										fRet = aBegin + " " + cItem.Value.ToString() + aEnd;
										istart = aBegin.Length+cItem.Value.ToString().Length;
									}
									else
									{
										fRet  = aBegin + cItem.Value.ToString() + aEnd;
										istart = aBegin.Length+cItem.Value.ToString().Length;
									}
									// The niter cap limits each pair to 100 replacements.
									if (start < 0 || start >= fRet.Length) break;
								} while (niter < 100);
								break;
							}
							case ReplaceCharsTypes.ReplaceAsSingleChars:
							{
								for (int j = 0;j<cItem.Name.Length;j++)
								{
									string dvChar = cItem.Name.Substring(j, 1);
									// Presence is tested without regard to case, but
									// String.Replace is ordinal and case-sensitive. Only
									// characters matching Name's exact case are swapped.
									if (fRet.ToLower().IndexOf(dvChar.ToLower()) > -1)
									{
										fRet = fRet.Replace(dvChar, cItem.Value.ToString());
									}
								}
								break;
							}
						}
					}
				}
				else
				{
					SetErrors("Cannot filter an EMPTY passed value");
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return fRet;
		}

        /// <summary>
        /// Returns filtered string based on defined filters
        /// </summary>
        /// <param name="iValue">String to be filtered</param>
        /// <param name="vType">Filter Type</param>
        /// <param name="SpecialChars">A string of characters the user wants to Filter,search, replace, upper, lower etc.</param>
        /// <param name="ReplaceChar">Character to be use to Replace String if needed</param>
        /// <returns></returns>
        public string FilterChars(string iValue, ValidCharsType vType, string SpecialChars, string ReplaceChar)
        {
            string fRet = iValue;
            try
            {
                if (!IsEmpty(fRet))
                {
                    string testValue = "";
                    testValue = base.IsValidChars(fRet, vType, SpecialChars);
                    if (testValue == string.Empty)
                    {
                        for (int i = 0; i < iValue.Length; i++)
                        {
                            string xChar = iValue.Substring(i, 1);
                            if (IsEmpty(IsValidChars(xChar, vType, SpecialChars)))
                            {
                                // Replace swaps every occurrence of that character, so later
                                // repeats of it are already gone when the loop reaches them.
                                fRet = fRet.Replace(xChar, ReplaceChar);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SetErrors(ex);
            }
            return fRet;
        }

		/// <summary>
		/// Provides a random number using a Auto session generation method
		/// </summary>
		/// <returns>Current random number</returns>
		public int GetRandomNumber()
		{
			m_Seed = 100;
			// The upper bound is exclusive, so results fall in 1000..99999.
			return GetRandomNumber(m_Seed, 1000, 100000);
		}

		/// <summary>
		/// Provides a random number using the provided information passed for the instance of the 
		/// </summary>
		/// <param name="Seed">Session identification</param>
		/// <param name="Minimum">Minimun random number</param>
		/// <param name="Maximum">Maximum random number</param>
		/// <returns>Current random number</returns>
		public int GetRandomNumber(int Seed, int Minimum, int Maximum)
		{
			int iRet = 0;
			try
			{
				// The counter starts at -1, so the Random object is built only on the first call.
				// Seeds passed on later calls are ignored, and one instance gives one continuing
				// sequence.
				RandomNumberCount++;
				if (RandomNumberCount == 0)
				{
					// A seed below 1 falls back to 100, the same seed the no-argument overload
					// uses, so those sequences repeat from run to run.
					if (Seed < 1)
					{
						Seed = 100;
					}
					m_Seed = Seed;
					RandomNumber = new System.Random(Seed);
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
					// Random.Next treats Maximum as exclusive. With Minimum 5 and Maximum 3,
					// Maximum becomes 500 and the result falls in 5..499.
					Maximum = Minimum * 100;
				}
				iRet = RandomNumber.Next(Minimum, Maximum);
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return iRet;
		}

		/// <summary>
		/// Splits one string into two at the ParseCharacer
		/// </summary>
		/// <param name="sValue">String to be split</param>
		/// <param name="ParseCharacter">As CHAR to be split on</param>
		/// <returns>Array (0 = Split Left, 1 = Split Right -- if two char set are found returns (array(0) = left, array(1) = middle and array(2) = right)</returns>
		public string[] SplitOnce(String sValue, string ParseCharacter)
		{
			return SplitOnce(sValue, ParseCharacter, SplitOnceTypes.FromLeft);
		}

		/// <summary>
		/// Splits one string into two at the ParseCharacer
		/// </summary>
		/// <param name="sValue">String to be split</param>
		/// <param name="ParseCharacter">The ParseCharacter (2 chars split the string into three at the first and last of the chars
		/// <param name="sType">From what direction to Split</param>
		/// (e.g. <b>given</b> ("as = 3333333field = 555555 as"  "= ")  <b>result</b> ("as = 333333" & "field = 555555 as" <b>BUT</b> given ("as = 3333333field = 555555 as"  "16")  <b>result</b> ("as = 3333333" & " = 555555" & " as")
		/// </param>
		/// <returns>Array (0 = Split Left, 1 = Split Right -- if two char set are found returns (array(0) = left, array(1) = middle and array(2) = right)</returns>
		public string[] SplitOnce(String sValue, string ParseCharacter, SplitOnceTypes sType)
		{
			string[] retStr = new string[0];
			try
			{
				int pos = -1;
				switch (sType)
				{
					case SplitOnceTypes.FromLeft:
					{
						pos = sValue.IndexOf(ParseCharacter);
						break;
					}
					case SplitOnceTypes.FromRight:
					{
						// FromRight splits at the last occurrence. "a=b=c" with "=" gives "a=b"
						// and "c".
						pos = sValue.LastIndexOf(ParseCharacter);
						break;
					}
				}
				// pos must be above 0, so a separator at index 0, or one not found, returns an
				// empty array.
				if (pos > 0)
				{
					retStr = new string[2];
					// Only the left part is trimmed. "key=val" with "=" gives "key" and "val".
					retStr[0] = sValue.Substring(0,pos).Trim(); 
					// When the separator ends the string, the array still has two slots, and the
					// right slot stays null.
					if (pos < sValue.Length-ParseCharacter.Length)
					{
						retStr[1] = sValue.Substring(pos+ParseCharacter.Length); 
					}
				}
			}
			catch (System.Exception gX)
			{
                SetErrors(gX);
			}
			return retStr;		
		}	

		/// <summary>
		/// Exec's a program for the windows shell 
		/// </summary>
		/// <param name="ThisFileName">FilePath as String to be shelled</param>
		public void ExecCmd(string ThisFileName)
		{
			ExecCmd(ThisFileName, "", System.Diagnostics.ProcessWindowStyle.Normal, true);
		}

		/// <summary>
		/// Exec's a program for the windows shell - external application
		/// </summary>
		/// <param name="ThisFileName">FilePath as String to be shelled</param>
		/// <param name="args">Arguments to Pass</param>
		/// <param name="pwinstate">WindowsStyle</param>
		/// <param name="useShell">Boolean indicating if shell should be used</param>
		public void ExecCmd(string ThisFileName, string args, System.Diagnostics.ProcessWindowStyle pwinstate, bool useShell)
		{
			try
			{
				if (!IsEmpty(ThisFileName))
				{
					System.Diagnostics.ProcessStartInfo myProc = new System.Diagnostics.ProcessStartInfo();
					myProc.FileName = ThisFileName;
					// Arguments stay unset when args is empty.
					if (!IsEmpty(args))
					{
						myProc.Arguments = args;
					}
					myProc.WindowStyle = pwinstate;
					// With UseShellExecute false the file must be an executable. Documents and
					// URLs need the shell.
					myProc.UseShellExecute = useShell;
					System.Diagnostics.Process.Start(myProc);
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
		}

		/// <summary>
		/// Counts the number of times the passed characters exist in the provided value
		/// </summary>
		/// <param name="Source">Source value to search</param>
		/// <param name="SearchForValue">Value to find</param>
		/// <returns>The number of times the SearchForValue existed in the Source value</returns>
		public int Occurs(string Source, string SearchForValue)
		{
			int OccursResult = 0;
			// Trim runs outside the try, so a null argument throws to the caller.
			string SearchIn = Source.Trim();
			string ForValue = SearchForValue.Trim();
			try
			{
				if ((SearchIn.Trim() != "")&&(ForValue.Trim() != "")) 
				{
					int offset = -1;
					do
					{
						// The offset always moves one character, so overlapping matches are
						// counted: "aaaa" and "aa" gives 3. Both strings are trimmed first, and a
						// failure returns -1.
						offset = SearchIn.ToLower().IndexOf(ForValue.ToLower(), offset+1);
						if (offset > -1)
						{
							OccursResult++;
						}
					}
					while (offset > -1);
				}
			}
			catch (System.Exception gX)
			{
				OccursResult = -1;
				SetErrors(gX);
			}
			return OccursResult;
		}

		/// <summary>
		/// Returns the Char from the first char found in a string value
		/// </summary>
		/// <param name="cValue">String to evaluate the char from</param>
		/// <returns>The character if valid, else a space</returns>
		public char StringToChar(string cValue)
		{
			char xRet = (char)32;
			try
			{
				if (!IsEmpty(cValue))
				{
					string xChar = cValue.Substring(0, 1);
					// Only printable codes 32..126 are matched. Any other first character leaves
					// the default space.
					for (int i = 32; i<=126; i++)
					{
						if(xChar.CompareTo(CharToString(i)) == 0)
						{
							xRet = (char)i;
							break;
						}
					}
				}
				else
				{
					// An empty input returns (char)20, not the space used for characters that
					// don't match.
					xRet = (char)20;
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return xRet;
		}

		/// <summary>
		/// Returns the character from the value passed based on the ASC table Typical used
		/// </summary>
		/// <param name="cValue">Ascii value to get the actual character from</param>
		/// <returns>The character if valid, and empty if not</returns>
		public string CharToString(int cValue)
		{
			return CharToString(cValue, CharToStringTypes.Typical);
		}

		/// <summary>
		/// Returns the character from the value passed based on the ASC table
		/// </summary>
		/// <param name="cValue">Ascii value to get the actual character from</param>
		/// <param name="cType">Character Reserved range to query</param>
		/// <returns>The character if valid, and empty if not</returns>
		public string CharToString(int cValue, CharToStringTypes cType)
		{
			string cRet  = string.Empty;
            // These defaults cover Typical, which has no case of its own in the switch.
            int crBas = 32;
            int crCap = 126;
			try
			{
				switch (cType)
				{
					case CharToStringTypes.ALL:
					{
						crBas = 0;
						crCap = 255;
						break;
					}

					case CharToStringTypes.Extended:
					{
						crBas = 127;
						crCap = 255;
						break;
					}

					case CharToStringTypes.Reserved:
					{
						crBas = 0;
						crCap = 31;
						break;
					}

					case CharToStringTypes.TypicalExtended:
					{
						crBas = 32;
						crCap = 255;
						break;
					}

					case CharToStringTypes.TypicalReserved:
					{
						crBas = 0;
						crCap = 126;
						break;
					}
				}
				// Bounds are inclusive. Out of range returns an empty string and logs an error.
				if (cValue >= crBas && cValue <= crCap)
				{
					cRet = ((char)cValue).ToString();
				}
				else
				{
					SetErrors("Invalid Character Number passed for defined type");
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX);
			}
			return cRet;
		}

		/// <summary>
		/// Returns the number of Ascii value from the aStr character only view the "Keyboard" set
		/// </summary>
		/// <param name="aStr">String to be valdiated</param>
		/// <returns>ASCII value</returns>
		public int ASC(string aStr)
		{
			int iRet = -1;
            GenericLibBE.ValidCharsType vType = GenericLibBE.ValidCharsType.Keyboard;
			try
			{
				if (base.IsValidChars(aStr, vType))
				{
					int start = 0;
					int end = 255;
					// The character is found by scanning codes 0..255. A string that is longer
					// than one character, or that fails the Keyboard check, keeps -1.
					for (int i = start; i<=end; i++)
					{
						if (aStr.CompareTo(((char)i).ToString()) == 0)
						{
							iRet = i;
							break;
						}
					}
				}
			}
			catch
			{
			}
			return iRet;
		}

		/// <summary>
		/// Adds Padding space characters to the end of the provided sring
		/// </summary>
		/// <param name="Source">String to add spaces to</param>
		/// <param name="aNumber">The number of spaces (" ") to append</param>
		/// <returns>Source String with added spaces</returns>
		public string AddSpaces(string Source, int aNumber)
		{
			string bRet = Source;
			string space = " ";
			// A zero or negative count returns Source unchanged.
			for (int i = 0; i<aNumber; i++)
			{
				bRet = bRet + space;
			}
			return bRet;
		}

		/// <summary>
		/// Returns a random character string using the defult ascii values 32 and 96
		/// </summary>
		/// <param name="length">desired length of the random character string</param>
		/// <returns>Random character string</returns>
		public string GetRandomCharacters(int length)
		{
			return GetRandomCharacters(32, 96, length);
		}

		/// <summary>
		/// Returns a random sting of any characters plus extended using the ascii values as the upper and lower limit
		/// </summary>
		/// <param name="min">upper integer for random character request</param>
		/// <param name="max">lower integer for random character request</param>
		/// <param name="length">string length</param>
		/// <returns>random string</returns>
		public string GetRandomCharacters(int min, int max, int length)
		{
			string result = string.Empty;
			try
			{
				// Both limits are exclusive here: min must be at least 32 and max at most 254.
				// Otherwise an empty string comes back.
				if(min < max && min > 31 && max < 255)
				{
					System.Random rRec = new Random();
					
					// The loop is do-while, so a length of zero or less still yields one
					// character.
					do
					{
						// Next excludes max, so the default 32/96 range gives characters 32
						// through 95.
						int v = rRec.Next(min, max);
						result += (char)v;
					}
					while(result.Length < length);
				}
			}
			catch(Exception gX)
			{
				SetErrors(gX, "GetRandomCharacters");
			}
			return result;
		}

        /// <summary>
        /// Returns the command line arguments of the local EXE, without the EXE itself
        /// </summary>
        /// <returns></returns>
        public ArrayList GetCommandLine()
        {
            ArrayList aRet = new ArrayList();
            string[] args;
            // Arguments come already split on spaces, with quotes removed.
            args = Environment.GetCommandLineArgs();
            int count = -1;
            foreach (string aItem in args)
            {
                count++;
                // Index 0 of GetCommandLineArgs is the program itself, so it is skipped.
                if (count > 0)
                {
                    aRet.Add(aItem);
                }
            }
            return aRet;
        }


		#region Extract HTML
		/// <summary>
		/// Searches the SourceHTMLText for the tag and its closing tag.
		/// </summary>
		/// <param name="SourceHTMLText">Source HTML text</param>
		/// <param name="TagName">Tag to extract <b>e.g.</b> form or field</param>
		/// <param name="AttribName">Attribute to extract <b>e.g.</b> action or value</param>
		/// <param name="AttribValue">Extra Optional Search Parameter that may exist with-in the HTML Node in addition to the TagName and AttribName passed <b>e.g.</b> if extracting Field, and Form, the Value attribute (AttribName) may not be unique</param>
		/// <param name="hType">Extraction Type to accomplish (e.g. XML returned)</param>
		/// <returns>String</returns>
		public string ExtractHTML(string SourceHTMLText, string TagName, string AttribName, string AttribValue, ExtractHTMLTypes hType)
		{
			string result = string.Empty;
			try
			{
				bool error = false;
				string sTagName = TagName.Trim();
				string sourceHTML = SourceHTMLText.Trim();
				if(!IsEmpty(sTagName) && !IsEmpty(sourceHTML))
				{
					bool attribNameExists = false;
					bool attribValueExists = false;
					string closingTagName = string.Empty;

					// A bare name such as "form" gets "<form" and "</form". A name given with "<"
					// keeps it and builds the closing tag from the rest.
					if(sTagName.Substring(0,1) != "<")
					{
						closingTagName = "</" + sTagName;
						sTagName = "<" + sTagName;
					}
					else
					{
						closingTagName = "</" + sTagName.Substring(1);
					}

					if(ExistIn(sourceHTML, sTagName) && ExistIn(sourceHTML, closingTagName))
					{
						string sAttribName = AttribName.Trim();
						if (!IsEmpty(sAttribName))
						{
							// The attribute must appear somewhere in the source, not necessarily
							// inside the tag.
							error = (!ExistIn(sourceHTML, sAttribName));
							attribNameExists = !error;
						}

						if (!error)
						{
							string sAttribValue = AttribValue.Trim();
							if (!IsEmpty(sAttribValue))
							{
								error = (!ExistIn(sourceHTML, sAttribValue));
								attribValueExists = !error;
							}
						}

						if (!error)
						{
							ArrayList offsetStart = new ArrayList();
							int offset = 0;
							int beginOffset = -1;
							int endOffset = -1;
							do
							{
								if((endOffset+1) >= sourceHTML.Length) break;
								beginOffset = sourceHTML.IndexOf(sTagName, endOffset+1, StringComparison.OrdinalIgnoreCase);
								if (beginOffset <= -1) break;

								offset = beginOffset;
								offsetStart.Add(offset);
								if ((beginOffset+1) < sourceHTML.Length)
								{
									endOffset = sourceHTML.IndexOf(closingTagName, beginOffset+1, StringComparison.OrdinalIgnoreCase);
									if (endOffset <= -1)
									{
										break;
									}
									else
									{
										offsetStart.Remove(beginOffset);
									}
								}
								if(offsetStart.Count <= 0 || beginOffset <= -1)
								{
									break;
								}
							}
							while (endOffset > -1);

						}
					}
					else
					{
						error = true;
					}
				}
			}
			catch (System.Exception gX)
			{
				SetErrors(gX, "ExractHTML");
			}
			return result;
		}


		#endregion

		#endregion
	}
}
