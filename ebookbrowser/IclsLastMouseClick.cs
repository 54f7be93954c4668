/*
 * Contract for remembering the last mouse event and its sender, with a bypass flag and a reset.
 */
using System.Windows.Forms;

namespace ebookbrowser
{
    interface IclsLastMouseClick
    {
        bool ByPass { get; set; }
        MouseEventArgs MouseEvents { get; set; }
        void ResetEvents();
        object SenderObject { get; set; }
    }
}
