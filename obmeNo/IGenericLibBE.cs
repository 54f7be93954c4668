/*
 * Declares the string, array, number and process helpers whose signatures match the public methods
 * of GenericLibBE, and uses that class's nested enums for search, comparison, validation and
 * number types. With no access modifier the interface is internal to its assembly.
 */
using System;
using System.Collections;

namespace obmeNo
{
	interface IGenericLibBE
	{
		#region Methods
		bool IsValidURL(string URL);
		string GetHTMLAttribute(string Source, string tagname);
		/// <summary>
		/// In GenericLibBE the percent divides by the Source length: "ABCD" against "ABX" gives 2
		/// matches, so 2*100/4 = 50, and a compared string longer than Source gives 0.
		/// </summary>
		int RankMatchByPercent(string Source, string ComparedStr);
		int RankMatch(string Source, string ComparedStr);
		/// <summary>
		/// Returns -1 when either string is empty, otherwise the count of case-insensitive equal
		/// positions up to the shorter length.
		/// </summary>
		int RankMatch(string Source, string ComparedStr, bool StopAtFirstMismatch);
		bool IsNumeric(object iValue);
		bool CBool(object cValue);
		bool CBool(object cValue, bool IfLengthThenTrue);
		bool ExistIn(string Source, string SearchFor, GenericLibBE.ExistInTypes eType);
		bool ExistIn(string Source, string SearchFor);
		bool ExistIn(string[] Source, string SearchFor);
		int ExistInArray(string[] Source, string SearchFor);
		bool ExistInArray(ArrayList Source, string SearchFor, GenericLibBE.ExistInTypes eType);
		bool ArrayInSource(string Source, ArrayList sa);
		bool IsDuplicate(string Source, string Compare);
		bool IsDuplicate(string Source, string Compare, GenericLibBE.IsDuplicateTypes dType);
		bool IsDuplicate(string Source, string Compare, GenericLibBE.IsDuplicateTypes dType, bool TrimStringsFirst);
		bool IsEmpty(object iValue);
		bool IsEmptyArray(Array iValues);
		bool IsValidChars(string iValue);
		bool IsValidChars(string iValue, GenericLibBE.ValidCharsType vType);
		/// <summary>
		/// Unlike the bool overloads, this returns iValue when every character is allowed and an
		/// empty string otherwise.
		/// </summary>
		string IsValidChars(string iValue, GenericLibBE.ValidCharsType vType, string SpecialChars);
		bool IsValidDate(object iValue);
		string GetStr(string Source, string SearchChar);
		string GetStr(string Source, string SearchChar, int StartIndex, int EndIndex, GenericLibBE.GetStrTypes gType);
		string GetString(string Source, int NumberToReturnOfSource);
		/// <summary>
		/// Returns -1 for empty or non-numeric input.
		/// </summary>
		int GetNumber(object Value);
		int GetNumber(string Value, int DefaultValue);
		object GetNumber(string Value, GenericLibBE.GetNumberTypes gType);
		int RunCommand(string executable, string arguments);
		int RunCommand(string executable, string arguments, bool useShell);
		ArrayList StringToArrayList(string aString, GenericLibBE.StringToArrayListSortTypes sType);
		string KeyboardCharsONLY(string rValue);
		string KeyboardCharsONLY(string rValue, string replaceChar, string OtherCharactersToAllow);
		ArrayList RemoveFromArrayList(ArrayList Source, ArrayList RemoveItems);
		ArrayList RemoveFromArrayList(ArrayList Source, ArrayList RemoveItems, GenericLibBE.RemoveArrayListItemsTypes rType);
		string RemoveExtraCharacters(string Source);
		string RemoveExtraCharacters(string Source, string searchChar);
		#endregion
	}
}
