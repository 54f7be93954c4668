/*
 * Holds one web-page record: assigning HtmlPage stamps the creation date, time and DateTime,
 * copies a non-blank title into Name, stores the page URL and derives BaseURL from it through
 * GetBaseURL. The other fields are plain stored values, starting at -1 for ID, false for Delete,
 * undefined for BrowserType and empty strings for the text fields. Initialize is not run by
 * construction, so Properties holds no entries until a caller invokes it.
 */
using System;
using System.Windows.Forms;
using obmeNo;

namespace ebookbrowser
{
    // -------------------------------------------------------- History HTMLDoc Item Class ------------------------------------------------------
    public class HTMLDoc
    {
        public enum HTMLDocsTypes { History, Favorites, Library, Bookmarks, Search, Browser, TextBox, Calendar, userdefined, undefined }
        public enum GetHTMLDocsTypes { AbsoluteMatch, ExistIn, StartsWith }
        public enum FieldsTypes { ID, HtmlPage, CreateDate, CreateDateTime, Delete, Name, URL, BaseURL, BrowserType, FormID }

        private int m_ID = -1;
        public int ID { get { return m_ID; } set { m_ID = value; } }


        private HtmlDocument m_HtmlPage;
        public HtmlDocument HtmlPage
        {
            // A null value is ignored, so the previous page, timestamps and URL stay in place; a
            // blank or whitespace title leaves the earlier Name unchanged.
            set { if (value != null) { m_HtmlPage = value; m_CreateDate = DateTime.Now.ToShortDateString(); m_CreateTime = DateTime.Now.ToShortTimeString(); m_CreateDateTime = DateTime.Now; if (m_HtmlPage.Title.Trim() != "") { Name = m_HtmlPage.Title; } m_URL = m_HtmlPage.Url.ToString(); BaseURL = GetBaseURL(m_URL); } }
            get { return m_HtmlPage;  }
        }

        private string m_CreateDate = DateTime.Now.ToShortDateString();
        public string CreateDate { get { return m_CreateDate; } set { m_CreateDate = value; } }

        private string m_CreateTime = DateTime.Now.ToShortTimeString();
        public string CreateTime { get { return m_CreateTime; } set { m_CreateTime = value; } }

        private DateTime m_CreateDateTime = DateTime.Now;
        public DateTime CreateDateTime { get { return m_CreateDateTime; } set { m_CreateDateTime = value; } }

        private bool m_Delete = false;
        public bool Delete { get { return m_Delete; } set { m_Delete = value; } }

        private string m_Name = string.Empty;
        public string Name { get { return m_Name; } set { m_Name = value; } }

        private string m_URL = string.Empty;
        public string URL { get { return m_URL; } set { m_URL = value; } }

        private string m_BaseURL = string.Empty;
        public string BaseURL { get { return m_BaseURL; } set { m_BaseURL = value; } }

        private string m_FormID = string.Empty;
        public string FormID { get { return m_FormID; } set { m_FormID = value; } }


        private HTMLDocsTypes m_BrowserType = HTMLDocsTypes.undefined;
        public HTMLDocsTypes BrowserType { get { return m_BrowserType; } set { m_BrowserType = value; } }

        private NameValueCategories m_Properties = new NameValueCategories();
        public NameValueCategories Properties { get { return m_Properties; } set { m_Properties = value; } }


        public void Initialize()
        {
            // Seeds four entries whose values are the placeholder "unknown" until real tags or a
            // window form are assigned.
            m_Properties.Add("StartTag", "unknown", "unknown");
            m_Properties.Add("StopTag", "unknown", "unknown");
            m_Properties.Add("NextPageTag", "unknown", "unknown");
            m_Properties.Add("Window", "FormID", "unknown");
        }

        public string GetBaseURL() { return GetBaseURL(URL); }
        public string GetBaseURL(string URL)
        {
            string curUrl = URL.Trim();

            try
            {
                // An empty or whitespace URL returns an empty string.
                if (curUrl.Trim() != "") // prevent error if url not loaded yet.
                {
                    int q = URL.IndexOf("?");
                    if (q > 0)
                    {
                        curUrl = URL.Substring(0, q);
                    }

                    int dot = curUrl.LastIndexOf(".");
                    int slash = curUrl.LastIndexOf("/");
                    int www = curUrl.IndexOf("://") + 3;

                    if (slash > www)
                    {
                        // Cuts at the last slash when the last dot lies before it, as with a host
                        // name only, or when there is no dot at all. A dot after the slash, as in
                        // a file name, also cuts at the slash.
                        if ((slash > dot && dot > www) || (dot <= 0 || dot > slash))
                            curUrl = curUrl.Substring(0, slash);
                    }
                }
            }
            catch
            {
            }
            
            // Any exception thrown above is swallowed, and the trimmed or partly reduced value is
            // returned as it stands.
            return curUrl;
        }
        public void Merge(HTMLDoc mh)
        {

        }

    }
}
