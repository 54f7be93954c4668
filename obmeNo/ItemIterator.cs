/*
 * Walks an ArrayList of NameValueCategory items through the non-generic IEnumerator protocol,
 * tracking its position in one counter.
 */
using System;
using System.Collections;

namespace obmeNo
{
	public class ItemIterator: IEnumerator
	{
		private ArrayList nvcs = new ArrayList ();
		/// <summary>
		/// -1 sits before the first element, so the first MoveNext lands on index 0.
		/// </summary>
		private int iEnumeratorCounter = -1;
		
		public ItemIterator (ArrayList nvc)
		{
			nvcs = nvc;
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
			bool moved = false;
			if (IsValidElement (iEnumeratorCounter + 1)) {
				iEnumeratorCounter++;
				moved = true;
			} else {
				// Past the end the counter goes back to -1, so enumeration can start over.
				Reset ();
			}
			return moved;
		}
		
		private bool IsValidElement (int e)
		{
			return (e > -1 && e < nvcs.Count);
		}
		
		private NameValueCategory GetItem (int e)
		{
			NameValueCategory item = new NameValueCategory ();
			if (IsValidElement (e)) {
				item = (NameValueCategory)nvcs [e];
			}
			return item;
		}
		
	}
}
