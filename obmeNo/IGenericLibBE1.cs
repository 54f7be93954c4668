/*
 * Declares, without implementing, helper signatures for trimming and searching strings, filtering
 * ArrayLists, checking for duplicates and matches, converting and validating values, reading an
 * HTML attribute and running an external command. Many members come in overload families where a
 * shorter form drops a trailing option, such as a GenericLibBE enum selector, a flag or a default
 * value. The interface holds no state of its own.
 */
using System;

namespace obmeNo
{
    /// <summary>
    /// No access modifier is given, so the interface is internal and visible only inside its own
    /// assembly.
    /// </summary>
    interface IGenericLibBE1
    {
       
        #region Remove
        string RemoveExtraCharacters(string Source, string searchChar);
        string RemoveExtraCharacters(string Source);
         /// <summary>
         /// ArrayList is non-generic, so the items passed in and returned are typed as object, and
         /// callers must cast them when reading.
         /// </summary>
         System.Collections.ArrayList RemoveFromArrayList(System.Collections.ArrayList Source,
                                                         System.Collections.ArrayList RemoveItems,
                                                         GenericLibBE.RemoveArrayListItemsTypes rType);
        System.Collections.ArrayList
            RemoveFromArrayList(System.Collections.ArrayList Source, System.Collections.ArrayList RemoveItems);
        #endregion

        #region Exist
        bool ArrayInSource(string Source, System.Collections.ArrayList sa);
        bool ExistIn(string Source, string SearchFor);
         bool ExistIn(string Source, string SearchFor, GenericLibBE.ExistInTypes eType);
         bool ExistIn(string[] Source, string SearchFor);
        bool ExistInArray(System.Collections.ArrayList Source, string SearchFor, GenericLibBE.ExistInTypes eType);
         /// <summary>
         /// Unlike the ArrayList overload, which returns bool, this string[] overload returns an
         /// int.
         /// </summary>
         int ExistInArray(string[] Source, string SearchFor);
         int ExistInArrayGetIndex(System.Collections.ArrayList Source, string SearchFor, GenericLibBE.ExistInTypes eType);

         bool IsDuplicate(string Source, string Compare, GenericLibBE.IsDuplicateTypes dType, bool TrimStringsFirst);
        bool IsDuplicate(string Source, string Compare);
        bool IsDuplicate(string Source, string Compare, GenericLibBE.IsDuplicateTypes dType);
        #endregion

        #region Conversions / Return values
         string GetStr(string Source, string SearchChar);
         string GetStr(string Source, string SearchChar, int StartIndex, int EndIndex, GenericLibBE.GetStrTypes gType);

        /// <summary>
        /// A call with only a string argument binds here through the object parameter, because the
        /// string overload below also needs DefaultValue.
        /// </summary>
        int GetNumber(object Value);
         int GetNumber(string Value, int DefaultValue);
         /// <summary>
         /// The result is typed object, so callers must cast or unbox it to the numeric type they
         /// expect.
         /// </summary>
         object GetNumber(string Value, GenericLibBE.GetNumberTypes gType);

        System.Collections.ArrayList StringToArrayList(string aString, GenericLibBE.StringToArrayListSortTypes sType);
         bool CBool(object cValue, bool IfLengthThenTrue);
         bool CBool(object cValue);
         string GetString(string Source, int NumberToReturnOfSource);
        string KeyboardCharsONLY(string rValue, string replaceChar, string OtherCharactersToAllow);
        string KeyboardCharsONLY(string rValue);
        #endregion

        #region Is
         bool IsValidChars(string iValue, GenericLibBE.ValidCharsType vType);
         bool IsValidChars(string iValue);
         string IsValidChars(string iValue, GenericLibBE.ValidCharsType vType, string SpecialChars);
         bool IsEmpty(object iValue);
         /// <summary>
         /// System.Array accepts an array of any element type and rank.
         /// </summary>
         bool IsEmptyArray(System.Array iValues);
         bool IsNumeric(object iValue);
         bool IsValidDate(object iValue);
        bool IsValidURL(string URL);
        #endregion

        #region Compairsons
         int RankMatch(string Source, string ComparedStr);
         int RankMatch(string Source, string ComparedStr, bool StopAtFirstMismatch);
        int RankMatchByPercent(string Source, string ComparedStr);

        int RunCommand(string executable, string arguments, bool useShell);
        int RunCommand(string executable, string arguments);
        #endregion
        string GetHTMLAttribute(string Source, string tagname);
    }
}
