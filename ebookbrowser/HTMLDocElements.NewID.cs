/*
 * Issues IDs counting up from 1, each one more than the last ID recorded.
 */
using System.Collections;

namespace ebookbrowser
{
	public partial class HTMLDocElements
	{
		protected ArrayList HD = new ArrayList();
		
		public int GetNewHDID()
		{
			int iRetVal = -1, iCnt = HD.Count;
			if(iCnt > 0)
			{
				iRetVal = (int)HD[iCnt-1];
				iRetVal += 1;
			}
			else
			{
				iRetVal = 1;
			}
			// Recording the ID here makes the next call return one higher, even if this ID goes
			// unused.
			HD.Add(iRetVal);
			return iRetVal;
		}
	}
}
