using System;
using System.Collections;

namespace obmeNo
{
	/// <summary>
	/// Steps through a list that should hold only NameValueCategory items; the list is shared with
	/// the caller, not copied.
	/// </summary>
	public class ItemIterator: IEnumerator
	{
		private ArrayList nnvc = new ArrayList ();
		private int iEnumeratorCounter = -1;
		
		public ItemIterator (ArrayList nvc)
		{
			nnvc = nvc;
		}
		
		public void Reset ()
		{
			iEnumeratorCounter = -1;
		}
		
		public object Current {
			get { return GetItem (iEnumeratorCounter); }
		}
				
		public bool MoveNext()
		{
			bool bp = false;
			if (IsValidElement (iEnumeratorCounter + 1)) {
				iEnumeratorCounter++;
				bp = true;
			} else {
				// Running past the end rewinds to before the first item, so the next MoveNext
				// starts over.
				Reset ();
			}
			return bp;
		}
		
		private bool IsValidElement (int e)
		{
			return (e > -1 && e < nnvc.Count);
		}
		
		/// <summary>
		/// Outside the range this gives a new empty NameValueCategory, never null, so Current
		/// before MoveNext also gives one.
		/// </summary>
		private NameValueCategory GetItem (int e)
		{
			NameValueCategory i = new NameValueCategory ();
			if (IsValidElement (e)) {
				i = (NameValueCategory)nnvc [e];
			}
			return i;
		}
		
	}
}
