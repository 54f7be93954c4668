/*
 * Holds one search's settings: exact or anywhere matching, the value sought, and the item type to
 * search by.
 */
using System;

namespace obmeNo
{
	
	public class SearchTypes: ISearchTypes
	{
		#region Properties
		
		/// <summary>
		/// AbsoluteMatch is the default both for a new instance and after Reset.
		/// </summary>
		public enum GetSearchTypes
		{
			AbsoluteMatch,
			ExistInAnywhere
		}
		
		private GetSearchTypes m_SearchTypeSearch;
		public GetSearchTypes SearchTypeSearch
		{
			get
			{
				return this.m_SearchTypeSearch;
			}
			set
			{
				this.m_SearchTypeSearch = value;
			}
		}

		public Object SearchValue
		{
			get
			{
				return this.m_SearchValue;
			}
			set
			{
				this.m_SearchValue = value;
			}
		}

		/// <summary>
		/// A new instance starts with an empty string, but Reset sets null, so callers may see
		/// either.
		/// </summary>
		private Object m_SearchValue = "";

		private NameValueCategories.GetItemTypes m_SearchType;
		
		public NameValueCategories.GetItemTypes SearchType
		{
			get
			{
				return this.m_SearchType;
			}
			set
			{
				this.m_SearchType = value;
			}
		}
		
		#endregion Properties
		
		public void Reset()
		{
			this.m_SearchType = NameValueCategories.GetItemTypes.byCategory;
			this.m_SearchValue = null;
			this.m_SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
		}
				
	}
	
}
