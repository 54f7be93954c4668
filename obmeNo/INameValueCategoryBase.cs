/*
 * Declares the category, name, value and parent ID that an implementing item carries.
 */
using System;

namespace obmeNo
{
	interface INameValueCategoryBase
	{
		#region Properties
		
		string Category
		{
			get;
			set;
		}
		
		string Name
		{
			get;
			set;
		}
		
		Object Value
		{
			get;
			set;
		}
		
		Int32 ParentID
		{
			get;
			set;
		}
		
		#endregion Properties
	}
}
