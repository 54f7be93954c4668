using System;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;

namespace ebookbrowser
{
    /// <summary>
    /// IclsUserInfo is the interface
    /// you can gather the info and get to it via the forms control
    /// or you can get the data as a name value pair string or the class object
    /// The purpose of this class is to make all of the information
    /// about the USERINFO available in one place
    /// 
    /// Since the forms FORMStruct has most of the information you
    /// will need we will be gathering it from there (via this class)
    /// and putting it in the appropriate location in the output USERINFO
    /// 
    /// While this class takes information from the (usually) mainform
    /// it is fully encapsulated from the forms control, so it can be used
    /// independently in other applications
    /// 
    /// As it was decided by our group that CommentDesc was to be appended
    /// to the end of the left part of the value part of the name value pair
    /// the information is presented that way.
    /// </summary>
    public class clsUserInfo : IclsUserInfo
    {
        // generic library
        obmeNo.GenericLibBE genbe = new obmeNo.GenericLibBE();

        // internal properties
        private obmeNo.NameValueCategories m_UserInfo = new obmeNo.NameValueCategories();
        /// <summary>
        /// Starts empty; GetUserInfo fills in the default names on first use, and that changes the
        /// list the caller sees through RequestNames.
        /// </summary>
        private System.Collections.ArrayList m_RequestNames = new ArrayList();

        // settable properties
        /// <summary>
        /// This is a flexible approach to gathering user information
        /// the contructor sets up a somewhat typical set of names
        /// that will elicit information
        /// if you would like to explore everything available
        /// then create an ArrayList
        /// and add these two names to it:
        /// "explore" AND "windows"
        /// for clsuserinfo you can request user information by
        /// catgory. There are several categories that may be legal
        /// "system", "hardware", "computer", "user", "gui", "network", "explore", "windows
        /// when you request those categories it will request all of information 
        /// possible for that category
        /// </summary>
        public System.Collections.ArrayList RequestNames { get { return m_RequestNames; } set { m_RequestNames = value; } }

        /// <summary>
        /// Every read calls GatherInfo again and adds to the same collection, so what a repeated
        /// read returns depends on the duplicate settings made in the constructor.
        /// </summary>
        public obmeNo.NameValueCategories UserInfo
        {
            get
            {
                GatherInfo();
                return m_UserInfo;
            }
        }

        /// <summary>
        /// This is the constructor for
        /// clsUserInfo that sets case sensitive to none
        /// and to allow many unique names per unique category
        /// </summary>
        public clsUserInfo()
        {
            // Names must be unique within a category, while values and all lookups ignore case.
            m_UserInfo.UseUniqueCategory = false;
            m_UserInfo.UseUniqueNamePerCategory = true;
            m_UserInfo.UseUniqueValuePerNamePerCategory = false;
            m_UserInfo.CategoryIsCaseSensitive = false;
            m_UserInfo.NameIsCaseSensitive = false;
            m_UserInfo.ValueIsCaseSensitive = false;
        }

        /// <summary>
        /// gathers all of the information of the three properties
        /// UserInfo, NameValueList, Fielded String, Keyed
        /// and returns the appropriate list
        /// This actually accesses all of the other accessor functions
        /// and compiles a complete list
        /// </summary>
        /// <returns></returns>
        private void GatherInfo()
        {
            // System details are gathered before IP addresses, and both go under the "Computer"
            // category.
            GetUserInfo();
            GetUserIpAddresses();
        }

        /// <summary>
        /// performs the retreival of Named Value pairs
        /// contained in the form's FORMSTRUCT property
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                // if the request names is nil return the major ones
                if (m_RequestNames.Count <= 0)
                {
                    // These defaults apply only when the caller gave no names; once added, they
                    // stay in RequestNames for later calls.
                    m_RequestNames.Add("Network");
                    m_RequestNames.Add("ComputerName");
                    m_RequestNames.Add("UserDomainName");
                    m_RequestNames.Add("UserInteractive");
                    m_RequestNames.Add("UserName");
                    m_RequestNames.Add("MonitorCount");
                    m_RequestNames.Add("WorkingArea");
                }

