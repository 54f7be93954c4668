using System;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// Turns an ImageLayout name from the settings (e.g. "Stretch") into the layout and back.
    /// </summary>
    public class ImageUtil : IImageUtil
    {
        public string PutImageLayout(ImageLayout pType)
        {
            return pType.ToString();
        }

        /// <summary>
        /// The name is read ignoring case; an unknown or empty name gives Tile, the layout a
        /// control has by default.
        /// </summary>
        public ImageLayout GetImageLayout(string imagetext)
        {
            ImageLayout iRetVal = ImageLayout.Tile;
            foreach (ImageLayout layout in Enum.GetValues(typeof(ImageLayout)))
            {
                if (string.Equals(layout.ToString(), ("" + imagetext).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    iRetVal = layout;
                }
            }
            return iRetVal;
        }
    }
}
