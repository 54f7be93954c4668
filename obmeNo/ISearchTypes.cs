/*
 * Declares a search's settings (match mode, value sought, item type to search by) and a Reset.
 */
using System;

namespace obmeNo
{
	interface ISearchTypes
	{
		#region Properties
		
		SearchTypes.GetSearchTypes SearchTypeSearch
		{
			get;
			set;
		}
		
		Object SearchValue
		{
			get;
			set;
		}
		
		NameValueCategories.GetItemTypes SearchType
		{
			get;
			set;
		}
		
		#endregion Properties
		
		void Reset();
		
	}
}
