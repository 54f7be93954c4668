/*
 * Contract for a component that holds a combo box with its selected index and text, and a
 * NameValueCategories set of selections.
 */
using obmeNo;
using System.Windows.Forms;
using System.Collections;

namespace ebookbrowser
{
  interface IGetLink
    {
        void Initialize();
        /// <summary>
        /// Write-only, so callers can supply instructions but never read them back through this
        /// interface.
        /// </summary>
        string Instructions { set ; }
        bool IsActive { get ; }
        ComboBox PassedComboBox { get; set; }
        int SelectedIndex { get; set; }
        string SelectedText { get; set; }
        NameValueCategories Selections { get; set; }
      }
}
