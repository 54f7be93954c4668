/*
 * Keeps a flat, in-memory list of category/name/value entries inside one container that also
 * carries its own category, name, value and ID. Entries are added through the AddProperty
 * overloads, and each is tagged with a ParentID so callers can group entries under a parent
 * without nesting objects. Lookups scan the list in order and compare names and categories
 * case-insensitively against the trimmed stored text; a lookup for a single value stops at the
 * first match. Sort reorders the list in place, Merge copies another container's header fields and
 * appends its entries, and Reset clears the header and the list for reuse.
 */
using System;
using System.Collections;

namespace obmeNo
{
	/// <summary>
	/// One entry: a category, a name, an untyped value and the ParentID that groups it. ParentID
	/// starts at -1, the same default that AddProperty uses for top-level entries.
	/// </summary>
	public class NameValueCategoryBase : INameValueCategoryBase
	{
		public NameValueCategoryBase() {}

		private string m_category = null;
		public string Category
		{
			get{ return m_category; }
			set{ m_category = value; }
		}
		private string m_name = null;
		public string Name
		{
			get{ return m_name; }
			set{ m_name = value; }
		}
		private object m_value;
		public object Value
		{
			get{ return m_value; }
			set{ m_value = value; }
		}
		private int m_ParentID = -1;
		public int ParentID
		{
			get{ return m_ParentID; }
			set{ m_ParentID = value; }
		}
	}
	/// <summary>
	/// Enumerating the container yields the entries in Properties, not the container's own header
	/// fields.
	/// </summary>
	public class NameValueCategory : NameValueCategoryBase, IEnumerable
	{
		public enum AddTypes 
		{
			 NEW = 0
			,OLD = 1 
		};
		public enum SortFieldTypes
		{
			 Category  = 0
			,Name		= 1
			,Value		= 2
		};
		public enum SortTypes
		{
			 Ascending	= 0
			,Descending	= 1
		};
		private int m_ID = -1;
		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		private ArrayList m_Properties = new ArrayList();
		public ArrayList Properties
		{
			get{ return m_Properties; }
			set{ m_Properties = value; }
		}
		private AddTypes m_addtype;
		public AddTypes AddType
		{
			get{ return m_addtype; }
			set{ m_addtype = value; }
		}
		private string m_xpathlink;
		public string XPathLink
		{
			get{ return m_xpathlink; }
			set{ m_xpathlink = value; }
		}
		/// <summary>
		/// Reset sets this to false and Merge sets it to true; AddProperty and Sort leave it
		/// unchanged.
		/// </summary>
		private bool m_HasChanged = false;
		public bool HasChanged
		{
			get{ return m_HasChanged; }
			set{ m_HasChanged = value; }
		}
		public void New()
		{
			Reset();
		}
		/// <summary>
		/// ID and ParentID keep their values. Properties gets a new list, so an ArrayList fetched
		/// from Properties before the call still holds the old entries.
		/// </summary>
		public void Reset()
		{
			Category	= "";
			Name		= "";
			Value		= null;
			m_addtype		= AddTypes.NEW;
			m_xpathlink		= "";
			m_HasChanged	= false;
			m_Properties = new ArrayList();
		}
		/// <summary>
		/// Shortest overload: the entry goes under ParentID -1 and is added even when Value is
		/// null.
		/// </summary>
		public void AddProperty(string Category, string Name, object Value)
		{
			AddProperty(Category, Name, Value, -1);
		}
		public void AddProperty(string Category, string Name, object Value, int ParentID)
		{
			AddProperty(Category, Name, Value, ParentID, false);
		}
		public void AddProperty(string Category, string Name, object Value, int ParentID, bool OnlyWhenValueNotEmpty)
		{
			// Only null counts as empty here: with the flag set, an empty string value is still
			// added.
			if ((OnlyWhenValueNotEmpty && Value != null) || !OnlyWhenValueNotEmpty)
			{
				NameValueCategoryBase _nvc = new NameValueCategoryBase();
				_nvc.Category		= Category;
				_nvc.Name		= Name;
				_nvc.Value		= Value;
				_nvc.ParentID	= ParentID;
				m_Properties.Add(_nvc);
			}
		}
		public ArrayList GetPropertyItemsByParentID(int ParentID)
		{
			ArrayList Items = new ArrayList();
			foreach(NameValueCategoryBase P in m_Properties)
			{
				if(P.ParentID == ParentID)
				{
					Items.Add(P);
				}
			}
			return Items;
		}
		public ArrayList GetPropertyItemsByParentIDCategoryName(int ParentID, string Category, string Name)
		{
			ArrayList Items = new ArrayList();
			foreach(NameValueCategoryBase P in m_Properties)
			{
				if(P.ParentID == ParentID)
				{
					// Both Category and Name must be non-empty for the match to use both. With an
					// empty Category the match falls back to Name alone, and with an empty Name
					// nothing matches. Stored text is trimmed but the argument is not, so a stored
					// " Color " matches "color", while an argument of " color" matches nothing.
					if (Category != "" && Name != "")
					{
						if ((P.Category.Trim().ToLower().CompareTo(Category.ToLower()) == 0) && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
						{
							Items.Add(P);
						}
					}
					else
					{
						if (Name != "" && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
						{
							Items.Add(P);
						}
					}
				}
			}
			return Items;
		}
		/// <summary>
		/// Returns the value of the first matching entry in list order, or null when none matches.
		/// </summary>
		public object GetPropertyValueByParentIDCategoryName(int ParentID, string Category, string Name)
		{
			object Value = null;
			foreach(NameValueCategoryBase P in m_Properties)
			{
				if(P.ParentID == ParentID)
				{
					if (Category != "" && Name != "")
					{
						if ((P.Category.Trim().ToLower().CompareTo(Category.ToLower()) == 0) && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
						{
							Value = P.Value;
							break;
						}
					}
					else
					{
						if (Name != "" && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
						{
							Value = P.Value;
							break;
						}
					}
				}
			}
			return Value;
		}
		public object GetPropertyValueByCategoryName(string Category, string Name)
		{
			// Unlike the ParentID variant, a miss returns an empty string rather than null, and
			// entries under every ParentID are searched.
			object Value = "";
			foreach(NameValueCategoryBase P in m_Properties)
			{
				if (Category != "" && Name != "")
				{
					if ((P.Category.Trim().ToLower().CompareTo(Category.ToLower()) == 0) && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
					{
						Value = P.Value;
						break;
					}
				}
				else
				{
					if (Name != "" && (P.Name.Trim().ToLower().CompareTo(Name.ToLower()) == 0))
					{
						Value = P.Value;
						break;
					}
				}
			}
			return Value;
		}
		public object GetPropertyValueByName(string Name)
		{
			return GetPropertyValueByCategoryName("", Name);
		}
		/// <summary>
		/// Stops at the first entry whose category matches, so the result holds at most one item.
		/// That item is the whole entry, not the category string.
		/// </summary>
		public ArrayList GetPropertyCategories(string Category)
		{
			ArrayList Categories = new ArrayList();
			if(Category != "")
			{
				foreach(NameValueCategoryBase P in m_Properties)
				{
					if(P.Category.Trim().ToLower().CompareTo(Category.ToLower()) == 0)
					{
						Categories.Add(P);
						break;
					}
				}
			}
			return Categories;
		}
		/// <summary>
		/// Returns every matching name in list order, duplicates included; an empty Category gives
		/// an empty list.
		/// </summary>
		public ArrayList GetPropertyNamesByCategory(string Category)
		{
			ArrayList Names = new ArrayList();
			if(Category != "")
			{
				foreach(NameValueCategoryBase P in m_Properties)
				{
					if(P.Category.Trim().ToLower().CompareTo(Category.ToLower()) == 0)
					{
						Names.Add(P.Name);
					}
				}
			}
			return Names;
		}
		/// <summary>
		/// Names of the container's public properties in a fixed order; GetPropertyFields lists
		/// only the three text-and-value fields of an entry.
		/// </summary>
		public ArrayList GetFields()
		{
			ArrayList Fields = new ArrayList();
			Fields.Add("ID");
			Fields.Add("Category");
			Fields.Add("Name");
			Fields.Add("Value");
			Fields.Add("ParentID");
			Fields.Add("Properties");
			Fields.Add("XPathLink");
			Fields.Add("HasChanged");
			return Fields;
		}
		public ArrayList GetPropertyFields()
		{
			ArrayList Fields = new ArrayList();
			Fields.Add("Category");
			Fields.Add("Name");
			Fields.Add("Value");
			return Fields;
		}
		/// <summary>
		/// Enumerates a copy of the list, so callers may add or remove entries inside a foreach
		/// without breaking the loop, but that loop does not see those changes.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new ArrayList(m_Properties).GetEnumerator();
		}
		public void Sort(SortFieldTypes sType)
		{
			Sort(sType, SortTypes.Ascending);
		}
		public void Sort(SortFieldTypes sType, SortTypes ssType)
		{
			// Insertion sort: each entry is placed before the first already-sorted entry it does
			// not follow. Ascending by Name on b, a, c gives [b]; then a <= b goes to index 0,
			// giving [a, b]; then c passes both and is appended, giving [a, b, c]. Ties insert
			// before the existing entry, so equal keys end up in reverse of their original order.
			ArrayList sorted = new ArrayList();
			foreach(NameValueCategoryBase Property in m_Properties)
			{
				bool Inserted = false;
				for(int x = 0; x < sorted.Count; x++)
				{
					NameValueCategoryBase comparer = (NameValueCategoryBase)sorted[x];
					switch(sType)
					{
						case SortFieldTypes.Category:
						{
							switch(ssType)
							{
								case SortTypes.Ascending:
									if(Property.Category.CompareTo(comparer.Category) <= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
								case SortTypes.Descending:
									if(Property.Category.CompareTo(comparer.Category) >= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
							}
							break;
						}
						case SortFieldTypes.Name:
						{
							switch(ssType)
							{
								case SortTypes.Ascending:
									if(Property.Name.CompareTo(comparer.Name) <= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
								case SortTypes.Descending:
									if(Property.Name.CompareTo(comparer.Name) >= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
							}
							break;
						}
						case SortFieldTypes.Value:
						{
							// Values are compared as their ToString text, with null treated as an
							// empty string, so 10 sorts before 9 in ascending order.
							string _PropertyValue = string.Empty;
							if(Property.Value != null)
								_PropertyValue = Property.Value.ToString();
							string _ComparerValue = string.Empty;
							if(comparer.Value != null)
								_ComparerValue = comparer.Value.ToString();
							switch(ssType)
							{
								case SortTypes.Ascending:
									if(_PropertyValue.CompareTo(_ComparerValue) <= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
								case SortTypes.Descending:
									if(_PropertyValue.CompareTo(_ComparerValue) >= 0)
									{
										sorted.Insert(x, Property);
										Inserted = true;
									}
									break;
							}
							break;
						}
					}
					if(Inserted)
						break;
				}
				if(!Inserted)
					sorted.Add(Property);
			}
			// Copies the result back into the existing ArrayList instance instead of replacing it,
			// so a reference taken earlier from Properties sees the new order.
			if(sorted.Count == m_Properties.Count)
			{
				m_Properties.Clear();
				foreach(NameValueCategoryBase Property in sorted)
					m_Properties.Add(Property);
			}
		}
		public void Merge(NameValueCategory M)
		{
			 Merge(M, false, false);
		}
		/// <summary>
		/// Overwrites Category, Name, Value and XPathLink from M. ID and ParentID are copied only
		/// when their flags are set, and M's AddType and HasChanged are never copied.
		/// </summary>
		public void Merge(NameValueCategory M, bool MergeID, bool MergeParentID)
		{
			Category	= M.Category;
			Name		= M.Name;
			Value		= M.Value;
			
			XPathLink	= M.XPathLink;

			if(MergeID)
				ID			= M.ID;

			if(MergeParentID)
				ParentID	= M.ParentID;

			// Appends copies of M's entries without removing or matching existing ones, so merging
			// the same source twice duplicates its entries. Each copy keeps the source ParentID
			// and refers to the same Value object.
			if(M.Properties.Count > 0)
			{
				foreach(NameValueCategoryBase Property in M.Properties)
				{
					AddProperty(Property.Category, Property.Name, Property.Value, Property.ParentID);
				}
			}

			// Marks the container changed even when M brought no entries.
			HasChanged	= true;
		}
	}
}
