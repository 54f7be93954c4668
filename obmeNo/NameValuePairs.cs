/*
 * Keeps an ordered list of name/value pairs in an ArrayList and offers lookup, replacement,
 * removal, filtering and sorting over it. Names are matched case-insensitively through ItemExists,
 * which the add, insert, get and remove paths call to turn a name into an index before acting on
 * the list. With useUniqueNames on (the default), adding a pair whose name already exists replaces
 * that entry in place instead of appending. Many members catch exceptions and record them in an
 * ErrorsLib instance instead of throwing. The same instance holds messages for empty names or
 * values, read back through HasError and ErrorMessage and cleared by ResetErrors.
 */
using System;
using System.Collections;

namespace obmeNo
{
     interface INameValuePairs
    {
        void Add(NameValuePair n);
        void Add(String Name, Object Value);
        void Add(NameValuePair n, Boolean AllowInserts);
        void Clear();
        int Count { get; }
        String ErrorMessage { get; }
        Int32 FieldCount { get; set; }
        System.Collections.IEnumerator GetEnumerator();
        System.Collections.ArrayList GetFields();
        NameValuePair GetItem(String byName);
        NameValuePair GetItem(int byIndex);
        Object GetItemValue(String byName);
        Object GetItemValueByIndex(int byIndex);
        NameValuePair GetItemValues(int byIndex);
        System.Collections.ArrayList GetNames(String byName, NameValuePairs.ComposeListTypes sType);
        System.Collections.ArrayList GetNames();
        System.Collections.ArrayList GetNames(Object byValue, NameValuePairs.SearchByTypes sType);
        System.Collections.ArrayList GetValues(Object byValue, NameValuePairs.SearchByTypes sType);
        System.Collections.ArrayList GetValues(String byName, NameValuePairs.ComposeListTypes sType);
        bool HasError { get; }
        void Insert(NameValuePair N, int InsertAT);
        Boolean IsValidElement(int index);
        int ItemExists(Object byValue, NameValuePairs.SearchByTypes sType);
        int ItemExists(String byName);
        int ItemExists(String byName, NameValuePairs.SearchByTypes sType);
        int ItemExists(Object byValue);
        void RemoveAT(int byIndex);
        void RemoveItem(String byName);
        void ResetErrors();
        void Sort(NameValuePairs.SortFieldTypes sType);
        void Sort(NameValuePairs.SortFieldTypes sType, NameValuePairs.SortTypes ssType);
        Boolean useUniqueNames { get; set; }
        Boolean useUniqueValues { get; set; }
}

    public class NameValuePairs : System.Collections.IEnumerable, INameValuePairs
    {

        #region Local Declarations

        /// <summary>
        /// Backing list in insertion order; every element is a NameValuePair, which the foreach
        /// loops and casts below rely on.
        /// </summary>
        private System.Collections.ArrayList nvp = new System.Collections.ArrayList();
        /// <summary>
        /// Collects errors in place of throwing; members that catch exceptions or reject empty
        /// input record them here.
        /// </summary>
        private ErrorsLib Err = new ErrorsLib();
        private GenericLib gen = new GenericLib();

        /// <summary>
        /// Default true: Add replaces an existing pair with the same name (compared
        /// case-insensitively) instead of adding a second one.
        /// </summary>
        private Boolean m_uniquenames = true;
        private Boolean m_uniquevalues = false;

        private Int32 m_FieldCount = -1; 
        
        #endregion

        #region Properties

        public Boolean HasError
        {
            get
            {
                return Err.HasError;
            }
        }

        public String ErrorMessage
        {
            get
            {
                return Err.ErrorMessage;
            }
        }

        public void ResetErrors()
        {
            Err.ResetErrors();
        }

        /// <summary>
        /// Read by Add to choose between replacing a same-named pair and keeping both.
        /// </summary>
        public Boolean useUniqueNames
        {
            get
            {
                return this.m_uniquenames;
            }
            set
            {
                this.m_uniquenames = value;
            }

        }

        public Boolean useUniqueValues
        {

            get
            {
                return this.m_uniquevalues;
            }
            set
            {
                this.m_uniquevalues = value;
            }
        }

        public int Count
        {
            get
            {
                return nvp.Count;
            }
        }

        public Int32 FieldCount
        {
            get { return this.m_FieldCount; }
            set { this.m_FieldCount = value; }
        }

        #endregion

        #region Main Methods

