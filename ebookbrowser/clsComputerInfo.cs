using System;
using obmeNo;

namespace ebookbrowser
{
    /// <summary>
    /// The computer's and the user's values by name (username, computername, userdomainname,
    /// osversion, processorcount, systemdirectory), read from the environment when the object is
    /// made.
    /// </summary>
    public class clsComputerInfo : IclsComputerInfo, IComputerInformation
    {
        private GenericLib gen = new GenericLib();
        private NameValuePairs m_ComputerInfo = new NameValuePairs();

        public NameValuePairs ComputerInfo { get { return m_ComputerInfo; } set { m_ComputerInfo = value; } }

        public clsComputerInfo()
        {
            gen.CallingClassName = "clsComputerInfo";
            try
            {
                m_ComputerInfo.Add("username", Environment.UserName);
                m_ComputerInfo.Add("computername", Environment.MachineName);
                m_ComputerInfo.Add("userdomainname", Environment.UserDomainName);
                m_ComputerInfo.Add("osversion", Environment.OSVersion.ToString());
                m_ComputerInfo.Add("processorcount", Environment.ProcessorCount.ToString());
                m_ComputerInfo.Add("systemdirectory", Environment.SystemDirectory);
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "clsComputerInfo", false);
            }
        }

        /// <summary>
        /// The name is matched ignoring case; an unknown name gives an empty string.
        /// </summary>
        public string GetValueByName(string PropertyName)
        {
            return m_ComputerInfo.GetItemValue(PropertyName).ToString();
        }

        /// <summary>
        /// "name=value" entries joined by "||".
        /// </summary>
        public string GetNameValueList()
        {
            return GetNameValueList("=", "||");
        }

        public string GetNameValueList(string ValueSeparator, string LineSeparator)
        {
            string sRetVal = string.Empty;
            foreach (NameValuePair item in m_ComputerInfo)
            {
                if (!gen.IsEmpty(sRetVal))
                {
                    sRetVal += LineSeparator;
                }
                sRetVal += item.Name + ValueSeparator + item.Value;
            }
            return sRetVal;
        }
    }
}
