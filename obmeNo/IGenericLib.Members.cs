/*
 * Declares the members of the partial IGenericLib interface: process focus and launch helpers,
 * character and number checks, padding, extraction and splitting of strings, random values,
 * ArrayList conversions, URI checks, and registry read, write and delete. Several members come as
 * overload families, where the shorter form takes fewer options. The option enums they take are
 * nested in GenericLib, apart from ValidCharsType, which is nested in GenericLibBE. Registry
 * members move data either as NameValuePairs under one key or as NameValueCategories grouped by
 * company and application name.
 */
using System;
using System.Collections;
using System.Diagnostics;


using obmeNo;

namespace obmeNo
{
    partial interface IGenericLib
    {
        void GetPutAppFocus(System.Diagnostics.Process myAppProcess);
        /// <summary>
        /// Same focus target as the void overload, with a flag and a bool result added.
        /// </summary>
        bool GetPutAppFocus(System.Diagnostics.Process myAppProcess, bool PutmyAppFocus);
        void ExecCmd(String ThisFileName);

        /// <summary>
        /// Fuller ExecCmd form: besides the file name it takes an argument string, a
        /// ProcessWindowStyle for the started window, and whether the shell starts the process.
        /// </summary>
        void ExecCmd(String ThisFileName, String args, ProcessWindowStyle pwinstate, bool useShell);

        bool PrevInstance(bool IfAlreadyRunningStartItCloseMe);


        System.Collections.ArrayList GetCommandLine();

        bool CharsExist(String Source, GenericLib.CharsExistTypes cType);

        /// <summary>
        /// Range overload: the characters to test for are given as a pair of Int32 codes instead of
        /// a CharsExistTypes choice.
        /// </summary>
        bool CharsExist(String Source, Int32 beginASC, Int32 endASC);

        bool IsNumberInRange(Int32 Source, Int32 Minimum, Int32 Maximum);

        /// <summary>
        /// Same bounds check as the Int32 overload, but the value arrives as a String.
        /// </summary>
        bool IsNumberInRange(String Source, Int32 Minimum, Int32 Maximum);

        int ASC(String aStr);

        string CharToString(int cValue);

        string CharToString(int cValue, GenericLib.CharToStringTypes cType);

        char StringToChar(String cValue);
        
        /// <summary>
        /// Only GetDefaultValue overload that also takes a minimum and a maximum; the others take
        /// just a source and a default, as object, Int32 or String.
        /// </summary>
        int GetDefaultValue(int SourceValue, Int32 DefaultValue, Int32 MinimumValue, Int32 MaximumValue);

        object GetDefaultValue(object SourceValue, object DefaultValue);

        int GetDefaultValue(Int32 SourceValue, Int32 DefaultValue);

        string GetDefaultValue(String SourceValue, String DefaultValue);

        string PadLeft(String Source, String PadChar, Int32 HowMany);

        string PadLeft(String Source, String PadChar);

        string PadRight(String Source, String PadChar, Int32 HowMany);

        string PadRight(String Source, String PadChar);

        string PadString(String Source, String PadChar);

        string AddSpaces(String Source, Int32 aNumber);

        string HTMLEncode(String hItem);

        string HTMLDeEncode(String hItem);

        string LastChar(String Source, string aChar, GenericLib.LastCharTypes aType);

        string Extract(String Source, String BeginChar, String EndChar);

        string Extract(String Source, String BeginChar, String EndChar, GenericLib.ExtractTypes eType);

        string Extract(string Source, string BeginChar, string EndChar, GenericLib.ExtractTypes fType, GenericLib.ExtractIncludes fiType, string ReplaceChar);

        string ExtractReplace(String Source, String BeginChar, String EndChar, String ReplaceChar);

        /// <summary>
        /// Unlike ExtractReplace, this form returns nothing; ExtractReplaceResult below is the
        /// read-only string property named for its result.
        /// </summary>
        void ExtractReplaceForThreads(String Source, String BeginChar, String EndChar, String ReplaceChar);

        String ExtractReplaceResult { get; }