        /// <summary>
        /// The name is trimmed before storing, so " Key " is stored as "Key". A blank or
        /// whitespace-only name is refused with a recorded error, and nothing is added.
        /// </summary>
        public void Add(String Name, Object Value)
        {
            if (Name.Trim() != "")
            {

                NameValuePair n = new NameValuePair();

                n.Name = Name.Trim();
                n.Value = Value;

                this.Add(n);

            }

            else
            {
                Err.SetErrors("Empty Names CANNOT be added to NameValuePairs");
            }
        }

        public void Add(NameValuePair n)
        {
            // Delegates with AllowInserts false, so when unique names are off a duplicate name is
            // appended at the end.
            this.Add(n, false);
        }

        /// <summary>
        /// A blank name is dropped here with no error recorded. The name lookup is exact and
        /// case-insensitive, so with useUniqueNames on, adding "b" to [a, B, c] replaces B at index
        /// 1.
        /// </summary>
        public void Add(NameValuePair n, Boolean AllowInserts)
        {
            if (n.Name.Trim() != "")
            {

                int i = ItemExists(n.Name, SearchByTypes.Absolute);
                
                if (useUniqueNames && IsValidElement(i))
                {
                    // Insert before Remove so the index i is still in range when the match is the
                    // last entry, and the list length stays the same.
                    this.Insert(n, i);
                    this.RemoveAT(i + 1);
                }
                else if (IsValidElement(i) && AllowInserts)
                {
                    // Reached only when unique names are off. The new pair goes just before the
                    // first same-named entry, so ItemExists and GetItem find the newer pair first:
                    // for [a, b, c], adding another b gives [a, b(new), b, c].
                    this.Insert(n,i);
                }
                else
                {
                    // No match, or a match with inserts not allowed, appends at the end.
                    nvp.Add(n);
                }
            }
        }

        /// <summary>
        /// A valid InsertAT wins. An index equal to Count is not valid here, so appending by index
        /// is not possible.
        /// </summary>
        public void Insert(NameValuePair N, int InsertAT)
        {

            if (IsValidElement(InsertAT))
            {
                nvp.Insert(InsertAT, N);
            }
            else
            {
                // Otherwise the pair is placed before the first entry sharing its name; with no
                // such entry, the pair is not added at all.
                int i = ItemExists(N.Name,SearchByTypes.Absolute);

                if(IsValidElement(i)){
                    nvp.Insert(i, N);
                }
            }

            
        }


        /// <summary>
        /// A String argument binds to ItemExists(String), the name search, instead; searching
        /// values for a string needs a cast to object.
        /// </summary>
        public int ItemExists(object byValue)
        {
            return ItemExists(byValue, SearchByTypes.Absolute);
        }

        /// <summary>
        /// Absolute means a whole match; FoundIn means the search text occurs inside the candidate.
        /// </summary>
        public enum SearchByTypes
        {
            Absolute,
            FoundIn
        }

        /// <summary>
        /// Returns the index of the first pair whose Value matches, or -1. Absolute uses Equals, so
        /// a boxed Int32 5 does not match the string "5"; FoundIn compares ToString forms
        /// case-sensitively. A byValue that gen.IsEmpty counts as empty returns -1 without
        /// searching.
        /// </summary>
        public int ItemExists(object byValue, SearchByTypes sType)
        {
            Int32 rtn = -1;

            try
            {

                if (!gen.IsEmpty(byValue))
                {
                    Int32 z = -1;
                    Boolean isfin = false;

                    String sbyValue = null;

                    foreach (NameValuePair f in nvp)
                    {

                        z += 1;

                        sbyValue = byValue.ToString();

                        switch (sType)
                        {
                            case SearchByTypes.Absolute:
                                // A pair with a null Value throws here; the catch records the
                                // error and -1 is returned, because any earlier match would
                                // already have ended the loop.
                                if (f.Value.Equals(byValue))
                                {
                                    rtn = z;
                                    isfin = true;
                                }

                                break;

                            case SearchByTypes.FoundIn:
                                if (f.Value.ToString().IndexOf(sbyValue) > -1)
                                {
                                    rtn = z;
                                    isfin = true;
                                }
                                break;

                        }

                        // Stops at the first hit, so later duplicates are never reported.
                        if (isfin)
                        {
                            break;
                        }

                    }
                }

            }
            catch (System.Exception e)
            {
                Err.SetErrors(e);
            }

            return rtn;
        }

        public int ItemExists(String byName)
        {
            return ItemExists(byName, SearchByTypes.Absolute);
        }

