using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace obmeNo
{
	/// <summary>
	/// A generic library. This is a base class of generic methods that cannot be associated to a specific class or module. 
	/// </summary>
	public class GenericLibBE : ErrorsLib
	{
		/// <summary>
		/// Initializes the base class (this) with "GenericLibBE" as the ClassName 
		/// </summary>
		public GenericLibBE()
		{
			// Error reports raised through SetErrors are labelled with this class name.
			CallingClassName = "GenericLibBE";
		}

		#region Methods
		//20120519
		/// <summary>
		/// Checks to see if the Url is valid.
		/// </summary>
		/// <param name="URL">Url</param>
		/// <returns>True if valid. False if not.</returns>
		public bool IsValidURL(string URL)
		{
			// Stays false when the input is empty, has no scheme separator after the first
			// character, or when any step throws.
			bool isValid = false;
			
			try
			{
				// IndexOf must be greater than zero, so "://" at the very start (no scheme) fails
				// the check just as a missing separator does.
				if(!IsEmpty(URL) && URL.IndexOf("://") > 0)
				{
					int PostAt = URL.IndexOf("?");

					if (PostAt > 0)
					{
						URL = URL.Substring(0, PostAt);
					}
					// RelativeOrAbsolute lets a string pass even when it does not parse as an
					// absolute address, as long as it is a well-formed relative one.
					isValid = Uri.IsWellFormedUriString(URL, UriKind.RelativeOrAbsolute);
				}

			}
			catch (Exception e)
			{
				SetErrors(e,"IsValidURL");
			}

			return isValid;
		}

		//20120524
		/// <summary>
		/// Returns the attributes requested from a Source of HTML tags
		/// </summary>
		/// <param name="Source">The HTML Source that contains the attribute</param>
		/// <param name="tagname">What HTML attribute to return</param>
		/// <returns>The value of the attribute</returns>
		public string GetHTMLAttribute(string Source, string tagname)
		{
			// Returns an empty string when the source is empty, the name is not found, fewer than
			// two double quotes follow it, or an exception is logged.
			string retVal = string.Empty;

			try
			{
				if(!IsEmpty(Source))
				{
					// Source and tagname are both lowered, so the name matches in any case. When
					// IndexOf returns -1 begin becomes tagname.Length - 1.
					int begin = Source.ToLower().IndexOf(tagname.ToLower()) + tagname.Length;

					// A name that is empty or not found never enters the scan.
					if (begin > 0 && begin >= tagname.Length)
					{
						int quoteCount = 0;
						int startAt = 0;
						int endAt = 0;

						// The value is the text between the first two double quotes after the
						// name; single quotes and unquoted values are not recognised. For
						// name="abc" with tagname "name" the result is abc.
						for (int a = begin; a < Source.Length; a++)
						{
							string character = Source.Substring(a, 1);
							// IsDuplicate trims both sides and treats two empty strings as equal,
							// so this only matches an actual '"' character.
							if (IsDuplicate(character, "\""))
							{
								quoteCount++;

								if (quoteCount == 1)
								{startAt = a+1;}
								else if (quoteCount == 2)
								{
									endAt = a;
									retVal = Source.Substring(startAt, (endAt - startAt));
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "GetHTMLAttribute");
			}


			return retVal;
		}

		/// <summary>
		/// This runs a check to see what percentage of the Source's characters match the compared string, position by position from left-to-right
		/// </summary>
		/// <param name="Source">The source to compare to</param>
		/// <param name="ComparedStr">The string you wish to compare</param>
		/// <returns>The percentage of the Source's characters that match. Zero if the compared string is longer than the Source.</returns>
		public int RankMatchByPercent(string Source, string ComparedStr)
		{
			// Returns 0 when either string is empty, when ComparedStr is longer than Source, or
			// when an exception is logged.
			int retVal = 0;
			int RankCount = 0;
			bool inValid = false;

			try
			{
				if (!IsEmpty(Source) && !IsEmpty(ComparedStr))
				{
					retVal = 0;
					int i = 0;

					//Base it off the Source
					if (Source.Length >= ComparedStr.Length)
					{i = ComparedStr.Length;}
					else if (ComparedStr.Length > Source.Length)
					{inValid = true;}

					if (!inValid)
					{
						for (int a = 0; a < i; a++)
						{
							string srcStr = Source.Substring(a, 1);
							string compStr = ComparedStr.Substring(a, 1);

							// Each single-character comparison is case-insensitive, and whitespace
							// trims to empty on both sides, so any two whitespace characters count
							// as a match.
							if (IsDuplicate(srcStr, compStr))
							{RankCount++;}
						}

						// The divisor is the Source length, not the compared length, so a shorter
						// ComparedStr can never reach 100. "ABCD" against "AB" gives 2*100/4 = 50.
						// Integer division truncates, so 2 of 3 gives 66.
						int PercentageOfMatch = (RankCount * 100) / Source.Length;

						retVal = PercentageOfMatch;
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "RankMatch");
			}
			
			return retVal;
		}

		/// <summary>
		/// This runs a check to see how many characters match from the beginning of the strings from left-to-right
		/// </summary>
		/// <param name="Source">The source to compare to</param>
		/// <param name="ComparedStr">The string you wish to compare</param>
		/// <returns>The number of matching characters from Left-to-Right of the strings</returns>
		/// <remarks><para>Below are some examples of how this works.</para>
		/// <para><b>"ABC" and "ABD" </b></para>
		/// <para>These strings have 2 character matches from Left-to-Right. "A" and "B"</para>  
		/// <para><b>"FOUR TEN" and "FOUR BEES"</b></para>
		/// <para>These strings have 5 character matches from Left-to-Right. "F" "O" "U" "R" and " "</para>  
		/// <para><b>"Mississippi" and "Mishnumasburg"</b></para>
		/// <para>These strings have 3 character matches from Left-to-Right. "M" "i" and "s"</para>  
		/// <para><b>"Orange" and "Table"</b></para>
		/// <para>These strings have 0 character matches from Left-to-Right.</para>  
		/// </remarks>
		public int RankMatch(string Source, string ComparedStr)
		{
			return RankMatch(Source,ComparedStr,true);
		}

		/// <summary>
		/// This runs a check to see how many characters match from the beginning of the strings from left-to-right
		/// </summary>
		/// <param name="Source">The source to compare to</param>
		/// <param name="ComparedStr">The string you wish to compare</param>
		/// <param name="StopAtFirstMismatch">True to stop at the first character mismatch and return the number of good consecutive matches.
		/// False to run the entire comparison regardless how many matches it gets.</param>
		/// <returns>The number of matching characters from Left-to-Right of the strings</returns>
		/// <remarks><para>Below are some examples of how this works.</para>
		/// <para><b>"ABC" and "ABD", StopAtFirstMismatch = false</b></para>
		/// <para>These strings have 2 character matches from Left-to-Right. "A" and "B"</para>  
		/// <para><b>"ABC" and "ABD", StopAtFirstMismatch = true</b></para>
		/// <para>These strings have 2 character matches from Left-to-Right. Stopped at the "C" and "D"</para>  
		/// <para><b>"FOUR TEN" and "FOUR BEES", StopAtFirstMismatch = true</b></para>
		/// <para>These strings have 5 character matches from Left-to-Right. "F" "O" "U" "R" and " "</para>  
		/// <para><b>"Mississippi" and "Mishnumasburg", StopAtFirstMismatch = false</b></para>
		/// <para>These strings have 3 character matches from Left-to-Right. "M" "i" and "s"</para>  
		/// <para><b>"Orange" and "Table", StopAtFirstMismatch = false</b></para>
		/// <para>These strings have 0 character matches from Left-to-Right.</para>  
		/// </remarks>
		public int RankMatch(string Source, string ComparedStr, bool StopAtFirstMismatch)
		{
			// -1 means at least one input was empty; 0 means both had text and the first
			// characters differed.
			int retVal = -1;

			try
			{
				if (!IsEmpty(Source) && !IsEmpty(ComparedStr))
				{
					retVal = 0;
					int i = 0;

					//Base it off the Source
					if (Source.Length >= ComparedStr.Length)
					{i = ComparedStr.Length;}					
					else if (ComparedStr.Length >= Source.Length)
					{i = Source.Length;}

					// Characters are compared case-insensitively through IsDuplicate, so "abc" and
					// "ABD" score 2.
					for (int a = 0; a < i; a++)
					{
						string srcStr = Source.Substring(a,1);
						string compStr = ComparedStr.Substring(a,1);

						if (IsDuplicate(srcStr, compStr))
						{retVal++;}
						else if (StopAtFirstMismatch)
						{break;}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "RankMatch");
			}
			
			return retVal;
		}


		/// <summary>
		/// Determines if the variable is numeric
		/// </summary>
		/// <param name="iValue">String of numeric chars</param>
		/// <returns>True if numeric, False if not</returns>
		public bool IsNumeric(object iValue)
		{
			// Only the digits 0-9 pass, so a sign, decimal point or spaces make a value
			// non-numeric. A null iValue throws here, since ToString is called before any check.
			return IsValidChars(iValue.ToString(),ValidCharsType.Numbers);
		}

		/// <summary>
		/// Converts the Object into a boolean
		/// </summary>
		/// <param name="cValue">The value to convert to boolean</param>
		/// <returns>A valid boolean</returns>
		public bool CBool(object cValue)
		{
			return CBool(cValue, true);
		}

		/// <summary>
		/// Converts the Object into a boolean
		/// </summary>
		/// <param name="cValue">The value to convert to boolean</param>
		/// <param name="IfLengthThenTrue">IF TRUE: Anything with a length, not null, not false, and not empty, will be converted to TRUE, even if it wasn't a boolean true. IF FALSE: If length, not null, not false and not empty</param>
		/// <returns>A valid boolean</returns>
		public bool CBool(object cValue, bool IfLengthThenTrue)
		{
			// Any exception, including a null cValue or a number too large for int, yields false.
			bool retVal = false;

			try
			{
				//First check to see if the cValue is empty
				if(cValue.GetType()!= null && !IsEmpty(cValue))
				{
					//See if the string value of the cValue is empty
					if(!IsEmpty(cValue.ToString()))
					{
						//Check to see if the cValue represents a boolean
						retVal = (cValue.ToString().ToLower().IndexOf("true") > -1);

						//If it isn't, then still return true if it has a length that isn't False
						if (IfLengthThenTrue)
						{
							// With IfLengthThenTrue, any non-blank text that does not contain
							// "false" becomes true, so "no" and "0" are true at this point. "0" is
							// true because the length test wins before the numeric check runs.
							if (!retVal && cValue.ToString().ToLower().IndexOf("false") <= -1)
							{retVal = (cValue.ToString().Trim().Length > 0);}
						}
					}
					
					//now that we know it isn't empty, check if it's not zero 
					if(!retVal && IsNumeric(cValue))
					{retVal = int.Parse(cValue.ToString()) > 0;}
				}
			}
			catch
			{retVal = false;}

			return retVal;
		}

		/// <summary>
		/// Determines if a value exists inside the Source string
		/// </summary>
		/// <param name="Source">The string to check if the search criteria exists inside it</param>
		/// <param name="SearchFor">The vlaue to search for inside the Source</param>
		/// <param name="eType">What search method to use when searching for the string inside Source</param>
		/// <returns>True if it exists, False if it doesn't</returns>
		public bool ExistIn(string Source, string SearchFor, GenericLibBE.ExistInTypes eType)
		{
			// An empty Source is always false, whatever SearchFor holds. A null SearchFor throws
			// inside the switch and is caught as false.
			bool retVal = false;

			try
			{
				if (!IsEmpty(Source))
				{
					switch(eType)
					{
						case GenericLibBE.ExistInTypes.SearchAsCharacters:
							string srchChar = string.Empty;

							// True as soon as any single character of SearchFor occurs anywhere in
							// Source, ignoring case. "xyz" found in "zebra" returns true because
							// of the 'z'.
							for (int a = 0; a < SearchFor.Length; a++)
							{
								srchChar = SearchFor.Substring(a,1);
								if (Source.ToLower().IndexOf(srchChar.ToLower()) > -1)
								{retVal = true;}

								if (retVal)
								{break;}
							}
							break;
						case GenericLibBE.ExistInTypes.SearchAsWholeWord:
							// This is a plain substring test, not a word-boundary test: "cat" is
							// found in "concatenate".
							if (Source.ToLower().IndexOf(SearchFor.ToLower()) > -1)
							{retVal = true;}
							break;
						case GenericLibBE.ExistInTypes.SearchAsCharactersCaseSensitive:
							string srchCharS = string.Empty;

							for (int c = 0; c < SearchFor.Length; c++)
							{
								srchCharS = SearchFor.Substring(c,1);
								if (Source.IndexOf(srchCharS, StringComparison.Ordinal) > -1)
								{retVal = true;}

								if (retVal)
								{break;}
							}
							break;
						case GenericLibBE.ExistInTypes.SearchAsWholeWordCaseSensitive:
							if (Source.IndexOf(SearchFor, StringComparison.Ordinal) > -1)
							{retVal = true;}
							break;
						case GenericLibBE.ExistInTypes.SearchForIdentical:
							// The strings are compared trimmed and ignoring case, so "ABC " is
							// identical to "abc".
							if (IsDuplicate(Source, SearchFor))
							{retVal = true;}
							break;
					}
				}
			}
			catch
			{retVal = false;}

			return retVal;
		}

		/// <summary>
		/// Just checks to see if a searchfor value exists inside a source, based on the whole word found inside the source
		/// </summary>
		/// <param name="Source">The source to check within</param>
		/// <param name="SearchFor">The value to search for</param>
		/// <returns></returns>
		public bool ExistIn(string Source, string SearchFor)
		{
			// False when either string is empty; otherwise a case-insensitive substring test.
			bool retVal = false;

			try
			{
				if (!IsEmpty(Source))
				{
					if (!IsEmpty(SearchFor))
					{
						if (Source.ToLower().IndexOf(SearchFor.ToLower()) > -1)
						{retVal = true;}
					}
				}
			}
			catch
			{retVal = false;}

			return retVal;
		}

		/// <summary>
		/// Determines if a value exists in an array
		/// </summary>
		/// <param name="Source">A valid array of strings</param>
		/// <param name="SearchFor">The string to search for</param>
		/// <returns>True if it exists inside the array, False if it doesn't</returns>
		public bool ExistIn(string[] Source, string SearchFor)
		{
			int retVal = ExistInArray(Source, SearchFor);
			return (retVal > -1);
		}

		//20120519
		/// <summary>
		/// Overloaded Method
		/// </summary>
		public int ExistInArray(string[] Source, string SearchFor)
		{
			int retVal = -1;

			try
			{
				// Returns the first element that contains SearchFor as a case-insensitive
				// substring, not the first exact match. A null array is logged and -1 is returned.
				for (int a = 0; a <= Source.GetUpperBound(0); a++)
				{
					if (ExistIn(Source[a], SearchFor))
					{
						retVal = a;
						break;
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e);
			}

			return retVal;
		}

		/// <summary>
		/// Intended to check to see if a string exists inside of an array, based on the search type
		/// </summary>
		/// <param name="Source">The ArrayList to search in</param>
		/// <param name="SearchFor">The string to search for</param>
		/// <param name="eType">The search method to use</param>
		/// <returns>True if it was found, false if it wasn't</returns>
		public bool ExistInArray(ArrayList Source, string SearchFor, GenericLibBE.ExistInTypes eType)
		{
			bool retVal = false;

			try
			{
				// Each element is cast to string, so a non-string element throws; the error is
				// logged and the last result, normally false, is returned.
				foreach (string val in Source)
				{
					retVal = ExistIn(val, SearchFor, eType);

					if (retVal)
					{break;}
				}
			}
			catch (Exception e)
			{
				SetErrors(e,"ExistInArray");
			}

			return retVal;
		}

		/// <summary>
		/// Intended to check to see if a string exists inside of an array, based on the search type
		/// </summary>
		/// <param name="Source">The ArrayList to search in</param>
		/// <param name="SearchFor">The string to search for</param>
		/// <param name="eType">The search method to use</param>
		/// <returns>The index of the Array item that matched, -1 if no matches were found.</returns>
		public int ExistInArrayGetIndex(ArrayList Source, string SearchFor, GenericLibBE.ExistInTypes eType)
		{
			int retVal = -1;

			try
			{
				for (int index = 0; index < Source.Count; index++)
				{
					// ToString lets non-string elements be tested, but a null element throws and
					// the search ends with -1.
					string val = Source[index].ToString();

					if (ExistIn(val, SearchFor, eType))
					{
						retVal = index;
						break;
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e,"ExistInArray");
			}

			return retVal;
		}

		//20070226
		/// <summary>
		/// Loops through an ArrayList and returns any matches found (using SearchAsWholeWord too)
		/// Returns false if no matches found
		/// </summary>
		/// <param name="Source">The Source you are checking for any of the items inside the array</param>
		/// <param name="sa">Arraylist</param>
		/// <returns></returns>
		public bool ArrayInSource(string Source, ArrayList sa)
		{
			bool retVal = false;

			try
			{
				// True when Source contains any list item as a case-insensitive substring. An
				// empty item makes IndexOf return 0, so it matches any non-empty Source.
				foreach (string str in sa)
				{
					retVal = ExistIn(Source, str, ExistInTypes.SearchAsWholeWord);
					if (retVal)
					{break;}
				}
			}
			catch (Exception e)
			{SetErrors(e,"ArrayInSource");}

			return retVal;
		}

		/// <summary>
		/// Determines if the Source item and the Compared item are duplicates
		/// </summary>
		/// <param name="Source">The Source Item to compare to</param>
		/// <param name="Compare">The item to compare to the source</param>
		/// <returns>True if they are the same, false if they aren't</returns>
		public bool IsDuplicate(string Source, string Compare)
		{
			return IsDuplicate(Source, Compare, IsDuplicateTypes.CaseInSensitive);
		}

		/// <summary>
		/// Determines if the Source item and the Compared item are duplicates
		/// </summary>
		/// <param name="Source">The Source Item to compare to</param>
		/// <param name="Compare">The item to compare to the source</param>
		/// <param name="dType">Are the strings Case Sensitive or not</param>
		/// <returns>True if they are the same, false if they aren't</returns>
		public bool IsDuplicate(string Source, string Compare, IsDuplicateTypes dType)
		{
			return IsDuplicate(Source, Compare, dType, true);
		}

		/// <summary>
		/// Determines if the Source item and the Compared item are duplicates
		/// </summary>
		/// <param name="Source">The Source Item to compare to</param>
		/// <param name="Compare">The item to compare to the source</param>
		/// <param name="dType">Are the strings Case Sensitive or not</param>
		/// <param name="TrimStringsFirst">true if you wish the strings to be trimmed on each end prior to the comparison</param>
		/// <returns>True if they are the same, false if they aren't</returns>
		public bool IsDuplicate(string Source, string Compare, IsDuplicateTypes dType, bool TrimStringsFirst)
		{
			bool retVal = false;

			try
			{
				// Two empty or null strings count as duplicates; one empty and one non-empty never
				// do.
				if (!IsEmpty(Source))
				{
					if (!IsEmpty(Compare))
					{
						switch(dType)
						{
							case GenericLibBE.IsDuplicateTypes.CaseInSensitive:
								//Do Case InSensitive Matching
								if (TrimStringsFirst)
								{retVal = (Source.Trim().ToLower().CompareTo(Compare.Trim().ToLower()) == 0);}
								else
								{retVal = (Source.ToLower().CompareTo(Compare.ToLower()) == 0);}
								break;
							case GenericLibBE.IsDuplicateTypes.CaseSensitve:
								//Do Case Sensitive Matching
								if (TrimStringsFirst)
								{retVal = (Source.Trim().CompareTo(Compare.Trim())==0);}
								else
								{retVal = (Source.CompareTo(Compare)==0);}
								break;
						}
					}
				}

				// Runs after the switch, so two empty inputs are true whatever dType is.
				if (IsEmpty(Source) && IsEmpty(Compare))
				{retVal = true;}
			}
			catch
			{retVal = false;}

			return retVal;
		}

		//20120514
		/// <summary>
		/// Determines if an object is empty
		/// </summary>
		/// <param name="iValue">The object to test</param>
		/// <returns>False if not empty, True if empty</returns>
		/// <remarks>
		/// Warning, this does not work on an object[] Array, or any multi-dimensional array.
		/// To check a collection like this, you must use the IsEmptyArray method in this class.
		/// </remarks>
		public bool IsEmpty(object iValue)
		{
			// Null, or anything whose ToString is empty, is empty. A ToString that throws also
			// counts as empty.
			bool retVal = true;

			try
			{
				if (iValue == null)
				{retVal = true;}
				else if (iValue.ToString().Length  > 0)
				{retVal = false;}
			}
			catch
			{retVal = true;}

			return retVal;
		}

		/// <summary>
		/// Method to test and see if an array is empty
		/// </summary>
		/// <param name="iValues"></param>
		/// <returns>True if it is empty, false if it isn't</returns>
		public bool IsEmptyArray(Array iValues)
		{
			// True for a zero-length array and for an array whose elements are all empty. A null
			// array throws and is caught, giving true.
			bool retVal = true;

			try
			{
				foreach (object val in iValues)
				{
					if (!IsEmpty(val))
					{retVal = false;break;}
				}
			}
			catch
			{retVal = true;}

			return retVal;
		}

		/// <summary>
		/// Determines if an item has valid chars of any type.
		/// </summary>
		/// <param name="iValue">The item to test</param>
		/// <returns>True if all characters are valid, False if it contains any invalid characters</returns>
		/// <remarks>
		/// For this method, valid chars are the keyboard characters: a-z, A-Z, 0-9, the space and the special characters of the keyboard
		/// </remarks>
		public bool IsValidChars(string iValue)
		{
			// The three-argument overload returns the input when valid and "" otherwise, so a
			// non-empty result means valid. Empty input therefore reports invalid.
			return !IsEmpty(IsValidChars(iValue, ValidCharsType.Keyboard, ""));
		}

		/// <summary>
		/// Determines if an item has valid chars of one specific type of valid character.
		/// </summary>
		/// <param name="iValue">The item to test</param>
		/// <param name="vType">Which type of valid characters are allowed, none other will be allowed</param>
		/// <returns>True if all characters are valid, False if it contains any invalid characters</returns>
		public bool IsValidChars(string iValue, ValidCharsType vType)
		{
			return !IsEmpty(IsValidChars(iValue, vType, ""));
		}

		/// <summary>
		/// Determines if an item has valid chars of one specific type of valid character, or has valid chars in general if 'ValidCharsType = none' is sent
		/// </summary>
		/// <param name="iValue">The item to test</param>
		/// <param name="vType">Which type of valid characters are allowed, if 'ValidCharsType = none' is sent, it will allow any type of valid character</param>
		/// <param name="SpecialChars">An optional string of special characters to validate</param>
		/// <returns>The iValue if all characters are valid, an empty string if it contains any invalid characters</returns>
		/// <remarks> <para>For this particular method there are several valid character arrays. The below chart explains the
		/// different types of valid characters and what they are.</para>
		/// <para> <b>Notes</b></para>
		/// <list type="table">
		/// <listheader>
		/// <term>Type</term>
		/// <description>Valid Chars</description>
		/// </listheader>
		/// <item>
		/// <term>None</term>
		/// <description>No test is made, any characters are accepted</description>
		/// </item>
		/// <item>
		/// <term>AlphaNumeric</term>
		/// <description>A to Z, a to z and 0-9</description>
		/// </item>
		/// <item>
		/// <term>Letter</term>
		/// <description>A to Z, and a to z</description>
		/// </item>
		/// <item>
		/// <term>Number</term>
		/// <description>0 to 9</description>
		/// </item>
		/// <item>
		/// <term>AlphaPlus</term>
		/// <description>A to Z, a to z, 0-9 and your Special Chars</description>
		/// </item>
		/// <item>
		/// <term>LetterPlus</term>
		/// <description>A to Z, and a to z, and your Special Chars</description>
		/// </item>
		/// <item>
		/// <term>NumberPlus</term>
		/// <description>0 to 9 and your special chars</description>
		/// </item>
		/// <item>
		/// <term>SpecialOnly</term>
		/// <description>Specific special chars only</description>
		/// </item>
		/// <item>
		/// <term>Keyboard</term>
		/// <description>!@#$%^&*()_-+=|~`[]\{}|;':",./<>? and the space, and A to Z, a to z and 0-9</description>
		/// </item>
		/// </list> </remarks>
		public string IsValidChars(string iValue, ValidCharsType vType, string SpecialChars)
		{
			return IsValidChars(iValue, vType, SpecialChars, false);
		}

		//20120513
		/// <summary>
		/// Determines if an item has valid chars of one specific type of valid character, or has valid chars in general if 'ValidCharsType = none' is sent
		/// </summary>
		/// <param name="iValue">The item to test</param>
		/// <param name="vType">Which type of valid characters are allowed, if 'ValidCharsType = none' is sent, it will allow any type of valid character</param>
		/// <param name="SpecialChars">An optional string of special characters to validate</param>
		/// <param name="returnWithoutInvalidChars">True if you wish the remaining valid chars to be returned as a string value regardless if it contains valid chars or not</param>
		/// <returns>If 'returnWithoutInvalidChars' is set to true, this method returns the iValue without the invalid chars. If 'returnWithoutInvalidChars' = 'false', this method returns the iValue if all characters are valid, an empty string if it contains any invalid characters</returns>
		/// <remarks> <para>For this particular method there are several valid character arrays. The below chart explains the
		/// different types of valid characters and what they are.</para>
		/// <para> <b>Notes</b></para>
		/// <list type="table">
		/// <listheader>
		/// <term>Type</term>
		/// <description>Valid Chars</description>
		/// </listheader>
		/// <item>
		/// <term>None</term>
		/// <description>No test is made, any characters are accepted</description>
		/// </item>
		/// <item>
		/// <term>AlphaNumeric</term>
		/// <description>A to Z, a to z and 0-9</description>
		/// </item>
		/// <item>
		/// <term>Letter</term>
		/// <description>A to Z, and a to z</description>
		/// </item>
		/// <item>
		/// <term>Number</term>
		/// <description>0 to 9</description>
		/// </item>
		/// <item>
		/// <term>AlphaPlus</term>
		/// <description>A to Z, a to z, 0-9 and your Special Chars</description>
		/// </item>
		/// <item>
		/// <term>LetterPlus</term>
		/// <description>A to Z, and a to z, and your Special Chars</description>
		/// </item>
		/// <item>
		/// <term>NumberPlus</term>
		/// <description>0 to 9 and your special chars</description>
		/// </item>
		/// <item>
		/// <term>SpecialOnly</term>
		/// <description>Specific special chars only</description>
		/// </item>
		/// <item>
		/// <term>Keyboard</term>
		/// <description>!@#$%^&*()_-+=|~`[]\{}|;':",./<>? and the space, and A to Z, a to z and 0-9</description>
		/// </item>
		/// <item>
		/// <term>FileName</term>
		/// <description>~!@#$^&()_-+=[]|. and the space, and A to Z, a to z and 0-9</description>
		/// </item>
		/// </list> </remarks>
		public string IsValidChars(string iValue, ValidCharsType vType, string SpecialChars, bool returnWithoutInvalidChars)
		{
			// Only lower-case letters are listed; every test lowers both sides, which lets
			// capitals pass as well.
			string Alphas = @"abcdefghijklmnopqrstuvwxyz";
			string Numbers = "0123456789";
			string AlphaNumeric = Alphas + Numbers;
			// Keyboard allows the space and the double quote but no tab or newline.
			string KeyboardChars = AlphaNumeric + "`~!@#$%^&*()_-+={}[]\\|;:'<>,. /?" + "\"";
			string FileNameChars = AlphaNumeric + "~!@#$^&()_-+=[]|. ";

			string theChars = "";
			string retVal = string.Empty;

			try
			{
				//Only test if there is anything there
				if (!IsEmpty(iValue))
				{

					// In strip mode the result is built from valid characters only. Otherwise the
					// input is returned whole, or "" as soon as one character fails.
					if (returnWithoutInvalidChars)
					{retVal = string.Empty;}
					else
					{retVal = iValue;}

					//Since we need at least one type of character, we don't include the "none" key
					if(vType != ValidCharsType.NONE)
					{
						for (int a = 0; a < iValue.Length; a++)
						{
							string character = iValue.Substring(a,1);

							// The set does not depend on the character, so it is chosen again for
							// each character with the same result.
							switch(vType)
							{
								case ValidCharsType.AlphaNumeric:
									theChars = AlphaNumeric;
									break;
								case ValidCharsType.AlphaPlus:
									theChars = AlphaNumeric + SpecialChars;
									break;
								case ValidCharsType.Letters:
									theChars = Alphas;
									break;
								case ValidCharsType.LettersPlus:
									theChars = Alphas + SpecialChars;
									break;
								case ValidCharsType.Numbers:
									theChars = Numbers;
									break;
								case ValidCharsType.NumbersPlus:
									theChars = Numbers + SpecialChars;
									break;
								case ValidCharsType.SpecialOnly:
									// A null SpecialChars makes the ToLower below throw; the error
									// is logged and the value built so far is returned.
									theChars = SpecialChars;
									break;
								case ValidCharsType.FileName:
									theChars = FileNameChars;
									break;
								// Keyboard and any unlisted value both fall here.
								default:
									theChars = KeyboardChars;
									break;
							} 

							//Now check for the char type
							if (theChars.ToLower().IndexOf(character.ToLower()) < 0)
							{
								//If the caller has sent true to 'returnWithoutInvalidChars', then don't break - but collect only the valid chars
								if (!returnWithoutInvalidChars)
								{retVal = string.Empty;break;}
							}
							else
							{
								//If the caller has sent true to 'returnWithoutInvalidChars', then anything that is valid needs to be saved off
								if (returnWithoutInvalidChars)
								{retVal += character;}
							}
						}
					}
				}

			}
			catch (Exception e)
			{
				SetErrors(e,"IsValidChars");
			}

			return retVal;
		}

		/// <summary>
		/// Determines if an item is a valid date.
		/// </summary>
		/// <param name="iValue">The item to test</param>
		/// <returns>True if the item can be read as a date, False if it can't</returns>
		public bool IsValidDate(object iValue)
		{
			// Uses the current culture's parsing, so "03/04/2012" is read differently across
			// locales. Parse failures are swallowed and give false.
			bool retVal=false;

			try
			{
				if (!IsEmpty(iValue))
				{
					DateTime.Parse(iValue.ToString());
					retVal = true;
				}
			}
			catch
			{}

			return retVal;
		}

		//20070227
		/// <summary>
		/// Gets only the starting part of a string based on a search char
		/// </summary>
		/// <param name="Source">The string to check within</param>
		/// <param name="SearchChar">The character to search for before substrings occur</param>
		/// <returns>The String within the Source string only from the starting Searchchar string.</returns>
		public string GetStr(string Source, string SearchChar)
		{return GetStr(Source, SearchChar, 0, -1, GetStrTypes.FromLeft);}

		//20070227
		/// <summary>
		/// Gets a portion of a string based on the start string character, and an ending string character
		/// </summary>
		/// <param name="Source">The string to check within</param>
		/// <param name="SearchChar">The string to search for before substrings occur</param>
		/// <param name="StartIndex">The place where the search starts within the source</param>
		/// <param name="EndIndex">The place where the search stops within the source</param>
		/// <param name="gType">If FromRight, the string to the right of the search char is returned, if FromLeft, then the string to the left of the search char is returned</param>
		/// <returns>String extracted from the source</returns>
		public string GetStr(string Source, string SearchChar, int StartIndex, int EndIndex, GetStrTypes gType)
		{
			string retVal = string.Empty;

			try
			{
				if (Source.Length > StartIndex)
				{
					// A negative EndIndex, as the short overload passes, means search to the end
					// of the string. The value is used as a count by IndexOf, not as an end
					// position.
					if (EndIndex < StartIndex)
					{EndIndex = Source.Length - StartIndex;}

					//Get the index of the position of the search string
					int index = Source.IndexOf(SearchChar, StartIndex, EndIndex);

					// A match at position 0 is treated as not found, so a string that starts with
					// SearchChar returns "".
					if (index > 0)
					{
						switch (gType)
						{
							case GetStrTypes.FromLeft:
								// FromLeft returns the text before the match. "key=value" with "="
								// gives "key".
								retVal = Source.Substring(0,index);
								break;
							case GetStrTypes.FromRight:
								// FromRight includes the search string itself and uses EndIndex as
								// a length measured from 0. This only lines up with the end of the
								// string when StartIndex is 0.
								retVal = Source.Substring(index, (EndIndex - index));
								break;
						}
					}

				}
			}
			catch (Exception e)
			{
				SetErrors(e,"GetBaseURL");
			}

			return retVal;
		}

		/// <summary>
		/// Gets a string and returns a string of Source x NumberToReturnOfSource
		/// </summary>
		/// <param name="Source">The string to return multiple times</param>
		/// <param name="NumberToReturnOfSource">The number of times to replicate the string and return it</param>
		/// <returns>A string of all the Sources added back to back</returns>
		public string GetString(string Source, int NumberToReturnOfSource)
		{
			string retVal = string.Empty;

			// Zero or a negative count returns "". A null Source appends nothing.
			if (NumberToReturnOfSource > 0)
			{
				for (int i = 0; i < NumberToReturnOfSource ; i++)
				{
					// Each append copies the whole result string, so the cost grows with the
					// square of the count.
					retVal += Source;
				}
			}
	
			return retVal;			
		}

		/// <summary>
		/// Take an object and try to convert it to an int. If fails, returns -1
		/// </summary>
		/// <param name="Value">The object to convert to Int32</param>
		/// <returns>Value as Int32. -1 if fails.</returns>
		public int GetNumber(object Value)
		{
			// -1 is returned for empty input and, as the default passed on below, for a
			// non-numeric value.
			int retVal = -1;

			if (!IsEmpty(Value))
			{
				retVal = GetNumber(Value.ToString(), -1);
			}	

			return retVal;
		}

		/// <summary>
		/// Take a value and try to convert it to an int. If fails, returns 'default value'
		/// </summary>
		/// <param name="Value">The string to convert to an Int</param>
		/// <param name="DefaultValue">Value to use if the value param doesn't convert to an int</param>
		/// <returns>Value as Int32. Default Value if fails.</returns>
		public int GetNumber(string Value, int DefaultValue)
		{
			int retVal = DefaultValue;

			try
			{
				if (!IsEmpty(Value))
				{
					// IsNumeric allows digits only, so "-5" and "1.5" return the default. Digit
					// strings beyond int range throw, are logged, and return the default.
					if (IsNumeric(Value))
					{retVal = int.Parse(Value);}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "GetNumber");
			}
			
			return retVal;
		}

		/// <summary>
		/// Take a value and try to convert it to the selected number type. If fails, returns zero
		/// </summary>
		/// <param name="Value">The string to convert to a number</param>
		/// <param name="gType">They type of number you are expecting. Simply select the correct option.</param>
		/// <returns>Value converted to the selected number type. Zero if fails.</returns>
		public object GetNumber(string Value, GetNumberTypes gType)
		{
			// The boxed type of the result is int for failures but matches gType on success, so
			// callers that cast must expect either.
			object retVal = 0;

			try
			{
				if (!IsEmpty(Value))
				{
					// Only plain digit strings reach parsing, so the floating types never see a
					// decimal point or exponent here.
					if (IsNumeric(Value))
					{
						switch(gType)
						{
							case GetNumberTypes.Double:
								retVal = double.Parse(Value);
								break;
							case GetNumberTypes.Float:
								retVal = float.Parse(Value);
								break;
							case GetNumberTypes.Int16:
								retVal = Int16.Parse(Value);
								break;
							case GetNumberTypes.Int32:
								retVal = Int32.Parse(Value);
								break;
							case GetNumberTypes.Int64:
								retVal = Int64.Parse(Value);
								break;
							case GetNumberTypes.Integer:
								retVal = int.Parse(Value);
								break;
							case GetNumberTypes.Short:
								retVal = short.Parse(Value);
								break;
							case GetNumberTypes.Single:
								retVal = float.Parse(Value);
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "GetNumber");
			}
			
			return retVal;
		}

		/// <summary>
		/// Issues an external execution, such as a compiler, with the passed arguements.
		/// </summary>
		/// <param name="executable">Name of the executable, including the full path.</param>
		/// <param name="arguments">Arguements to be passed to the executable.</param>
		/// <returns>The exit code of the executed process</returns>
		public int RunCommand(string executable, string arguments)
		{
			return RunCommand(executable, arguments, false);
		}

		/// <summary>
		/// Issues an external execution, such as a compiler, with the passed arguements.
		/// </summary>
		/// <param name="executable">Name of the executable, including the full path.</param>
		/// <param name="arguments">Arguements to be passed to the executable.</param>
		/// <param name="useShell">True to start the executable through the operating system shell</param>
		/// <returns>The exit code of the executed process</returns>
        public int RunCommand(string executable, string arguments, bool useShell)
		{
			// No exception handling here: a missing executable or a failed start surfaces to the
			// caller.
			ProcessStartInfo psi = new ProcessStartInfo(executable, arguments);
			psi.CreateNoWindow = true;
			// The .NET Process API requires UseShellExecute to be false when output is redirected.
			psi.RedirectStandardOutput = !useShell;
			psi.UseShellExecute = useShell;


			Process p=new Process();
			p.StartInfo=psi;
			p.Start();

			StringBuilder sb = new StringBuilder();
			// Output is drained before WaitForExit; waiting first could hang a child that blocks
			// on a full output pipe. The collected text is never returned, only the exit code.
			if (!useShell)
			using (StreamReader sr = p.StandardOutput)
			{
				string strLine = sr.ReadLine();
				while (strLine != null)
				{
					sb.Append(strLine);
					sb.Append(Environment.NewLine);
					strLine = sr.ReadLine();

					// some files finish too fast for us to see output, give them a chance
					Thread.Sleep(100);
				}
				
			}

			p.WaitForExit();
			
			return p.ExitCode;
		}

		/// <summary>
		/// Converts a string that you submit and converts it to an ArrayList. Each Character of the string is a new ArrayList item.
		/// </summary>
		/// <param name="aString">The string to convert to an ArrayList</param>
		/// <param name="sType">What type of sort to use for the ArrayList</param>
		/// <returns>Returns a valid ArrayList.or an empty arraylist if passed an empty string.</returns>
		public ArrayList StringToArrayList(string aString, StringToArrayListSortTypes sType)
		{
			// An empty input string gives an empty list and also logs an error.
			ArrayList retVal = new ArrayList();

			try
			{
				if(!IsEmpty(aString))
				{
					for (int a = 0; a < aString.Length; a++)
					{
						//Add each character as a value in the arraylist
						string aChar = aString.Substring(a,1);
						// Each element is a one-character string, so the sorts below order strings
						// by culture comparison, not by character code.
						retVal.Add(aChar);
					}

					//Now do the sorting
					if(retVal.Count > 0)
					{
						switch(sType)
						{
							case StringToArrayListSortTypes.Ascending:
								retVal.Sort();
								break;
							case StringToArrayListSortTypes.Descending:
								retVal.Sort();
								retVal.Reverse();
								break;
						}
					}
				}
				else
					SetErrors(new Exception("Key cannot be empty for alphbetized methods"), "AlphabetizedArray");
			}
			catch (Exception e)
			{
				SetErrors(e,"AlphabetizedArray");
			}

			return retVal;
		}

		/// <summary>
		/// Strips a string of out all characters that aren't on the keyboard
		/// </summary>
		/// <param name="rValue">The value to review</param>
		/// <returns>Only keyboard characters, with a space in place of any other character</returns>
		public string KeyboardCharsONLY(string rValue)
		{return KeyboardCharsONLY(rValue, string.Empty, string.Empty);}

		/// <summary>
		/// Strips a string of out all characters that aren't on the keyboard
		/// </summary>
		/// <param name="rValue">The value to review</param>
		/// <param name="replaceChar">What Char to replace illegal characters with, a space is used if empty</param>
		/// <param name="OtherCharactersToAllow">Other chars the calling process wants to allow</param>
		/// <returns>Only keyboard characters and the space between them.</returns>
		public string KeyboardCharsONLY(string rValue, string replaceChar, string OtherCharactersToAllow)
		{
			string retVal = rValue;

			try
			{
				if (!IsEmpty(rValue))
				{
					retVal = string.Empty;
					// The allowed set has no capital letters and no space. Characters are lowered
					// before the check, so capitals pass, but each space is replaced.
					string KeyboardChars =  "abcdefghijklmnopqrstuvwxyz1234567890.;:_-()<>?,\\\"\'{}[]=+~!@#$%^&*|/" + OtherCharactersToAllow;
					
					if (IsEmpty(replaceChar))
					{replaceChar = " ";}

					for (int a = 0; a < rValue.Length ; a++)
					{
						string character = rValue.Substring(a, 1).ToLower();

						// ExistIn is a substring test, and each piece is one character, so this is
						// a membership check. The original character keeps its case in the output.
						if (ExistIn(KeyboardChars, character))
						{retVal += rValue.Substring(a, 1);}
						else
						{retVal += replaceChar;}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e,"KeyboardCharsONLY");
			}

			return retVal;
		}

		/// <summary>
		/// Takes a Source ArrayList and removes any member for each item inside the RemoveItems array
		/// </summary>
		/// <param name="Source">The ArrayList that contains all the items you are wishing to remove some from</param>
		/// <param name="RemoveItems">An array that contains everything you wish to have removed from the source Array</param>
		public ArrayList RemoveFromArrayList(ArrayList Source, ArrayList RemoveItems)
		{
			// The default removes only the first element equal to each item, using
			// ArrayList.Remove.
			return RemoveFromArrayList(Source, RemoveItems, GenericLibBE.RemoveArrayListItemsTypes.SearchAsObjects);
		}

		//20070627
		/// <summary>
		/// Takes a Source ArrayList and removes any member for each item inside the RemoveItems array
		/// </summary>
		/// <param name="Source">The ArrayList that contains all the items you are wishing to remove some from</param>
		/// <param name="RemoveItems">An array that contains everything you wish to have removed from the source Array</param>
		/// <param name="rType">The type of method the search will use</param>
		public ArrayList RemoveFromArrayList(ArrayList Source, ArrayList RemoveItems, RemoveArrayListItemsTypes rType)
		{
			// The list passed in is changed in place and returned, so the caller's list and the
			// result are the same object.
			try
			{
				if (Source.Count > 0)
				{
					if (RemoveItems.Count > 0)
					{
						foreach (object RemoveItem in RemoveItems)
						{
							//Remove Items based on their type
							switch(rType)
							{
								case RemoveArrayListItemsTypes.SearchAsObjects:
									Source.Remove(RemoveItem);
									break;
								case RemoveArrayListItemsTypes.SearchAsValues:
									// Walking backwards keeps the earlier indexes valid after a
									// RemoveAt. Unlike SearchAsObjects, every match is removed,
									// not only the first.
									for (int a = (Source.Count - 1) ; a > -1 ; a--)
									{
										// A null element in Source throws here; the error is
										// logged and the list is returned partly processed.
										if (Source[a].Equals(RemoveItem))
										{Source.RemoveAt(a);}
									}
									break;
								case RemoveArrayListItemsTypes.CaseSensitiveStrings:
									for (int a = (Source.Count - 1) ; a > -1 ; a--)
									{
										if (Source[a].ToString().CompareTo(RemoveItem.ToString()) == 0)
										{Source.RemoveAt(a);}
									}
									break;
								case RemoveArrayListItemsTypes.CaseInSensitiveStrings:
									for (int a = (Source.Count - 1) ; a > -1 ; a--)
									{
										// Culture-sensitive lowering; the ordinal-free CompareTo
										// also follows the current culture.
										if (Source[a].ToString().ToLower().CompareTo(RemoveItem.ToString().ToLower()) == 0)
										{Source.RemoveAt(a);}
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e, "RemoveFromArrayList");
			}

			return Source;
		}

		/// <summary>
		/// Collapses every run of repeated spaces in a string into a single space
		/// </summary>
		/// <param name="Source">The value to review</param>
		/// <returns>The string without repeated spaces.</returns>
		public string RemoveExtraCharacters(string Source)
		{
			return RemoveExtraCharacters(Source, " ");
		}
		
		/// <summary>
		/// Collapses each run of searchChar into one copy. With searchChar "-", "a---b" becomes
		/// "a-b".
		/// </summary>
		public string RemoveExtraCharacters(string Source, string searchChar)
		{
			// A null Source throws here, outside the try block, so it reaches the caller.
			string retVal = Source.Trim();

			try
			{
				if (searchChar == null)
				{searchChar = " ";}

				// The trimmed value is only kept for blank input; non-empty input is rebuilt from
				// the untrimmed Source, so leading and trailing single spaces remain.
				if (!IsEmpty(Source))
				{
					int charCount = 0;
					retVal = string.Empty;

					for (int a = 0; a < Source.Length ; a++)
					{
						string character = Source.Substring(a, 1);

						// Only a one-character searchChar can match, because each piece compared
						// is one character; a longer searchChar returns the input unchanged.
						if (character == searchChar)
						{
							charCount++;

							if (charCount == 1)
							{retVal += character;}
						}
						else
						{
							charCount = 0;
							retVal += character;
						}
					}
				}
			}
			catch (Exception e)
			{
				SetErrors(e,"RemoveExtraSpaces");
			}

			return retVal;
		}
		#endregion

		#region Enums

		/// <summary>
		/// The types of strings that can be returned from a GetString method
		/// </summary>
		public enum GetStrTypes
		{
			/// <summary>
			/// Get the string to the Left of the search character
			/// </summary>
			FromLeft,
			/// <summary>
			/// Get the string to the Right of the search character
			/// </summary>
			FromRight
		}

		/// <summary>
		/// The Types of available Arraylist Sorts
		/// </summary>
		public enum StringToArrayListSortTypes
		{
			/// <summary>
			/// Used to sort in numerical order starting with the smallest number or earliest letter of the alphabet
			/// </summary>
			Ascending, 
			/// <summary>
			/// Used to sort in numerical order starting with the largest number or furthest back letter of the alphabet
			/// </summary>
			Descending,
			/// <summary>
			/// No preference, take the chars from the alhpabetization and sort them the way they are naturally.
			/// </summary>
			NONE
		}

		/// <summary>
		/// The Types of available Arraylist Items to Remove
		/// </summary>
		public enum RemoveArrayListItemsTypes
		{
			/// <summary>
			/// Removes the first occurrence of each item from the list
			/// </summary>
			SearchAsObjects, 
			/// <summary>
			/// These three remove every matching element; matching compares ToString values, with
			/// or without case.
			/// </summary>
			CaseSensitiveStrings,
			CaseInSensitiveStrings,
			/// <summary>
			/// Removes every element whose Equals matches the item, not only the first.
			/// </summary>
			SearchAsValues
		}

		/// <summary>
		/// The different types of ways to test if a string is a duplicate
		/// </summary>
		public enum IsDuplicateTypes
		{
			/// <summary>
			/// Strictly compares strings based on case and all chars
			/// </summary>
			CaseSensitve,
			/// <summary>
			/// Compares strings based on all chars but not case
			/// </summary>
			CaseInSensitive
		}

		/// <summary>
		/// The different Types of Valid Characters accepted by this class
		/// </summary>
		public enum ValidCharsType
		{
			/// <summary>
			/// Makes no test, any character is accepted
			/// </summary>
			NONE,
			/// <summary>
			/// Tests for Alpha or Numeric characters only
			/// </summary>
			AlphaNumeric,
			/// <summary>
			/// Tests for Alpha characters only
			/// </summary>
			Letters,
			/// <summary>
			/// Tests for Numeric characters only
			/// </summary>
			Numbers,
			/// <summary>
			/// Tests for Alpha or Numeric characters and the special chars the caller sends
			/// </summary>
			AlphaPlus,
			/// <summary>
			/// Tests for Alpha characters and the special chars the caller sends
			/// </summary>
			LettersPlus,
			/// <summary>
			/// Tests for Numeric characters and the special chars the caller sends
			/// </summary>
			NumbersPlus,
			/// <summary>
			/// Tests for Keyboard characters only
			/// </summary>
			Keyboard,
			/// <summary>
			/// Tests for special characters only
			/// </summary>
			SpecialOnly,
			/// <summary>
			/// Tests for file valid characters only
			/// </summary>
			FileName
		}

		/// <summary>
		/// Used when trying to search inside a string based on characters or as whole words
		/// </summary>
		public enum ExistInTypes
		{
			/// <summary>
			/// It will search as a collection of characters. This is a BROAD SEARCH and can return more than you wish depending on what
			/// you are calling. This is not case sensitive.
			/// </summary>
			SearchAsCharacters,
			/// <summary>
			/// It mill search for the whole word sent in, and return only if found and not if a character is found.
			/// </summary>
			SearchAsWholeWord,
			/// <summary>
			/// It will search as a collection of characters. It is Case Sensitive.
			/// </summary>
			SearchAsCharactersCaseSensitive,
			/// <summary>
			/// It will search for the whole word sent in, and return only if found and not if a character is found. It is Case Sensitive.
			/// </summary>
			SearchAsWholeWordCaseSensitive,
			/// <summary>
			/// Uses the same method as the strings compare method, making sure the Needle and the Haystack are identical
			/// </summary>
			SearchForIdentical
		}

		/// <summary>
		/// Short is the same type as Int16, Integer the same as Int32, and Single the same as
		/// Float; each pair parses identically.
		/// </summary>
		public enum GetNumberTypes
		{
			Integer,
			Int16,
			Int32, 
			Int64, 
			Short,
			Single,
			Double,
			Float
		}

		#endregion
	}
}
