/*
 * Contract exposing computer details as NameValuePairs, with lookup by name and list formatting
 * using caller-chosen separators.
 */
using obmeNo;

namespace ebookbrowser
{
    interface IclsComputerInfo
    {
        NameValuePairs ComputerInfo { get; set; }
        string GetNameValueList(string ValueSeparator, string LineSeparator);
        string GetNameValueList();
        string GetValueByName(string PropertyName);
    }
}
