using System.Windows.Forms;
namespace ebookbrowser
{
    public partial class HTMLDocElements
    { private int m_HDCurrentCount = 0;
    }
}