        /// <summary>
        /// Both sides are lowercased, so matching ignores case. Example: with names [FirstName,
        /// LastName], Absolute "lastname" gives 1 and FoundIn "name" gives 0.
        /// </summary>
        public int ItemExists(String byName, SearchByTypes sType)
        {
            Int32 rtn = -1;

            try
            {
                if (!gen.IsEmpty(byName))
                {

                    Int32 z = -1;
                    Boolean isfin = false;

                    foreach (NameValuePair f in nvp)
                    {

                        z += 1;

                        switch (sType)
                        {
                            case SearchByTypes.Absolute:
                                if (f.Name.ToLower().CompareTo(byName.ToLower()) == 0)
                                {
                                    rtn = z;
                                    isfin = true;
                                }

                                break;

                            case SearchByTypes.FoundIn:
                                if (f.Name.ToLower().IndexOf(byName.ToLower()) > -1)
                                {
                                    rtn = z;
                                    isfin = true;
                                }
                                break;

                        }

                        if (isfin)
                        {
                            break;
                        }

                    }
                }
            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }



            return rtn;
        }


        /// <summary>
        /// Valid indexes run from 0 to Count-1. The -1 not-found result of ItemExists is always
        /// invalid, which lets callers pass lookup results straight in.
        /// </summary>
        public Boolean IsValidElement(Int32 index)
        {
            return ((index > -1) & (index < nvp.Count));
        }

        /// <summary>
        /// Returns String.Empty, not null, when the name is empty, is not found, or holds a value
        /// gen.IsEmpty treats as empty, so the caller cannot tell these cases apart.
        /// </summary>
        public object GetItemValue(string byName)
        {
            Object rtn = String.Empty;

            if (!gen.IsEmpty(byName))
            {

                NameValuePair w;

                //Get Values for indctd byName Index			
                w = GetItem(byName);

                //Check Parameters
                if ((w != null) && (!gen.IsEmpty(w.Name)) && !gen.IsEmpty(w.Value))
                {
                    rtn = w.Value;
                }


            }
            return rtn;
        }

        /// <summary>
        /// Same String.Empty fallback as GetItemValue, but the pair is addressed by position.
        /// </summary>
        public object GetItemValueByIndex(int byIndex)
        {

            Object rtn = String.Empty;

            if (IsValidElement(byIndex))
            {
                NameValuePair w;

                w = GetItemValues(byIndex);

                //Check Parameters
                if ((!gen.IsEmpty(w.Name)) && !gen.IsEmpty(w.Value))
                {
                    rtn = w.Value;
                }

            }

            return rtn;
        }

        /// <summary>
        /// Returns the stored pair itself, so edits to it change the collection. An out-of-range
        /// index gets a new empty pair, never null.
        /// </summary>
        public NameValuePair GetItemValues(int byIndex)
        {

            NameValuePair rtn = new NameValuePair();

            if (IsValidElement(byIndex))
            {
                int z = -1;

                foreach (NameValuePair f in nvp)
                {

                    z += 1;

                    if (z == byIndex)
                    {
                        rtn = f;
                        break;
                    }
                }

            }

            return rtn;

        }

        /// <summary>
        /// Looks the name up case-insensitively and returns the stored pair, or null when it is not
        /// found. A null byName throws at Trim; the catch records it and null comes back.
        /// </summary>
        public NameValuePair GetItem(String byName)
        {
            NameValuePair rtn = null;

            try
            {

                if (byName.Trim() != "")
                {

                    int z = ItemExists(byName);

                    if (z > -1)
                    {
                        NameValuePair f = GetItemValues(z);
                        rtn = f;
                    }
                }
                else
                {
                    Err.SetErrors("Cannot retrieve an Item based on an EMPTY value");
                }
            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }

            return rtn;
        }

        /// <summary>
        /// Returns null for an out-of-range index without recording an error, unlike GetItemValues,
        /// which returns an empty pair.
        /// </summary>
        public NameValuePair GetItem(int byIndex)
        {
            NameValuePair rtn = null;

            try
            {

                if (IsValidElement(byIndex))
                {
                   
                    int z = -1;

                    foreach (NameValuePair f in nvp)
                    {

                        z += 1;

                        if (z == byIndex)
                        {
                            rtn = f;
                            break;
                        }
                    }
                }

            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }



            return rtn;



        }

        /// <summary>
        /// Only the pairs are cleared; recorded errors and the uniqueness settings stay as they
        /// were.
        /// </summary>
        public void Clear()
        {

            nvp.Clear();

        }

