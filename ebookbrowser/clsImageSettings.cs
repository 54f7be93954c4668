using System;
using System.Drawing;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// A background image, its layout and colour; colours go to and from hex strings such as
    /// "#FFFFFF" (the form the settings file uses).
    /// </summary>
    public class clsImageSettings : IclsImageSettings
    {
        #region private variables
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private Color m_backgroundColor = Color.Empty;
        private string m_ImageFileName = string.Empty;
        private ImageLayout m_ImageLayOut = ImageLayout.Tile;
        #endregion

        #region properties
        public Color backgroundColor { get { return m_backgroundColor; } set { m_backgroundColor = value; } }
        public string ImageFileName { get { return m_ImageFileName; } set { m_ImageFileName = value; } }
        public ImageLayout ImageLayOut { get { return m_ImageLayOut; } set { m_ImageLayOut = value; } }
        public bool IsEmpty { get { return m_backgroundColor.IsEmpty && gen.IsEmpty(m_ImageFileName); } }
        public string ErrorMessage { get { return gen.ErrorMessage; } }
        public bool HasError { get { return gen.HasError; } }
        #endregion

        public clsImageSettings()
        {
            gen.CallingClassName = "clsImageSettings";
        }

        public void Clear()
        {
            m_backgroundColor = Color.Empty;
            m_ImageFileName = string.Empty;
            m_ImageLayOut = ImageLayout.Tile;
            gen.ResetErrors();
        }

        /// <summary>
        /// "#RRGGBB", "RRGGBB" or "#RGB"; an empty string gives Color.Empty (no colour), a string
        /// that is no colour gives Color.Empty and an error.
        /// </summary>
        public Color ColorFromHexString(string HexString)
        {
            Color cRetVal = Color.Empty;
            try
            {
                string hex = ("" + HexString).Trim();
                if (!gen.IsEmpty(hex))
                {
                    cRetVal = ColorTranslator.FromHtml(hex.StartsWith("#") ? hex : "#" + hex);
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "ColorFromHexString", false);
            }
            return cRetVal;
        }

        public string ColorToString(Color ccolor)
        {
            return "#" + ccolor.R.ToString("X2") + ccolor.G.ToString("X2") + ccolor.B.ToString("X2");
        }
    }
}
