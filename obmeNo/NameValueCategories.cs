using System;
using System.Collections;

namespace obmeNo
{
    /// <summary>
    /// Collection of NameValueCategory items with search, uniqueness, sorting and DataSet conversion support.
    /// </summary>
    public class NameValueCategories : IEnumerable
    {
        #region "Private Variables"
        /// <summary>
        /// Holds the error state and the comparison helpers (IsEmpty, IsDuplicate, ExistIn, CBool)
        /// that every search below depends on.
        /// </summary>
        private GenericLibBE genbe = new GenericLibBE();

        /// <summary>
        /// The internal NameValueCategory(s) list built as an ArrayList
        /// </summary>
        private ArrayList nvcs= new ArrayList();

        /// <summary>
        /// These three flags decide two things. During Add they decide whether a uniqueness search
        /// uses AbsoluteMatch. In GetSearchItemIndex they choose between CaseSensitve and
        /// CaseInSensitive. GetSearchIndexes and GetSearchItems never read them.
        /// </summary>
        private bool m_CategoryIsCaseSensitive;
        private bool m_NameIsCaseSensitive;
        private bool m_ValueIsCaseSensitive;
        /// <summary>
        /// The three unique flags are checked in Add in a fixed order: value, then name, then
        /// category. The first rule that applies handles the row, and the later rules are skipped.
        /// </summary>
        private bool useUniqueCategory;
        private bool useUniqueNamePerCategory;
        private bool useUniqueValuePerNamePerCategory;
        #endregion

        #region "ClassSetup"

        /// <summary>
        /// Every flag starts false. With no flags set, Add only appends, and duplicates are kept.
        /// </summary>
        public NameValueCategories()
        {
            
        }
        #endregion

        #region "Enumerations"
        /// <summary>
        /// When retrieving single items from the collection, how should the search items be handled
        /// </summary>
        public enum GetItemTypes {
            /// <summary>
            /// Search on the Category key item
            /// </summary>
            byCategory,
            /// <summary>
            /// Search on the Name key item
            /// </summary>
            byName,
            /// <summary>
            /// Search on the Value element
            /// </summary>
            byValue,
            /// <summary>
            /// Search on the XPathLink element
            /// </summary>
            byXPath,
            /// <summary>
            /// Search on the AddType element
            /// </summary>
            byAddType,
            /// <summary>
            /// Search on the HasChanged element
            /// </summary>
            byHasChanged,
            /// <summary>
            /// Perform no search, return all objects
            /// </summary>
            ALL
        }
        /// <summary>
        /// Based on the search requirements, what value should be returned; Either the Value or Name uniquely 
        /// identified by the key item
        /// </summary>
        public enum GetItemValueTypes {
            /// <summary>
            /// Return the Name property of the row
            /// </summary>
            ReturnName,
            /// <summary>
            /// Return the Value property of the row (will return the called objects ToString)
            /// </summary>
            ReturnValue
        }
        /// <summary>
        /// How should the object insert into a current position in the collection
        /// </summary>
        public enum InsertTypes {
            /// <summary>
            /// If an object is already in the position, replace it
            /// </summary>
            ReplaceElement,
            /// <summary>
            /// Push existing elements in collection forward 1 element
            /// </summary>
            ActualInsert
        }
        /// <summary>
        /// When retrieving single or multiple items, how should the element be sorted
        /// </summary>
        public enum SortFieldTypes {
            /// <summary>
            /// Sort on the ID field
            /// </summary>
            ID,
            /// <summary>
            /// Sort on the Category field
            /// </summary>
            Category,
            /// <summary>
            /// Sort on the Name field
            /// </summary>
            Name,
            /// <summary>
            /// Sort on the Value field
            /// </summary>
            Value,
            /// <summary>
            /// Sort on the XPathLink element
            /// </summary>
            XPathLink,
            /// <summary>
            /// Sort on the ParentID field of the Child(Properties) element
            /// </summary>
            ParentID
        }
        /// <summary>
        /// How to sort the element
        /// </summary>
        public enum SortTypes {
            /// <summary>
            /// From left to right
            /// </summary>
            Ascending,
            /// <summary>
            /// From right to left
            /// </summary>
            Descending
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// External ErrorLogFile for writing of Errors Details
        /// </summary>
        public string ErrorLogFile 
        {
            // This only passes through to genbe. Where the details are written is decided there.
            get { return this.genbe.ErrorLogFile;  }
            set { this.genbe.ErrorLogFile = value; }
        }
        /// <summary>
        /// Have errors been set
        /// </summary>
        public bool HasErrors
        {
            // This stays true until ResetErrors is called. Only GetItem(ArrayList) and GetItems
            // clear it by themselves.
            get { return this.genbe.HasError; }
        }
        /// <summary>
        /// Get the current stored Error Message
        /// </summary>
        public string ErrorMessage 
        {
            get { return this.genbe.ErrorMessage; }
        }

        /// <summary>
        /// Is the Category element case sensitive for search comparisons
        /// </summary>
        public bool CategoryIsCaseSensitive
        {
            // This is read when searches are built and run, not when rows are added. Changing it
            // later does not re-check rows already stored.
            set { this.m_CategoryIsCaseSensitive = value; }
            get { return this.m_CategoryIsCaseSensitive; }
        }
        /// <summary>
        /// Is the Name element case sensitive for search comparisons
        /// </summary>
        public bool NameIsCaseSensitive 
        {
            set { this.m_NameIsCaseSensitive = value; }
            get { return this.m_NameIsCaseSensitive; }
        }
        /// <summary>
        /// Is the Value element case sensitive for search comparisons
        /// </summary>
        public bool ValueIsCaseSensitive
        {
            set { this.m_ValueIsCaseSensitive = value; }
            get { return this.m_ValueIsCaseSensitive; }
        }
        /// <summary>
        /// Parameter setting to ensure that the Category element value is always unique in the collection
        /// </summary>
        public bool UseUniqueCategory
        {
            // When true, an Add with a Category that is already present merges into that row
            // instead of adding a new one. This rule is only reached when the name and value rules
            // did not handle the row.
            set { this.useUniqueCategory = value; }
            get { return this.useUniqueCategory; }
        }
        /// <summary>
        /// Parameter setting to ensure that the Name element value is always unique in the collection
        /// </summary>
        public bool UseUniqueNamePerCategory
        {
            // When true, an Add with a Name already present (inside the same Category, if one is
            // given) merges into the existing row and keeps that row's position.
            set { this.useUniqueNamePerCategory = value; }
            get { return this.useUniqueNamePerCategory; }
        }
        /// <summary>
        /// Parameter setting to ensure that the Name Value element value is always unique in the collection
        /// </summary>
        public bool UseUniqueValuePerNamePerCategory
        {
            // When true, an Add whose Category, Name and Value all match an existing row is
            // dropped and returns -1. A non-matching row is appended. The name and category rules
            // are then skipped.
            set { this.useUniqueValuePerNamePerCategory = value; }
            get { return this.useUniqueValuePerNamePerCategory; }
        }
        #endregion
        #region "Functional Methods"
        /// <summary>
        /// Clear all errors from the internal container class
        /// </summary>
        public void ResetErrors()
        {
            // Clears only genbe's state. No rows are touched.
            this.genbe.ResetErrors();
        }
        /// <summary>
        /// Return the count of current NVC Items in the internal collection
        /// </summary>
        public int Count
        {
            get { return this.nvcs.Count; }
        }
        /// <summary>
        /// Add key value pair details to the collection
        /// </summary>
        /// <param name="Category">String value for the category</param>
        /// <param name="Name">String value for the name</param>
        /// <param name="Value">Object values to be passed, Value will be passed with a ToString() method when used for searches</param>
        public void Add(string Category, string Name, object Value)
        {
            // These overloads default to an empty XPath, AddType NEW and HasChanged false. They
            // ignore the index returned by the full overload.
            this.Add(Category, Name, Value, "", NameValueCategory.AddTypes.NEW, false);
        }
        /// <summary>
        /// Add key value pair details to the collection
        /// </summary>
        /// <param name="Category">String value for the category</param>
        /// <param name="Name">String value for the name</param>
        /// <param name="Value">Object values to be passed, Value will be passed with a ToString() method when used for searches</param>
        /// <param name="XPath">String path for row at which this value is located in an XML document</param>
        public void Add(string Category, string Name, object Value, string XPath)
        {
            this.Add(Category, Name, Value, XPath, NameValueCategory.AddTypes.NEW, false);
        }
        /// <summary>
        /// Add key value pair details to the collection
        /// </summary>
        /// <param name="Category">String value for the category</param>
        /// <param name="Name">String value for the name</param>
        /// <param name="Value">Object values to be passed, Value will be passed with a ToString() method when used for searches</param>
        /// <param name="HasChanged">Boolean value to denote whether the value in question has changed</param>
        public void Add(string Category, string Name, object Value, bool HasChanged)
        {
            this.Add(Category, Name, Value, "", NameValueCategory.AddTypes.NEW, HasChanged);
        }
        /// <summary>
        /// Add key value pair details to the collection
        /// </summary>
        /// <param name="Category">String value for the category</param>
        /// <param name="Name">String value for the name</param>
        /// <param name="Value">Object values to be passed, Value will be passed with a ToString() method when used for searches</param>
        /// <param name="Xpath">String path for row at which this value is located in an XML document</param>
        /// <param name="aType">The NameValueCategory.AddTypes enumeration to denote how the source was available</param>
        /// <param name="HasChanged">Boolean value to denote whether the value in question has changed</param>
        public int Add(string Category, string Name, object Value, string Xpath, NameValueCategory.AddTypes aType, bool HasChanged)
        {
            // Builds a new row with no Properties argument, so its Properties list is whatever
            // NameValueCategory's constructor supplies.
            NameValueCategory newRow = new NameValueCategory();
            newRow.Category = Category;
            newRow.Name = Name;
            newRow.Value = Value;
            newRow.XPathLink = Xpath;
            newRow.AddType = aType;
            newRow.HasChanged = HasChanged;
            return this.Add(newRow);
        }