        /// <summary>
        /// Removes only the first pair whose name matches, ignoring case; when unique names are off
        /// and duplicates exist, the rest remain.
        /// </summary>
        public void RemoveItem(String byName)
        {
            //Remove indctd value from ArrayList
            try
            {

                if (!gen.IsEmpty(byName))
                {

                    int z = ItemExists(byName);

                    if (z > -1)
                    {
                        nvp.RemoveAt(z);
                    }
                }
                else
                {

                    Err.SetErrors("Cannot Remove Items based on an EMPTY Name");

                }

            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }



        }

        /// <summary>
        /// Out-of-range indexes are ignored without recording an error.
        /// </summary>
        public void RemoveAT(int byIndex)
        {

            try
            {

                if (IsValidElement(byIndex))
                {
                    nvp.RemoveAt(byIndex);
                }

            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }


        }


        #endregion

        #region Aux Methods

        /// <summary>
        /// ALL takes every entry and ignores the filter text; FoundIn keeps entries whose name
        /// contains it, ignoring case.
        /// </summary>
        public enum ComposeListTypes
        {
            FoundIn,
            ALL
        }

        public ArrayList GetNames()
        {

            return GetNames("", ComposeListTypes.ALL);

        }

        /// <summary>
        /// With FoundIn and an empty byName the result is an empty list, not every name. Example:
        /// names [City, CityCode, Zip] with "city" give [City, CityCode].
        /// </summary>
        public System.Collections.ArrayList GetNames(String byName, ComposeListTypes sType)
        {

            System.Collections.ArrayList rtn = new System.Collections.ArrayList();

            try
            {

                foreach (NameValuePair f in nvp)
                {

                    switch (sType)
                    {
                        case ComposeListTypes.ALL:
                            rtn.Add(f.Name);

                            break;
                        case ComposeListTypes.FoundIn:
                            if (!gen.IsEmpty(byName))
                            {
                                if (f.Name.ToLower().IndexOf(byName.ToLower()) > -1)
                                {
                                    rtn.Add(f.Name);
                                }
                            }
                            break;
                    }
                }

            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }




            return rtn;

        }

        /// <summary>
        /// Collects the names of every pair whose value matches, not just the first, using the same
        /// Absolute and FoundIn tests as ItemExists(object, SearchByTypes). An empty byValue
        /// records an error and returns an empty list.
        /// </summary>
        public System.Collections.ArrayList GetNames(Object byValue, SearchByTypes sType)
        {
            ArrayList rtn = new ArrayList();

            try
            {
                if (!gen.IsEmpty(byValue))
                {
                    foreach (NameValuePair f in nvp)
                    {
                        switch (sType)
                        {
                            case SearchByTypes.Absolute:
                                if (f.Value.Equals(byValue))
                                {
                                    rtn.Add(f.Name);
                                }
                                break;
                            case SearchByTypes.FoundIn:
                                if (f.Value.ToString().IndexOf(byValue.ToString()) > -1)
                                {
                                    rtn.Add(f.Name);
                                }
                                break;
                        }

                    }
                }
                else
                {
                    Err.SetErrors("Cannot retrieve a value based on an EMPTY value");
                }
            }
            catch (System.Exception e)
            {
                Err.SetErrors(e);
            }
            return rtn;
        }

        /// <summary>
        /// Works like GetNames(String, ComposeListTypes) but returns the values of the matching
        /// names, in list order.
        /// </summary>
        public System.Collections.ArrayList GetValues(String byName, ComposeListTypes sType)
        {

            System.Collections.ArrayList rtn = new System.Collections.ArrayList();

            try
            {

                foreach (NameValuePair f in nvp)
                {

                    switch (sType)
                    {
                        case ComposeListTypes.ALL:
                            rtn.Add(f.Value);

                            break;
                        case ComposeListTypes.FoundIn:
                            if (!gen.IsEmpty(byName))
                            {
                                if (f.Name.ToLower().IndexOf(byName.ToLower()) > -1)
                                {
                                    rtn.Add(f.Value);
                                }
                            }
                            break;
                    }
                }

            }
            catch (System.Exception e)
            {

                Err.SetErrors(e);
            }




            return rtn;
        }

