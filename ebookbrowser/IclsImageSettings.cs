/*
 * Contract for image settings: background colour, image file name and layout, Color-to-hex
 * conversions, and error reporting, with Clear and IsEmpty for the reset state.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ebookbrowser
{
    interface IclsImageSettings
    {
        Color backgroundColor { get; set; }
        void Clear();
        Color ColorFromHexString(string HexString);
        string ColorToString(Color ccolor);
        string ErrorMessage { get; }
        bool HasError { get; }
        string ImageFileName { get; set; }
        ImageLayout ImageLayOut { get; set; }
        bool IsEmpty { get; }
    }
}
