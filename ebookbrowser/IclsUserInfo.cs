/*
 * Contract exposing user details as read-only NameValueCategories, the requested names as an
 * ArrayList, and the details formatted as a list.
 */
using System.Collections;
using obmeNo;

namespace ebookbrowser
{
    interface IclsUserInfo
    {
        string GetNameValueList();
        string GetNameValueList(string LineSeparator);
        ArrayList RequestNames { get; set; }
        NameValueCategories UserInfo { get; }  
    }
}
