using System.Windows.Forms;
namespace ebookbrowser
{
    public class HTMLDocElements
    { private int m_HDCurrentCount = 0;
      /// <summary>
      /// Ids start at 1 and count up per instance; the counter is not thread-safe.
      /// </summary>
      public int GetNewHDID()
      {
          m_HDCurrentCount++;
          return m_HDCurrentCount;
      }
    }
}
