/*
 * Holds one name and an object value; a new or reset pair has an empty-string name and a null
 * value.
 */
using System;

namespace obmeNo
{
    interface INameValuePair
    {
        void New();
        void Reset();
        String Name { get; set; }
        Object Value { get; set; }
    }

    public class NameValuePair : INameValuePair
    {
        private String m_name = "";
        public String Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        
        private Object m_value = null;
        public Object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// New does no more than Reset, so it blanks an existing instance instead of constructing
        /// one.
        /// </summary>
        public void New()
        {
            Reset();
        }

        public void Reset()
        {
            m_name = "";
            m_value = null;
        }


    }
}