        /// <summary>
        /// Add key value pair details to the collection
        /// </summary>
        /// <param name="Category">String value for the category</param>
        /// <param name="Name">String value for the name</param>
        /// <param name="Value">Object values to be passed, Value will be passed with a ToString() method when used for searches</param>
        /// <param name="Xpath">String path for row at which this value is located in an XML document</param>
        /// <param name="aType">The NameValueCategory.AddTypes enumeration to denote how the source was available</param>
        /// <param name="HasChanged">Boolean value to denote whether the value in question has changed</param>
        /// <param name="Properties">NameValueCategory collection object containing additional properties for this row</param>
        public int Add(string Category, string Name, object Value, string Xpath, NameValueCategory.AddTypes aType, bool HasChanged, ArrayList Properties)
        {
            NameValueCategory newRow = new NameValueCategory();
            newRow.Category = Category;
            newRow.Name = Name;
            newRow.Value = Value;
            newRow.XPathLink = Xpath;
            newRow.AddType = aType;
            newRow.HasChanged = HasChanged;
            // The list is stored as given. In Add(NameValueCategory), its items have their
            // ParentID overwritten with the row's new ID.
            newRow.Properties = Properties;
            return this.Add(newRow);
        }
        /// <summary>
        /// Add a NameValueCategory Object to the collection
        /// </summary>
        /// <param name="N">NameValueCategory to be added to the current internal collection</param>
        public int Add(NameValueCategory N)
        {            
            // Returns the position the row ended up at, or -1 when it was rejected, dropped as a
            // duplicate value, or an exception was recorded.
            int found = -1;
            try
            {
                ArrayList lSearch = new ArrayList();
                int uIndex = -1;
                bool exists=false;
                // A row needs at least a Category or a Name to be searchable. An empty Value is
                // accepted.
                if (this.genbe.IsEmpty(N.Name) && this.genbe.IsEmpty(N.Category))
                {
                    this.genbe.SetErrors("Category and Name cannot both be EMPTY values, Value may be EMPTY");
                    return found;
                }
                // This is the value rule. Because either Category or Name is non-empty (see the
                // check above), lSearch always gets at least one criterion here, so this block
                // always either drops or appends the row.
                if (!this.genbe.IsEmpty(N.Value) && this.useUniqueValuePerNamePerCategory)
                {
                    if (!this.genbe.IsEmpty(N.Category)) 
                    {
                        SearchTypes sT = new SearchTypes();
                        sT.SearchType = GetItemTypes.byCategory;
                        sT.SearchValue = N.Category;
                        // When the flag is false, SearchTypeSearch keeps its default,
                        // AbsoluteMatch, so GetSearchItemIndex still uses IsDuplicate for this
                        // criterion.
                        if (this.CategoryIsCaseSensitive)
                            sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                        lSearch.Add(sT);
                    }
                    if (!this.genbe.IsEmpty(N.Name)) 
                    {
                        SearchTypes sT = new SearchTypes();
                        sT.SearchType = GetItemTypes.byName;
                        sT.SearchValue = N.Name;
                        if (this.NameIsCaseSensitive)
                            sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                        lSearch.Add(sT);
                    }
                    if (lSearch.Count > 0)
                    {
                        SearchTypes sT = new SearchTypes();
                        sT.SearchType = GetItemTypes.byValue;
                        sT.SearchValue = N.Value;
                        if (this.ValueIsCaseSensitive)
                            sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                        lSearch.Add(sT);
                        // All criteria must match the same row: Category and Name where given,
                        // plus Value. Any match means the new row is discarded without an error.
                        if(this.IsValidElement(this.GetSearchItemIndex(lSearch)))
                        {
                            exists=true;
                            return found;
                        }
                        else
                        {
                            nvcs.Add(N);
                            found = (nvcs.Count-1);
                            // Setting exists stops the name and category rules from adding the
                            // same row a second time.
                            exists=true;
                        }
                    }
                }
                // This is the name rule. It is only reached when the value rule did not run, so
                // lSearch is still empty here.
                if (!this.genbe.IsEmpty(N.Name) && this.useUniqueNamePerCategory && !exists)
                {
                    if (!this.genbe.IsEmpty(N.Category)) 
                    {
                        SearchTypes sT = new SearchTypes();
                        sT.SearchType = GetItemTypes.byCategory;
                        sT.SearchValue = N.Category;
                        if (this.CategoryIsCaseSensitive)
                            sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                        lSearch.Add(sT);
                    }
                    SearchTypes sTC = new SearchTypes();
                    sTC.SearchType = GetItemTypes.byName;
                    sTC.SearchValue = N.Name;
                    if (this.NameIsCaseSensitive)
                        sTC.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                    lSearch.Add(sTC);
                    // If the Category is empty, only the Name is searched. A row with the same
                    // Name in any category then counts as a match.
                    uIndex = this.GetSearchItemIndex(lSearch);
                    if(this.IsValidElement(uIndex))
                    {
                        // GetItem returns the stored reference, so Merge changes the existing row
                        // in place. The existing row keeps its position, and N itself is not
                        // stored.
                        NameValueCategory oldRow = GetItem(uIndex);
                        oldRow.Merge(N);
                        nvcs.RemoveAt(uIndex);
                        nvcs.Insert(uIndex,oldRow);
                        found=uIndex;
                        exists = true;
                    }
                    else
                    {
                        nvcs.Add(N);
                        found = (nvcs.Count-1);
                        exists=true;
                    }
                }
                // This is the category rule. It only runs when neither earlier rule handled the
                // row.
                if (!this.genbe.IsEmpty(N.Category) && this.useUniqueCategory && !exists)
                {
                    SearchTypes sT = new SearchTypes();
                    sT.SearchType = GetItemTypes.byCategory;
                    sT.SearchValue = N.Category;
                    if (this.CategoryIsCaseSensitive)
                        sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                    lSearch.Add(sT);
                    uIndex = this.GetSearchItemIndex(lSearch);
                    if(this.IsValidElement(uIndex))
                    {
                        NameValueCategory oldRow = GetItem(uIndex);
                        oldRow.Merge(N);
                        nvcs.RemoveAt(uIndex);
                        nvcs.Insert(uIndex,oldRow);
                        found=uIndex;
                        exists = true;
                    }
                    else
                    {
                        nvcs.Add(N);
                        found = (nvcs.Count-1);
                        exists=true;
                    }
                }
                // With no uniqueness rule applying, the row is always appended, even if an
                // identical row exists.
                if (!exists)
                {
                    nvcs.Add(N);
                    found = (nvcs.Count-1);
                    exists=true;
                }
                // Stamps the final position as ID. For example, the fourth row added to an empty
                // list gets ID 3, or it keeps the ID of the merged row's index.
                if (found>-1)
                {
                    NameValueCategory newN = (NameValueCategory)nvcs[found];
                    newN.ID = found;
                    // Each child property is tagged with its parent's ID, so a sort by ParentID
                    // can group children under the row they belong to.
                    for(int i=0;i<newN.Properties.Count; i++)
                    {
                        NameValueCategoryBase newNVCBase = (NameValueCategoryBase)newN.Properties[i];
                        newNVCBase.ParentID = newN.ID;
                        // The RemoveAt/Insert pair at the same index puts the updated element back
                        // in place, so the order of the Properties is kept.
                        newN.Properties.RemoveAt(i);
                        newN.Properties.Insert(i,newNVCBase);
                    }
                    // Writes the row back at the same index, so the order of the collection does
                    // not change.
                    nvcs.RemoveAt(found);
                    nvcs.Insert(found,newN);
                }
            }
            catch (Exception Ex)
            {
                // A failure part-way can leave the row already added. found then holds that index
                // instead of -1.
                this.genbe.SetErrors(Ex);
            }
            return found;
        }