        /// <summary>
        /// Takes the source HTML, a tag name, and an attribute name and value, with
        /// ExtractHTMLTypes choosing the variant.
        /// </summary>
        String ExtractHTML(String SourceHTMLText, String TagName, String AttribName, String AttribValue, GenericLib.ExtractHTMLTypes hType);
         
        Int32 GetRandomNumber(Int32 Seed, Int32 Minimum, Int32 Maximum);

        /// <summary>
        /// Parameterless form: no seed and no bounds are passed.
        /// </summary>
        Int32 GetRandomNumber();

        String GetRandomCharacters(Int32 length);

        String GetRandomCharacters(Int32 min, Int32 max, Int32 length);

        string AddNextLine(String Source, String AddThisLine, String LineSeparatorChar);

        Int32 GetWordCount(String Source, Int32 length, String splitChar);

        Int32 GetWordCount(String Source);

        Int32 HowManyChars(String Source, String FindChar);

        Int32 HowManyChars(String Source, String FindChar, bool OverlapSearch);

        string CRLF { get;}

        string[] SplitOnce(String sValue, string ParseCharacter);

        string[] SplitOnce(String sValue, string ParseCharacter, GenericLib.SplitOnceTypes sType);

            //-----------Array related functions

        ArrayList ArrayListToArrayList(ArrayList source);

        String ArrayListToString(ArrayList Source);

        String ArrayListToString(ArrayList Source, String separatorChar);

        /// <summary>
        /// Only Split overload that takes no separator and returns String[]; the others return
        /// ArrayList.
        /// </summary>
        String[] Split(String Source);

        ArrayList Split(String Source, String SplitChar);

        ArrayList Split(String Source, String SplitChar, Boolean TrimEach);

        ArrayList Split(String Source, Int32 CharLength);

        string SplitCharacter { get; set; }

        ArrayList SortAsDateTime(ArrayList cary);

        ArrayList Slice(String source, Int32 rowLength);

        /// <summary>
        /// Takes and returns object, so callers must cast the result to use it as a typed value.
        /// </summary>
        Object Iff(Object Evaluate, Object IfTrue, Object IfFalse);

        String ValidValues(String Source, ArrayList sValidValues, GenericLib.ValidValuesTypes vType);

        bool IsValidURI(Uri iURL);

        /// <summary>
        /// IsValidURI tests an existing Uri, while MakeValidURI builds a Uri from a String.
        /// </summary>
        Uri MakeValidURI(String iURL);

        int Occurs(String Source, String SearchForValue);

        String Pad(String Source, String PadChar, Int32 HowMany, GenericLib.PadTypes pTypes);

        String Pad(string Source, string PadChar, int HowMany, GenericLib.PadTypes pType, int ReturnLength, GenericLib.PadReturnTypes ppType);

        String ReplaceChars(String rValue, NameValuePairs FindReplaceChars, GenericLib.ReplaceCharsTypes rType);

        /// <summary>
        /// Find and replace pairs arrive as a NameValuePairs; this longer overload adds a
        /// leading-space flag and a StringComparison.
        /// </summary>
        String ReplaceChars(String rValue, NameValuePairs FindReplaceChars, GenericLib.ReplaceCharsTypes rType, Boolean InsertLeadingSpace, StringComparison sType);

        void WriteRegistry(String RegKey, NameValuePairs nvp);

        void WriteRegistry(String CompanyName, String AppName, NameValueCategories nvc);

        NameValueCategories ReadRegistry(String CompanyName, String AppName);

        /// <summary>
        /// Reports its outcome as a bool, unlike the void write members.
        /// </summary>
        bool DeleteRegistry(String CompanyName, String AppName);

        /// <summary>
        /// Reads a single value addressed by company, application, category and name.
        /// </summary>
        String ReadRegistryValuebyCategoryName(String CompanyName, String AppName, String Category, String Name);

        /// <summary>
        /// Longer FilterChars form: it names the allowed character set through
        /// GenericLibBE.ValidCharsType and adds extra special characters and a replacement string;
        /// the one-argument form takes only the value.
        /// </summary>
        String FilterChars(String iValue, GenericLibBE.ValidCharsType vType, String SpecialChars, String ReplaceChar);

        String FilterChars(String iValue);

        void MakeNothing(Object mObject);

    }

}
