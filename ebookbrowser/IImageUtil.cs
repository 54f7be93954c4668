/*
 * Contract for converting an ImageLayout value to text and back.
 */
using System.Windows.Forms;

namespace ebookbrowser
{
    interface IImageUtil
    {
        string PutImageLayout(ImageLayout pType);
        ImageLayout GetImageLayout(string imagetext);
    }
}