        /// <summary>
        /// With the passed ArrayList containing the search criteria, step through the collection to see if there is a positive match. Return the index of the first positive match.
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public int GetSearchItemIndex(ArrayList sItem)
        {
            // Returns the first index where every criterion matches (AND). It returns -1 when
            // nothing matches, when the criteria list is empty, or when an exception is recorded.
            int indexfound = -1;
            // found is declared outside the row loop. A criterion type with no case below, such as
            // ALL, leaves it as the previous criterion set it.
            bool found = false;
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = this.GetItemByIndex(i);
                    foreach (SearchTypes sT in sItem) 
                    {
                        switch (sT.SearchType) 
                        {
                            case GetItemTypes.byCategory:
                                // A row whose field is empty never matches, even when the search
                                // value is empty too.
                                found = false;
                                if (!this.genbe.IsEmpty(currentRow.Category)) 
                                {
                                    // Case handling comes from the collection's flags, not from
                                    // the criterion. So AbsoluteMatch means an exact match with or
                                    // without case, depending on the flag.
                                    GenericLibBE.IsDuplicateTypes compareType = GenericLibBE.IsDuplicateTypes.CaseInSensitive;
                                    if(this.m_CategoryIsCaseSensitive)
                                        compareType = GenericLibBE.IsDuplicateTypes.CaseSensitve;
                                    switch(sT.SearchTypeSearch)
                                    {
                                        case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                            if (this.genbe.IsDuplicate(currentRow.Category, sT.SearchValue.ToString(), compareType, false))
                                                found = true;
                                            break;
                                        default:
                                            if(this.genbe.ExistIn(currentRow.Category, sT.SearchValue.ToString()))
                                                found = true;
                                            break;
                                    }
                                }
                                break;
                            case GetItemTypes.byName:
                                found = false;
                                if (!this.genbe.IsEmpty(currentRow.Name))
                                {
                                    GenericLibBE.IsDuplicateTypes compareType = GenericLibBE.IsDuplicateTypes.CaseInSensitive;
                                    if(this.m_NameIsCaseSensitive)
                                        compareType = GenericLibBE.IsDuplicateTypes.CaseSensitve;
                                    switch(sT.SearchTypeSearch)
                                    {
                                        case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                            if (this.genbe.IsDuplicate(currentRow.Name, sT.SearchValue.ToString(), compareType, false))
                                                found = true;
                                            break;
                                        default:
                                            if(this.genbe.ExistIn(currentRow.Name, sT.SearchValue.ToString()))
                                                found = true;
                                            break;
                                    }
                                }
                                break;
                            case GetItemTypes.byValue:
                                found = false;
                                if (!this.genbe.IsEmpty(currentRow.Value))
                                {
                                    GenericLibBE.IsDuplicateTypes compareType = GenericLibBE.IsDuplicateTypes.CaseInSensitive;
                                    if(this.m_ValueIsCaseSensitive)
                                        compareType = GenericLibBE.IsDuplicateTypes.CaseSensitve;
                                    // Value is compared through ToString, so for example the int 5
                                    // and the string "5" match.
                                    string sValue = currentRow.Value.ToString();
                                    switch(sT.SearchTypeSearch)
                                    {
                                        case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                            if (this.genbe.IsDuplicate(sValue, sT.SearchValue.ToString(), compareType, false))
                                                found = true;
                                            break;
                                        default:
                                            if(this.genbe.ExistIn(sValue, sT.SearchValue.ToString()))
                                                found = true;
                                            break;
                                    }
                                }
                                break;
                            case GetItemTypes.byXPath:
                                found=false;
                                if (!this.genbe.IsEmpty(currentRow.XPathLink))
                                {                    
                                    switch(sT.SearchTypeSearch)
                                    {
                                        case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                            // XPath uses the two-argument IsDuplicate and ignores
                                            // the case flags.
                                            if (this.genbe.IsDuplicate(currentRow.XPathLink, sT.SearchValue.ToString()))
                                                found = true;
                                            break;
                                        default:
                                            if(this.genbe.ExistIn(currentRow.XPathLink, sT.SearchValue.ToString()))
                                                found = true;
                                            break;
                                    }
                                }
                                break;
                            case GetItemTypes.byAddType:
                                found = false;
                                if (!this.genbe.IsEmpty(currentRow.AddType))
                                {
                                    // AddType and HasChanged are compared by value. The
                                    // criterion's SearchValue must be an AddTypes value, or, for
                                    // HasChanged, something CBool accepts.
                                    if(currentRow.AddType.Equals(sT.SearchValue))
                                        found = true;
                                }
                                break;
                            case GetItemTypes.byHasChanged:
                                found = false;
                                if (!this.genbe.IsEmpty(currentRow.HasChanged))
                                {
                                    if(currentRow.HasChanged.Equals(this.genbe.CBool(sT.SearchValue)))
                                        found = true;
                                }
                                break;
                        }
                        // The first failed criterion ends the check of this row. The rest are
                        // skipped.
                        if (!found) 
                        {
                            break;
                        }
                    }
                    if(found)
                    {
                        indexfound = i;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return indexfound;
        }
        /// <summary>
        /// With the passed ArrayList containing the Get Criteria(s), locate all indexes for the elements that match the passed criteria
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public ArrayList GetSearchIndexes(ArrayList sItem)
        {
            // Returns every matching index in ascending order. Unlike GetSearchItemIndex, this
            // uses the two-argument IsDuplicate, ignores the case flags, and does not skip rows
            // with empty fields.
            ArrayList indexfound = new ArrayList();
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    // This is reset for each row. An empty criteria list leaves it false, so
                    // nothing matches. ALL falls to the default and matches.
                    bool found = false;
                    NameValueCategory currentRow = this.GetItemByIndex(i);
                    foreach (SearchTypes sT in sItem) 
                    {
                        switch (sT.SearchType) 
                        {
                            case GetItemTypes.byCategory:
                                switch(sT.SearchTypeSearch)
                                {
                                    case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                        found = this.genbe.IsDuplicate(currentRow.Category, sT.SearchValue.ToString());
                                        break;
                                    default:
                                        found = this.genbe.ExistIn(currentRow.Category, sT.SearchValue.ToString());
                                        break;
                                }
                                break;
                            case GetItemTypes.byName:
                                switch(sT.SearchTypeSearch)
                                {
                                    case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                        found = this.genbe.IsDuplicate(currentRow.Name, sT.SearchValue.ToString());
                                        break;
                                    default:
                                        found = this.genbe.ExistIn(currentRow.Name, sT.SearchValue.ToString());
                                        break;
                                }
                                break;
                            case GetItemTypes.byValue:
                                // A null Value is compared as an empty string instead of throwing.
                                string sValue = string.Empty;
                                if (currentRow.Value!= null)
                                {
                                    sValue = currentRow.Value.ToString();
                                }
                                switch(sT.SearchTypeSearch)
                                {
                                    case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                        found = this.genbe.IsDuplicate(sValue, sT.SearchValue.ToString());
                                        break;
                                    default:
                                        found = this.genbe.ExistIn(sValue, sT.SearchValue.ToString());
                                        break;
                                }
                                break;
                            case GetItemTypes.byXPath:
                                switch(sT.SearchTypeSearch)
                                {
                                    case SearchTypes.GetSearchTypes.AbsoluteMatch:
                                        found = this.genbe.IsDuplicate(currentRow.XPathLink, sT.SearchValue.ToString());
                                        break;
                                    default:
                                        found = this.genbe.ExistIn(currentRow.XPathLink, sT.SearchValue.ToString());
                                        break;
                                }
                                break;
                            case GetItemTypes.byAddType:
                                found = currentRow.AddType.Equals(sT.SearchValue);
                                break;
                            case GetItemTypes.byHasChanged:
                                found = currentRow.HasChanged.Equals(this.genbe.CBool(sT.SearchValue));
                                break;
                            // ALL, or any value not listed, counts as a match.
                            default:
                                found = true;
                                break;
                        }
                        if (!found) 
                        {
                            break;
                        }
                    }
                    if(found)
                    {
                        indexfound.Add(i);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return indexfound;
        }
        /// <summary>
        /// With the passed ArrayList containing the Get Criteria(s), locate all NameValueCategory elements that match the passed criteria.
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public NameValueCategories GetSearchItems(ArrayList sItem)
        {
            // The results are new rows in a new collection with default settings. Their IDs are
            // renumbered from 0, their Properties are not copied, and changing them does not
            // change this collection.
            NameValueCategories lFound = new NameValueCategories();
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    // An empty criteria list matches nothing. ALL matches every row.
                    bool found = false;
                    NameValueCategory currentRow = this.GetItemByIndex(i);
                    foreach (SearchTypes sT in sItem) 
                    {
                        switch (sT.SearchType) 
                        {
                            case GetItemTypes.byCategory:
                                // Only the stored side is trimmed. Both sides are lower-cased, so
                                // " Main " matches "main", but "main " as a search value does not.
                                // A null Category, Name or XPathLink throws, and the exception is
                                // recorded.
                                found = currentRow.Category.Trim().ToLower().CompareTo(sT.SearchValue.ToString().ToLower()) == 0;
                                break;
                            case GetItemTypes.byName:
                                found = currentRow.Name.Trim().ToLower().CompareTo(sT.SearchValue.ToString().ToLower()) == 0;
                                break;
                            case GetItemTypes.byValue:
                                string sValue = string.Empty;
                                if (currentRow.Value!= null)
                                {
                                    sValue = currentRow.Value.ToString();
                                }
                                found = sValue.Trim().ToLower().CompareTo(sT.SearchValue.ToString().ToLower()) == 0;
                                break;
                            case GetItemTypes.byXPath:
                                found=currentRow.XPathLink.Trim().ToLower().CompareTo(sT.SearchValue.ToString().ToLower()) == 0;
                                break;
                            case GetItemTypes.byAddType:
                                found = currentRow.AddType.Equals(sT.SearchValue);
                                break;
                            case GetItemTypes.byHasChanged:
                                found = currentRow.HasChanged.Equals(this.genbe.CBool(sT.SearchValue));
                                break;
                            default:
                                found = true;
                                break;
                        }
                        if (!found) 
                        {
                            break;
                        }
                    }
                    if(found)
                    {
                        // This goes through the public Add. The new collection has every flag
                        // false, so no rows are merged or dropped here.
                        lFound.Add(currentRow.Category,currentRow.Name,currentRow.Value, currentRow.XPathLink, currentRow.AddType, currentRow.HasChanged);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return lFound;
        }
        /// <summary>
        /// When passed an element index, check that the element is valid to be retrieved from the current collection
        /// </summary>
        /// <param name="Index">Value of element row in the collection</param>
        public bool IsValidElement(int Index)
        {
            // Valid range is 0 to Count-1. Count itself is not valid, so this check also stops
            // Insert from appending at the end.
            return (Index>-1 && Index <this.nvcs.Count);
        }
        /// <summary>
        /// Retrieve NameValueCategory object by it's element index in the collection
        /// </summary>
        /// <param name="Index">Value of element row in the collection</param>
        public NameValueCategory GetItemByIndex(int Index)
        {
            // An invalid index returns a new blank row, not null. Callers cannot tell it apart
            // from a real empty row without IsValidElement.
            NameValueCategory returnobj = new NameValueCategory();
            try
            {
                if (this.IsValidElement(Index))
                {
                    returnobj = (NameValueCategory)nvcs[Index];
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return returnobj;
        }


        /// <summary>
        /// Retrieve NameValueCategory by it's ID Value
        /// </summary>
        /// <param name="ID">ID value of current NameValueCategoryobject</param>
        public NameValueCategory GetItemByID(int ID)
        {
            // This is a linear scan for the first row with this ID. IDs are only stamped by Add,
            // so after a remove or sort they may no longer match positions. It returns a blank row
            // when no row matches.
            NameValueCategory returnobj = new NameValueCategory();
            try
            {
                // A negative ID records an error. An ID that is simply not found does not.
                if (ID > -1)
                {
                    foreach (NameValueCategory N in nvcs)
                    {
                        if (N.ID == ID)
                        {
                            returnobj = N;
                            break;
                        }
                    }
                }
                else
                {
                    this.genbe.SetErrors(new Exception("ID out of range"), "GetItemByID");
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return returnobj;
        }

        /// <summary>
        /// Retrieve the first NameValueCategory that matches the passed search criteria
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public NameValueCategory GetItem(ArrayList sItem)
        {
            // Clears earlier errors so that HasError below reflects only this search.
            this.genbe.ResetErrors();
            NameValueCategory returnobj = new NameValueCategory();
            try
            {
                int ItemIndex = this.GetSearchItemIndex(sItem);
                if (!this.genbe.HasError)
                {
                    if (ItemIndex > -1)
                    {
                        returnobj = this.GetItemByIndex(ItemIndex);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return returnobj;
        }
        /// <summary>
        /// Retrieve the NameValueCategory objects located at the passed element indexes
        /// </summary>
        /// <param name="Elements">ArrayList containing the element indexes to be retrieved</param>
        public ArrayList GetItems(ArrayList Elements)
        {
            // Clears earlier errors. Indexes outside the range are skipped silently, and the
            // result holds references to the stored rows.
            this.genbe.ResetErrors();
            ArrayList returnobj = new ArrayList();
            try
            {
                // The foreach unboxes to int, so a non-int element throws and is recorded, leaving
                // a partial result.
                foreach (int i in Elements)
                {
                    if (this.IsValidElement(i))
                    {
                        returnobj.Add(this.GetItemByIndex(i));
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return returnobj;
        }
        /// <summary>
        /// Retrieve the Value (return string approximation from the ToString() method) or Name of elements in the collection by matching the passed Category on an AbsoluteMatch and omitting case in comparison
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="gType">GetItemValueTypes enumeration to denote which element to return, Name or Value</param>
        public string GetItemValueByCategory(string sCategory, GetItemValueTypes gType)
        {
            // Returns the Name or Value of the first row whose Category matches, or an empty
            // string if none does.
            string lReturn = string.Empty;
            bool found = false;
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = (NameValueCategory)this.nvcs[i];
                    if (this.genbe.IsDuplicate(currentRow.Category, sCategory))
                    {
                        switch (gType)
                        {
                            case GetItemValueTypes.ReturnName:
                                lReturn = currentRow.Name;
                                found = true;
                                break;
                            case GetItemValueTypes.ReturnValue:
                                // A null Value throws here. The exception is recorded and an empty
                                // string is returned.
                                lReturn = currentRow.Value.ToString();
                                found = true;
                                break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                return lReturn;
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItemValueByCategory");
            }
            return lReturn;
        }
        /// <summary>
        /// Retrieve the Value (return string approximation from the ToString() method) or Name of elements in the collection by matching the passed Category on an AbsoluteMatch and omitting case in comparison
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="gType">GetItemValueTypes enumeration to denote which element to return, Name or Value</param>
        public ArrayList GetItemValuesByCategory(string sCategory, GetItemValueTypes gType)
        {
            // Collects the Name or Value of every row with this Category, in collection order. A
            // null Value stops the loop and returns what was collected up to that point.
            ArrayList lReturn = new ArrayList();
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = (NameValueCategory)this.nvcs[i];
                    if (this.genbe.IsDuplicate(currentRow.Category, sCategory))
                    {
                        switch (gType)
                        {
                            case GetItemValueTypes.ReturnName:
                                lReturn.Add(currentRow.Name);
                                break;
                            case GetItemValueTypes.ReturnValue:
                                lReturn.Add(currentRow.Value.ToString());
                                break;
                        }
                    }
                }
                return lReturn;
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItemValueByCategory");
            }
            return lReturn;
        }
        /// <summary>
        /// Retrieve the Value (return string approximation from the ToString() method) from the NameValueCategory object in the collection by matching the passed Name on an AbsoluteMatch and omitting case in comparison
        /// </summary>
        /// <param name="sName">String value to be compared on the Name</param>
        public string GetItemValueByName(string sName)
        {
            // Matches on Name across all categories and returns the first Value as a string, or an
            // empty string when nothing matches.
            string lReturn = string.Empty;
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = (NameValueCategory)this.nvcs[i];
                    if (this.genbe.IsDuplicate(currentRow.Name, sName))
                    {
                        lReturn = currentRow.Value.ToString();
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItemValuesByCategory");
            }
            return lReturn;
        }
        /// <summary>
        /// Retrieve the Value (return string approximation from the ToString() method) from the NameValueCategory object in the collection by matching the passed Category and Name on an AbsoluteMatch and omitting case in comparison
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="sName">String value to be compared on the Name</param>
        public string GetItemValueByCategoryName(string sCategory, string sName)
        {
            // Both Category and Name must match. This method is what ExportToDataSet uses to fill
            // each column's DefaultValue.
            string lReturn = string.Empty;
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = (NameValueCategory)this.nvcs[i];
                    if (this.genbe.IsDuplicate(currentRow.Category, sCategory)
                        && this.genbe.IsDuplicate(currentRow.Name, sName))
                    {
                        lReturn = currentRow.Value.ToString();
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItemValueByCategory");
            }
            return lReturn;
        }
        /// <summary>
        /// Retrieve the Value (Not ToString) from the NameValueCategory object in the collection by matching the passed Category and Name on an AbsoluteMatch and omitting case in comparison
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="sName">String value to be compared on the Name</param>
        public object GetItemObjectValueByCategoryName(string sCategory, string sName)
        {
            // Returns the stored object itself, or an empty string when nothing matches, so null
            // means a matched row whose Value is null.
            object lReturn = string.Empty;
            try
            {
                for (int i = 0; i < this.nvcs.Count; i++)
                {
                    NameValueCategory currentRow = (NameValueCategory)this.nvcs[i];
                    if (this.genbe.IsDuplicate(currentRow.Category, sCategory)
                        && this.genbe.IsDuplicate(currentRow.Name, sName))
                    {
                        lReturn = currentRow.Value;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItemValueByCategory");
            }
            return lReturn;
        }

        /// <summary>
        /// Retrieve the first instance of a NameValueCategory object. IF an invalid index is passed, return NameValueCategory as a blank NVC, ensure to test both IsValidElement and GetItem for Empty checks
        /// </summary>
        /// <param name="Index">Value of element row in the collection</param>
        public NameValueCategory GetItem(int Index)
        {
            // Returns the stored reference, so changes made through it apply to the collection. An
            // invalid index returns a blank row.
            NameValueCategory returnobj = new NameValueCategory();
            try
            {
                if (this.IsValidElement(Index))
                {
                    returnobj = (NameValueCategory)nvcs[Index];
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "GetItem");
            }
            return returnobj;
        }
        /// <summary>
        /// Retrieve the first instance of a NameValueCategory object by the items Category and Name properties on an AbsoluteMatch search with Case being omitted in the search
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="sName">String value to be compared on the Name</param>
        public NameValueCategory GetItem(string sCategory, string sName)
        {
            // An empty Value is not added as a criterion, so this matches on Category and Name
            // only.
            return this.GetItem(sCategory, sName, string.Empty);
        }
        /// <summary>
        /// Retrieve the first instance of a NameValueCategory object by the items Category, Name and Value properties on an AbsoluteMatch search with Case being omitted in the search
        /// </summary>
        /// <param name="sCategory">String value to be compared on the Category</param>
        /// <param name="sName">String value to be compared on the Name</param>
        /// <param name="sValue">String value to be compared on the Value (Uses a ToString conversion on the Value)</param>
        public NameValueCategory GetItem(string sCategory, string sName, string sValue)
        {
            NameValueCategory returnobj = new NameValueCategory();
            try
            {
                ArrayList lSearchItems = new ArrayList();
                // Only non-empty arguments become criteria. With all three empty, nothing is
                // searched and a blank row is returned.
                if (!this.genbe.IsEmpty(sCategory))
                {
                    SearchTypes sT = new SearchTypes();
                    sT.SearchType = GetItemTypes.byCategory;
                    sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                    sT.SearchValue = sCategory;
                    lSearchItems.Add(sT);
                }
                if (!this.genbe.IsEmpty(sName))
                {
                    SearchTypes sT = new SearchTypes();
                    sT.SearchType = GetItemTypes.byName;
                    sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                    sT.SearchValue = sName;
                    lSearchItems.Add(sT);
                }
                if (!this.genbe.IsEmpty(sValue))
                {
                    SearchTypes sT = new SearchTypes();
                    sT.SearchType = GetItemTypes.byValue;
                    sT.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                    sT.SearchValue = sValue;
                    lSearchItems.Add(sT);
                }
                if (lSearchItems.Count > 0)
                {
                    int Index = this.GetSearchItemIndex(lSearchItems);
                    if (this.IsValidElement(Index))
                    {
                        returnobj = this.GetItemByIndex(Index);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return returnobj;
        }
        /// <summary>
        /// Checks whether the passed category already exists within the internal list of category elements
        /// </summary>
        /// <param name="Category">Value for the Category tag to be checked</param>
        public bool CategoryExist(string Category)
        {
            // GetCategories() only removes duplicates when UseUniqueCategory is set, but the scan
            // here still finds the value either way.
            ArrayList Source = this.GetCategories();
            return this.CategoryExist(Source, Category, true);
        }
        private bool CategoryExist(ArrayList Source, string Category)
        {
            return this.CategoryExist(Source, Category,true);
        }
        /// <summary>
        /// When uniqueList is false and UseUniqueCategory is off, this always returns false. That
        /// is how GetCategories(false) keeps duplicates in that case.
        /// </summary>
        private bool CategoryExist(ArrayList Source, string Category, bool uniqueList)
        {   
            bool found = false;
            if(this.useUniqueCategory || uniqueList)
            {
                foreach(string Match in Source)
                {
                    if(this.genbe.IsDuplicate(Match, Category))
                    {
                        found=true;
                        break;
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Return a list of current Categories in the collection that is forced with a unique selection
        /// </summary>
        public ArrayList GetUniqueCategories()
        {
            // Always removes duplicates by passing true through the two-argument overload. The
            // first spelling seen is kept.
            ArrayList returnobj = new ArrayList();
            for (int i = 0; i < this.nvcs.Count; i++)
            {
                NameValueCategory current = (NameValueCategory)this.nvcs[i];
                if (!this.CategoryExist(returnobj, current.Category))
                {
                    returnobj.Add(current.Category);
                }

            }
            return returnobj;
        }
        /// <summary>
        /// Return a list of current Categories in the collection
        /// </summary>
        public ArrayList GetCategories()
        {
            // With AllowDuplicates false, duplicates are still only removed when UseUniqueCategory
            // is set (see CategoryExist).
            return this.GetCategories(false);
        }
        /// <summary>
        /// Return a list of current Categories in the collection
        /// </summary>
        /// <param name="AllowDuplicates">True will disable duplicate checking in search and return all Category </param>
        public ArrayList GetCategories(bool AllowDuplicates)
        {
            ArrayList returnobj = new ArrayList();
            for (int i = 0; i < this.nvcs.Count; i++)
            {
                NameValueCategory current = (NameValueCategory)this.nvcs[i];
                if (!AllowDuplicates)
                {
                    // false lets UseUniqueCategory decide whether duplicates are removed.
                    if (!this.CategoryExist(returnobj, current.Category, false))
                    {
                        returnobj.Add(current.Category);
                    }
                }
                else
                {
                    returnobj.Add(current.Category);

                }

            }
            return returnobj;
        }
        /// <summary>
        /// Return a list of current Categories based in the collection in a unique array. Will scan for current elements and ensure uniqueness based on the passed search criteria
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public ArrayList GetCategories(ArrayList sItem)
        {
            // The search goes through GetSearchItems (lower-cased, trimmed on the row side). The
            // categories found always have their duplicates removed.
            ArrayList lCategories = new ArrayList();
            try
            {
                NameValueCategories lFound = this.GetSearchItems(sItem);
                for (int i = 0; i < lFound.Count; i++)
                {
                    NameValueCategory current = lFound.GetItemByIndex(i);
                    if (!this.CategoryExist(lCategories, current.Category))
                    {
                        lCategories.Add(current.Category);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return lCategories;
        }
        /// <summary>
        /// Checks whether the passed name already exists within the internal list of name elements
        /// </summary>
        /// <param name="Name">Value for the Name tag to be checked</param>
        public bool NameExist(string Name)
        {
            // GetNames() only removes duplicates when UseUniqueNamePerCategory is set. Lookup
            // still works on the list either way.
            ArrayList Source = this.GetNames();
            return this.NameExist(Source, Name, true);
        }
        private bool NameExist(ArrayList Source, string Name)
        {
            return this.NameExist(Source, Name, true);
        }
        /// <summary>
        /// Same rule as CategoryExist: with useUniqueList false and UseUniqueNamePerCategory off,
        /// this always returns false.
        /// </summary>
        private bool NameExist(ArrayList Source, string Name, bool useUniqueList)
        {   
            bool found = false;
            if(this.useUniqueNamePerCategory || useUniqueList)
            {
                foreach(string Match in Source)
                {
                    if(this.genbe.IsDuplicate(Match, Name))
                    {
                        found=true;
                        break;
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Retrieve a list of names within the collection, ensuring only unique names are retrieved
        /// </summary>
        public ArrayList GetUniqueNames()
        {
            // Names across all categories, with duplicates removed, first spelling kept.
            ArrayList returnobj = new ArrayList();
            for (int i = 0; i < this.nvcs.Count; i++)
            {
                NameValueCategory current = GetItemByIndex(i);
                if (!this.NameExist(returnobj, current.Name, true))
                {
                    returnobj.Add(current.Name);
                }
            }
            return returnobj;
        }
        /// <summary>
        /// Retrieve a list of names within the collection for the passed Category, ensuring only unique names are retrieved.
        /// </summary>
        /// <param name="byCategory">Category to look for exact match on</param>
        public ArrayList GetUniqueNames(string byCategory)
        {
            ArrayList returnobj = new ArrayList();
            // An empty category returns an empty list rather than every name.
            if (!this.genbe.IsEmpty(byCategory))
            {
                ArrayList sCategory = new ArrayList();
                SearchTypes sCriteria = new SearchTypes();
                sCriteria.SearchValue = byCategory;
                // SearchTypeSearch has no effect here, because GetNames uses GetSearchItems, which
                // always does a trimmed, lower-cased comparison.
                sCriteria.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                sCriteria.SearchType = GetItemTypes.byCategory;
                sCategory.Add(sCriteria);
                ArrayList lNames = this.GetNames(sCategory);
                for (int i = 0; i < lNames.Count; i++)
                {
                    string currentValue = lNames[i].ToString();
                    // A second pass removes duplicates regardless of UseUniqueNamePerCategory,
                    // because GetNames(sItem) only does so when that flag is set.
                    if (!this.NameExist(returnobj, currentValue, true))
                    {
                        returnobj.Add(currentValue);
                    }
                }
            }
            return returnobj;
        }
        /// <summary>
        /// Return a list of current Names in the collection
        /// </summary>
        public ArrayList GetNames()
        {
            // Duplicates are only removed when UseUniqueNamePerCategory is set.
            ArrayList returnobj = new ArrayList();
            for (int i = 0; i < nvcs.Count; i++)
            {
                NameValueCategory current = GetItemByIndex(i);
                if (!this.NameExist(returnobj, current.Name, false))
                {
                    returnobj.Add(current.Name);
                }
            }
            return returnobj;
        }
        /// <summary>
        /// Return a list of current Names in the collection based on the search parameters defined
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public ArrayList GetNames(ArrayList sItem)
        {
            return this.GetNames(sItem, false);
        }
        /// <summary>
        /// Return a list of current Names in the collection based on the search parameters defined
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        /// <param name="AllowCaseInSensitiveDuplicates">True will allow insensitive duplicate names to be added, False will not</param>
        public ArrayList GetNames(ArrayList sItem, bool AllowCaseInSensitiveDuplicates)
        {
            // Empty and null names are skipped. When AllowCaseInSensitiveDuplicates is false,
            // duplicates are still only removed if UseUniqueNamePerCategory is set.
            ArrayList lNames = new ArrayList();
            try
            {
                NameValueCategories lFound = this.GetSearchItems(sItem);
                for (int i = 0; i < lFound.Count; i++)
                {
                    NameValueCategory current = lFound.GetItemByIndex(i);
                    if (current.Name != null && current.Name != string.Empty)
                    {
                        if (!AllowCaseInSensitiveDuplicates)
                        {
                            if (!this.NameExist(lNames, current.Name, false))
                            {
                                lNames.Add(current.Name);
                            }
                        }
                        else
                        {
                            lNames.Add(current.Name);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return lNames;
        }
        /// <summary>
        /// Return a list of current (all) Values in the collection
        /// </summary>
        public ArrayList GetValues()
        {
            // One entry per row, null included, in collection order.
            ArrayList returnobj = new ArrayList();
            for (int i = 0; i < nvcs.Count; i++)
            {
                NameValueCategory current = GetItemByIndex(i);
                returnobj.Add(current.Value);
            }
            return returnobj;
        }
        /// <summary>
        /// Return a list of current Values in the collection based on the search parameters defined
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public ArrayList GetValues(ArrayList sItem)
        {
            ArrayList lValue = new ArrayList();
            try
            {
                NameValueCategories lFound = this.GetSearchItems(sItem);
                for (int i = 0; i < lFound.Count; i++)
                {
                    NameValueCategory current = lFound.GetItemByIndex(i);
                    lValue.Add(current.Value);
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return lValue;
        }
        /// <summary>
        /// Return a list of current XPathLinks in the collection based on the search parameters defined
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public ArrayList GetXPathLinks(ArrayList sItem)
        {
            ArrayList lXPathLink = new ArrayList();
            try
            {
                NameValueCategories lFound = this.GetSearchItems(sItem);
                for (int i = 0; i < lFound.Count; i++)
                {
                    NameValueCategory current = lFound.GetItemByIndex(i);
                    lXPathLink.Add(current.XPathLink);
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
            return lXPathLink;
        }
        /// <summary>
        /// Remove NameValueCategory object(s) from the collection based on the search parameters defined
        /// </summary>
        /// <param name="sItem">ArrayList containing the GetItemTypes and Values to be compared on</param>
        public void Remove(ArrayList sItem)
        {
            // The indexes come back in ascending order. Removing from the end keeps the indexes
            // still pending valid. For example, with [1,3], removing 1 first would shift the row
            // at 3 to 2.
            ArrayList lRemove = this.GetSearchIndexes(sItem);
            if (lRemove.Count > 0)
            {
                // The remaining rows keep their old ID values. Nothing is renumbered.
                for (int i = lRemove.Count - 1; i > -1; i--)
                {
                    int index = int.Parse(lRemove[i].ToString());
                    this.RemoveAT(index);
                }
            }
        }
        /// <summary>
        /// Remove a NameValueCategory from the collection by matching the Category and Name passed
        /// </summary>
        /// <param name="Category">String value to be compared on the Category</param>
        /// <param name="Name">String value to be compared on the Name</param>
        public void RemoveByCategoryName(string Category,string Name)
        {
            // No SearchTypeSearch is set, so both criteria keep the default AbsoluteMatch, with
            // case decided by the collection flags.
            ArrayList sItem = new ArrayList();
            bool found = false;
            if (!this.genbe.IsEmpty(Category))
            {
                SearchTypes sT = new SearchTypes();
                sT.SearchType = GetItemTypes.byCategory;
                sT.SearchValue = Category;
                sItem.Add(sT);
                found = true;
            }
            if (!this.genbe.IsEmpty(Name))
            {
                SearchTypes sT = new SearchTypes();
                sT.SearchType = GetItemTypes.byName;
                sT.SearchValue = Name;
                sItem.Add(sT);
                found=true;
            }
            // At least one of Category or Name must be given. Otherwise nothing is removed.
            if (found)
            {
                bool removed = false;
                // Repeats the search from the start after each removal until no row matches. This
                // costs one full scan for each row removed, plus a final one.
                do
                {
                    removed=false;
                    int Index = this.GetSearchItemIndex(sItem);
                    if (this.IsValidElement(Index))
                    {
                        nvcs.RemoveAt(Index);
                        removed = true;
                    }
                } while (removed);
            }
        }
        /// <summary>
        /// Remove a NameValueCategory from the collection by matching the element index passed
        /// </summary>
        /// <param name="Index">Value of element row in the collection</param>
        public void RemoveAT(int Index)
        {
            // An invalid index is ignored without recording an error.
            try
            {
                if (IsValidElement(Index))
                {
                    nvcs.RemoveAt(Index);
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex);
            }
        }
        /// <summary>
        /// Remove all current NameValueCategory elements from the collection
        /// </summary>
        public void RemoveALL()
        {
            // No error state is touched.
            this.nvcs.Clear();
        }
        /// <summary>
        /// Add a NameValueCategory to the collection at a specific element location
        /// </summary>
        /// <param name="Element">Value of element row in the collection</param>
        /// <param name="N">NameValueCategory object to be added</param>
        /// <param name="iType">InsertTypes enumeration to denote how the NameValueCategory object should be added</param>
        public void Insert(int Element, NameValueCategory N, InsertTypes iType)
        {
            try
            {
                // Element must be an existing index. Inserting at Count (appending) is rejected
                // with a recorded error, so use Add for that.
                if (this.IsValidElement(Element))
                {
                    switch (iType)
                    {
                        // The row is stored as given. No uniqueness check runs, and no ID or
                        // ParentID is stamped.
                        case InsertTypes.ActualInsert:
                            nvcs.Insert(Element, N);
                            break;
                        case InsertTypes.ReplaceElement:
                            this.RemoveAT(Element);
                            nvcs.Insert(Element, N);
                            break;
                    }
                }
                else
                {
                    this.genbe.SetErrors(new Exception("Invalid Element value for Insert requested"), "Insert");
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "Insert");
            }
        }
        /// <summary>
        /// Add a NameValueCategories collection object to the current collection. NameValueCategory(s) will be entirely indexed, no action will be taken with element order
        /// </summary>
        /// <param name="mNVC">NameValueCategories collection object (mNVC) to be merged with the current NameValueCategories collection object</param>
        public bool Merge(NameValueCategories mNVC)
        {
            // Each incoming row goes through Add, so this collection's unique flags can merge or
            // drop it. The result is still true in those cases.
            bool returnval = true;
            try
            {
                // Merging into itself would add to the list while looping over it, so that case
                // returns true and does nothing.
                if (mNVC != this)
                {
                    for (int i = 0; i < mNVC.Count; i++)
                    {
                        NameValueCategory row = mNVC.GetItemByIndex(i);
                        // The same object reference is stored, and Add overwrites its ID. The row
                        // in mNVC then carries this collection's index.
                        this.Add(row);
                    }
                }
            }
            catch(Exception Ex)
            {
                returnval = false;
                this.genbe.SetErrors(Ex, "Merge");
            }
            return returnval;
        }
        #endregion

        #region "Enumerations and Iterations"
        /// <summary>
        /// Enumerates a copy of the current NameValueCategory(s)
        /// </summary>
        public IEnumerator GetEnumerator()
        { 
            // Enumerating a copy lets callers add or remove rows while looping without breaking
            // the enumerator. The rows themselves are shared.
            return new ArrayList(nvcs).GetEnumerator();
        }
        #endregion

        #region "Sorting"
        /// <summary>
        /// Internal Sort using the default SortTypes.Ascending value
        /// </summary>
        public void Sort(SortFieldTypes sType)
        {
            this.Sort(sType,SortTypes.Ascending);
        }
        /// <summary>
        /// Sort the collection as Ascending of Descending based on the SortFieldTypes
        /// </summary>
        public void Sort(SortFieldTypes sType, SortTypes ssType)
        {
            // This is an insertion sort: each row goes in front of the first placed row it does
            // not follow. Rows with equal keys therefore end in reverse order. For example, IDs 2a
            // and 2b added in that order sort as 2b, 2a. The IDs are not renumbered afterwards.
            try
            {
                ArrayList sorted = new ArrayList();
                foreach(NameValueCategory current in nvcs)
                {
                    bool inserted = false;
                    for (int i = 0; i < sorted.Count; i++)
                    {
                        NameValueCategory sortedItem = (NameValueCategory)sorted[i];
                        switch(sType)
                        {
                            case SortFieldTypes.ID:
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        if(current.ID>sortedItem.ID)
                                        {
                                            // continue moves on to the next placed row. The break
                                            // after the switch only ends the scan once inserted is
                                            // set.
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        if(current.ID<sortedItem.ID)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                }
                                break;
                            case SortFieldTypes.Category:
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        // This is a culture-aware string CompareTo. A null
                                        // Category, Name or XPathLink on the incoming row throws,
                                        // and the sort is abandoned.
                                        if(current.Category.CompareTo(sortedItem.Category)>0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        if(current.Category.CompareTo(sortedItem.Category)<0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                }
                                break;
                            case SortFieldTypes.Name:
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        if(current.Name.CompareTo(sortedItem.Name)>0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        if(current.Name.CompareTo(sortedItem.Name)<0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                }
                                break;
                            case SortFieldTypes.Value:
                                string valItem = string.Empty;
                                if (current.Value != null)
                                {
                                    valItem = current.Value.ToString();
                                }
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        // A null Value, incoming or placed, compares as an empty
                                        // string.
                                        if(valItem.CompareTo(Convert.ToString(sortedItem.Value))>0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        if(valItem.CompareTo(Convert.ToString(sortedItem.Value))<0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                }
                                break;
                            case SortFieldTypes.XPathLink:
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        if(current.XPathLink.CompareTo(sortedItem.XPathLink)>0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        if(current.XPathLink.CompareTo(sortedItem.XPathLink)<0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                }
                                break;
                            case SortFieldTypes.ParentID:
                                switch(ssType)
                                {
                                    case SortTypes.Ascending:
                                        if(current.ParentID>sortedItem.ParentID)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        break;
                                    case SortTypes.Descending:
                                        // The condition is written the other way round from the
                                        // other branches, but the order is the same: insert before
                                        // the first row whose ParentID is not greater.
                                        if(current.ParentID>=sortedItem.ParentID)
                                        {
                                            sorted.Insert(i,current);
                                            inserted =true;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                        break;
                                }
                                break;
                        }
                        if (inserted)
                        {
                            break;
                        }
                    }
                    // A row that follows everything already placed goes at the end.
                    if (!inserted)
                    {
                        sorted.Add(current);
                    }
                }
                // nvcs is only replaced when every row was placed, so a failure leaves the
                // original order untouched.
                if(sorted.Count==nvcs.Count)
                {
                    nvcs.Clear();
                    foreach(NameValueCategory current in sorted)
                    {
                        nvcs.Add(current);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex, "Sort");
            }
        }
        #endregion
        #region "ComplexObjectConversions"
        /// <summary>
        /// Convert the current NameValueCategory collection to a DataSet. Unique Tables will be built with Unique Columns
        /// </summary>
        public System.Data.DataSet ExportToDataSet()
        {
            // One DataTable per unique category, with one column per unique name in that category.
            // The values go into DefaultValue. No DataRows are created, so the result holds only
            // the schema.
            System.Data.DataSet setNVC = new System.Data.DataSet();
            try
            {
                ArrayList uCategory = this.GetUniqueCategories();
                foreach(string uC in uCategory)
                {
                    System.Data.DataTable newTable = new System.Data.DataTable(uC);
                    // Column names whose duplicates were removed case-insensitively can still
                    // clash inside DataTable. A clash throws, and the tables already built are
                    // kept.
                    ArrayList uNames = this.GetUniqueNames(uC);
                    foreach(string uN in uNames)
                    {
                        System.Data.DataColumn newColumn = new System.Data.DataColumn(uN);
                        // Only the first value for each category and name pair is exported,
                        // converted to a string. Rows that have only a Name or a Category with an
                        // empty counterpart behave as GetUniqueNames allows.
                        newColumn.DefaultValue = this.GetItemValueByCategoryName(uC,uN);
                        newTable.Columns.Add(newColumn);
                    }
                    setNVC.Tables.Add(newTable);
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex,"ConvertToDataSet");
            }
            return setNVC;
        }
        /// <summary>
        /// Convert the current DataSet to a NameValueCategories collection object.
        /// </summary>
        /// <param name="ds">DataSet to be converted to the NameValueCategories collection type</param>
        public void ImportFromDataSet(System.Data.DataSet ds)
        {
            // This is the reverse of ExportToDataSet: each column becomes a row with the table
            // name as Category, the column name as Name, and its DefaultValue as Value. The
            // table's data rows are ignored.
            try
            {
                if (ds.Tables.Count > 0)
                {
                    foreach (System.Data.DataTable dtbl in ds.Tables)
                    {
                        foreach (System.Data.DataColumn dColumn in dtbl.Columns)
                        {
                            NameValueCategory newRow = new NameValueCategory();
                            newRow.Category = dtbl.TableName;
                            newRow.Name = dColumn.ColumnName;
                            newRow.Value = dColumn.DefaultValue;
                            // Rows go through Add, so existing rows and the unique flags are taken
                            // into account. Nothing is cleared first.
                            this.Add(newRow);
                        }   
                    }
                }
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex,"ConvertFromDataSet");
            }
        }
        /// <summary>
        /// Creates an XML Document for the collection; no content is written yet
        /// </summary>
        public void ToXML(string xmlFileName)
        {
            // The file name is not used, and nothing is written.
            try
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            }
            catch (Exception Ex)
            {
                this.genbe.SetErrors(Ex,"ToXML");
            }
        }
        #endregion
    }
}