                string strsection = "Computer";
                System.Type t1 = typeof(SystemInformation);
                // Only the public properties of SystemInformation are scanned, so a requested name
                // that is not one of them, such as "Network" here, adds nothing.
                System.Reflection.PropertyInfo[] properties = t1.GetProperties();
                for (int i = 0; i <= properties.GetUpperBound(0); i++)
                {
                    // Properties that IsDuplicate matches to "powerstatus" are left out.
                    if (!genbe.IsDuplicate(properties[i].Name, "powerstatus"))
                    {
                        string strname = properties[i].Name;
                        // Names are matched ignoring case, so "computername" selects ComputerName.
                        if (genbe.ExistInArray(m_RequestNames, strname, obmeNo.GenericLibBE.ExistInTypes.SearchForIdentical))
                        {
                            // The properties are static, so the target passed in is ignored and
                            // the value comes from the class; a property returning null would
                            // throw here and end the loop through the catch.
                            string strvalue = properties[i].GetValue("", null).ToString();
                            if (!genbe.IsEmpty(strname))
                            {
                                m_UserInfo.Add(strsection, strname, strvalue);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                genbe.SetErrors(exp, "GetUserInfo", false);
            }
        }

        /// <summary>
        /// returns the hostname and the IP address(es) of the computer
        /// </summary>
        private void GetUserIpAddresses()
        {
            try
            {
                string strsection = "Computer";
                string strname = "IpAddress";
                IPHostEntry localhost;

                // Every address the host name resolves to is added under the one name "IpAddress",
                // so more than one value can share that name.
                System.String strHostName = Dns.GetHostName();
                localhost = Dns.GetHostByName(strHostName);
                IPAddress[] addr = localhost.AddressList;
                for (int i = 0; i <= addr.GetUpperBound(0); i++)
                {
                    m_UserInfo.Add(strsection, strname, addr[i].ToString());
                }
            }
            catch (Exception exp)
            {
                genbe.SetErrors(exp, "GetUserIpAddresses", false);
            }
        }

        public string GetNameValueList()
        {
            // "||" is the default separator between entries.
            return GetNameValueList("||");
        }


        public string GetNameValueList(string LineSeparator)
        {
            string strline = string.Empty;
            try
            {
                string lineseparator = LineSeparator;
                // "//" is turned down as a separator and replaced by "||", because "//" is the
                // marker passed to WriteINIFile below.
                if (genbe.IsEmpty(lineseparator) || genbe.IsDuplicate(lineseparator, "//"))
                {
                    lineseparator = "||";
                }
                // Data is gathered only when the collection is still empty; earlier results are
                // reused as they are.
                if (m_UserInfo.Count <= 0)
                {
                    GatherInfo();
                }
                if (m_UserInfo.Count > 0)
                {
                    obmeNo.TempFiles tmp = new obmeNo.TempFiles();
                    // The list goes out through a temporary ini file: it is written and read back
                    // joined with the separator, then deleted.
                    string filename = tmp.GetUniqueFileName(string.Empty, "ini");
                    obmeNo.FilesLib fl = new obmeNo.FilesLib();
                    // delete it first then write it
                    if (fl.FileExist(filename))
                    {
                        // Any file left over at that name is deleted first, so the text read back
                        // holds only this collection.
                        fl.DeleteFile(filename);
                    }
                    bool result = fl.WriteINIFile(filename, m_UserInfo, "//");
                    if (result)
                    {
                        if (fl.FileExist(filename))
                        {
                            // we want the default LineSeparator of "||"
                            strline = fl.ReadFile(filename, lineseparator);
                        }
                        if (fl.FileExist(filename))
                        {
                            // The temporary file is deleted after reading whether or not the read
                            // returned anything.
                            fl.DeleteFile(filename);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                genbe.SetErrors(exp, "GetNameValueList", false);
            }
            // An empty string means there was no data, the write failed or an error was logged.
            return strline;
        }
    }
}