        /// <summary>
        /// Returns the matching values themselves. With Absolute, each returned item equals
        /// byValue, so the Count of the result is how many pairs hold that value.
        /// </summary>
        public System.Collections.ArrayList GetValues(Object byValue, NameValuePairs.SearchByTypes sType)
        {
            ArrayList rtn = new ArrayList();

            try
            {
                if (!gen.IsEmpty(byValue))
                {
                    foreach (NameValuePair f in nvp)
                    {
                        switch (sType)
                        {
                            case SearchByTypes.Absolute:
                                if (f.Value.Equals(byValue))
                                {
                                    rtn.Add(f.Value);
                                }
                                break;
                            case SearchByTypes.FoundIn:
                                if (f.Value.ToString().IndexOf(byValue.ToString()) > -1)
                                {
                                    rtn.Add(f.Value);
                                }
                                break;
                        }

                    }
                }
                else
                {
                    Err.SetErrors("Cannot retrieve a value based on an EMPTY value");
                }
            }
            catch (System.Exception e)
            {
                Err.SetErrors(e);
            }
            return rtn;
        }

        /// <summary>
        /// A fixed two-column list, independent of the stored pairs.
        /// </summary>
        public System.Collections.ArrayList GetFields()
        {
            System.Collections.ArrayList rtn = new System.Collections.ArrayList();
            rtn.Add("Name");
            rtn.Add("Value");
            return rtn;
        }

        public enum SortTypes
        {
            Ascending,
            Descending
        }

        public enum SortFieldTypes
        {
            byName,
            byValue
        }

        public void Sort(SortFieldTypes sType)
        {
            Sort(sType, SortTypes.Ascending);
        }

        /// <summary>
        /// Insertion sort into a new list. Each pair goes before the first already-placed pair it
        /// is less than or equal to (ascending) or greater than or equal to (descending); otherwise
        /// it goes at the end. Example, ascending by name with [b, a, c]: [b], then a &lt;= b gives
        /// [a, b], then c passes both and is appended, giving [a, b, c]. Because ties insert
        /// before, equal keys come out in the reverse of their original order.
        /// </summary>
        public void Sort(SortFieldTypes sType, SortTypes ssType)
        {

            System.Collections.ArrayList tmpAry = new System.Collections.ArrayList();


            String tmpInsBefore;

            for (int i = 0; i < nvp.Count; i++)
            {

                NameValuePair f = (NameValuePair)nvp[i];

                Boolean isIns = false;

                for (int q = 0; q < tmpAry.Count; q++)
                {

                    NameValuePair w = (NameValuePair)tmpAry[q];

                    switch (sType)
                    {

                        case SortFieldTypes.byName:

                            switch (ssType)
                            {
                                case SortTypes.Ascending:
                                    // Names compare with String.CompareTo, which is culture-aware,
                                    // not ordinal.
                                    if (f.Name.CompareTo(w.Name) <= 0)
                                    {
                                        tmpAry.Insert(q, f);
                                        isIns = true;

                                    }

                                    break;
                                case SortTypes.Descending:

                                    if (f.Name.CompareTo(w.Name) >= 0)
                                    {
                                        tmpAry.Insert(q, f);
                                        isIns = true;

                                    }

                                    break;

                            }

                            break;

                        case SortFieldTypes.byValue:

                            // Values sort by their ToString text, so "10" sorts before "9". A
                            // value gen.IsEmpty treats as empty compares as an empty string, so it
                            // sorts first when ascending.
                            tmpInsBefore = String.Empty;

                            if (!gen.IsEmpty(f.Value))
                            {
                                tmpInsBefore = f.Value.ToString();
                            }

                            switch (ssType)
                            {
                                case SortTypes.Ascending:
                                    if (tmpInsBefore.CompareTo(w.Value.ToString()) <= 0)
                                    {
                                        tmpAry.Insert(q, f);
                                        isIns = true;

                                    }

                                    break;

                                case SortTypes.Descending:

                                    if (tmpInsBefore.CompareTo(w.Value.ToString()) >= 0)
                                    {
                                        tmpAry.Insert(q, f);
                                        isIns = true;

                                    }

                                    break;

                            }

                            break;

                    }


                    if (isIns)
                    {
                        break;
                    }

                }

                //Add to the end of the List if ins = false

                if (!isIns)
                {
                    // The first pair always lands here, since the inner loop does not run while
                    // the new list is empty.
                    tmpAry.Add(f);
                }
            }

            //Check to make sure no value are lost

            if (tmpAry.Count == nvp.Count)
            {
                // The list is replaced, not reordered in place, so a copy taken earlier by
                // GetEnumerator keeps the old order.
                nvp = new ArrayList(tmpAry);

            }

        }

        #endregion    

        #region Enumerator   

        /// <summary>
        /// Enumerates a shallow copy of the list, so adding or removing pairs during a foreach does
        /// not break the loop; the pairs it yields are still the stored instances.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new System.Collections.ArrayList(nvp).GetEnumerator();
        }


        #endregion

    }
}
