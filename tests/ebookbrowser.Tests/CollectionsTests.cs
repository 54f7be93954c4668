/*
 * Exercises the in-memory collections. A fixed four-row NameValueCategories is built and queried
 * through single-criterion ArrayLists of SearchTypes. Further tests check insert, sort, merge, the
 * DataSet round trip, per-category properties and NameValuePairs. Each test builds its own data,
 * either through Produce or locally, so no state is shared and the tests can run in any order.
 * Many assertions show that categories, names and values are matched without regard to case.
 */
using System.Collections;
using System.Data;
using System.Linq;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>NameValueCategories, NameValueCategory and NameValuePairs: add, find, merge and sort.</summary>
    public class CollectionsTests
    {
        /// <summary>
        /// Wraps one criterion in the ArrayList shape the search methods take; every query here
        /// passes exactly one SearchTypes entry.
        /// </summary>
        static ArrayList By(NameValueCategories.GetItemTypes type, object value)
        {
            return new ArrayList { new SearchTypes { SearchType = type, SearchValue = value } };
        }

        /// <summary>
        /// Positions matter: apple is 0 with XPath /f/a, banana is 1 and marked changed by the
        /// boolean overload, carrot is 2 with XPath /v/c and AddTypes.OLD, and Pea is 3 with only
        /// category, name and value.
        /// </summary>
        static NameValueCategories Produce()
        {
            NameValueCategories n = new NameValueCategories();
            n.Add("Fruit", "apple", "red", "/f/a");
            n.Add("Fruit", "banana", "yellow", true);
            n.Add("Veg", "carrot", "orange", "/v/c", NameValueCategory.AddTypes.OLD, false);
            n.Add("Veg", "Pea", "green");
            return n;
        }

        /// <summary>
        /// Reads Name in enumeration order, so assertions check the order as well as the content.
        /// </summary>
        static string[] Names(NameValueCategories n)
        {
            return n.Cast<NameValueCategory>().Select(c => c.Name).ToArray();
        }

        [Fact]
        public void CategoriesAreFoundByEachField()
        {
            NameValueCategories n = Produce();
            // "veg" finds category "Veg", and the two matches come back in the order they were
            // added.
            Assert.Equal(new[] { "carrot", "Pea" }, Names(n.GetSearchItems(By(NameValueCategories.GetItemTypes.byCategory, "veg"))));
            Assert.Equal(new[] { "carrot" }, Names(n.GetSearchItems(By(NameValueCategories.GetItemTypes.byAddType, NameValueCategory.AddTypes.OLD))));
            Assert.Equal(new[] { "banana" }, Names(n.GetSearchItems(By(NameValueCategories.GetItemTypes.byHasChanged, true))));
            // "PEA" gives 3 because Pea follows apple 0, banana 1 and carrot 2, so name search
            // also ignores case.
            Assert.Equal(3, n.GetSearchItemIndex(By(NameValueCategories.GetItemTypes.byName, "PEA")));
            Assert.Equal("carrot", n.GetItem(By(NameValueCategories.GetItemTypes.byXPath, "/v/c")).Name);
            Assert.Equal("orange", n.GetItem("veg", "carrot").Value);
            // The three-argument overload matches category, name and value together, and "RED"
            // still finds the value "red".
            Assert.Equal("apple", n.GetItem("fruit", "apple", "RED").Name);
            // Here ID 3 returns Pea, the fourth row added.
            Assert.Equal("Pea", n.GetItemByID(3).Name);
            Assert.Equal(new[] { "red", "yellow" }, n.GetItemValuesByCategory("fruit", NameValueCategories.GetItemValueTypes.ReturnValue).Cast<string>());
            Assert.True(n.CategoryExist("VEG"));
            Assert.False(n.CategoryExist("meat"));
            Assert.Equal(new[] { "Fruit", "Veg" }, n.GetUniqueCategories().Cast<string>());
            Assert.Equal(new[] { "Veg" }, n.GetCategories(By(NameValueCategories.GetItemTypes.byValue, "green")).Cast<string>());
            Assert.True(n.NameExist("pea"));
            Assert.Equal(new[] { "apple", "banana" }, n.GetNames(By(NameValueCategories.GetItemTypes.byCategory, "fruit")).Cast<string>());
            // Rows added without an XPath yield an empty string, so ALL returns one entry per row.
            Assert.Equal(new[] { "/f/a", "", "/v/c", "" }, n.GetXPathLinks(By(NameValueCategories.GetItemTypes.ALL, "")).Cast<string>());
        }

        [Fact]
        public void CategoriesAreInsertedSortedAndMerged()
        {
            NameValueCategories n = Produce();
            // ActualInsert shifts apple's followers right, giving apple, pecan, banana, carrot,
            // Pea. ReplaceElement at 0 then overwrites apple, so the count stays five.
            n.Insert(1, new NameValueCategory { Category = "Nut", Name = "pecan", Value = "brown" }, NameValueCategories.InsertTypes.ActualInsert);
            n.Insert(0, new NameValueCategory { Category = "Nut", Name = "almond", Value = "tan" }, NameValueCategories.InsertTypes.ReplaceElement);
            Assert.Equal(new[] { "almond", "pecan", "banana", "carrot", "Pea" }, Names(n));
            n.Sort(NameValueCategories.SortFieldTypes.Name);
            // "Pea" lands between "carrot" and "pecan", so the name sort ignores case; an ordinal
            // sort would put the capital P first.
            Assert.Equal(new[] { "almond", "banana", "carrot", "Pea", "pecan" }, Names(n));
            n.Sort(NameValueCategories.SortFieldTypes.Value, NameValueCategories.SortTypes.Descending);
            // Descending by value runs yellow, tan, orange, green, brown.
            Assert.Equal(new[] { "banana", "almond", "carrot", "Pea", "pecan" }, Names(n));
            // a row without a value sorts as an empty value, wherever it is placed
            n.Add("Nut", "cashew", null);
            n.Sort(NameValueCategories.SortFieldTypes.Name);
            n.Sort(NameValueCategories.SortFieldTypes.Value);
            // After cashew, the values ascend as brown, green, orange, tan, yellow.
            Assert.Equal(new[] { "cashew", "pecan", "Pea", "carrot", "almond", "banana" }, Names(n));

            NameValueCategories unique = new NameValueCategories { UseUniqueNamePerCategory = true };
            unique.Add("Fruit", "apple", "green");
            unique.Add("Fruit", "kiwi", "brown");
            // With unique names per category, apple is not added a second time. Its value is taken
            // from the merged set, as the next assertions show, and the three new rows are
            // appended after kiwi.
            Assert.True(unique.Merge(Produce()));
            Assert.Equal(new[] { "apple", "kiwi", "banana", "carrot", "Pea" }, Names(unique));
            Assert.Equal("red", unique.GetItem(0).Value);

            NameValueCategories values = new NameValueCategories { UseUniqueValuePerNamePerCategory = true };
            values.Add("Fruit", "apple", "red");
            values.Add("Fruit", "apple", "RED");
            values.Add("Fruit", "apple", "green");
            // "red" and "RED" count as the same value, so only "green" adds a second row.
            Assert.Equal(2, values.Count);
        }

        [Fact]
        public void CategoriesGoToADataSetAndBack()
        {
            DataSet ds = Produce().ExportToDataSet();
            Assert.Equal(new[] { "Fruit", "Veg" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
            // Each category becomes a table, and each name becomes a column whose DefaultValue
            // carries that row's value.
            Assert.Equal("yellow", ds.Tables["Fruit"].Columns["banana"].DefaultValue);
            NameValueCategories back = new NameValueCategories();
            back.ImportFromDataSet(ds);
            Assert.Equal(4, back.Count);
            Assert.Equal("orange", back.GetItemValueByCategoryName("Veg", "carrot"));
        }

        [Fact]
        public void CategoryPropertiesAreFoundSortedAndMerged()
        {
            NameValueCategory c = new NameValueCategory();
            c.AddProperty("Size", "w", "10", 1); c.AddProperty("Size", "h", "20", 1);
            c.AddProperty("Color", "fg", "red", 2); c.AddProperty("Size", "w", "99", 2);
            // The last argument of AddProperty is the parent ID, and two properties were added
            // under parent 1.
            Assert.Equal(2, c.GetPropertyItemsByParentID(1).Count);
            Assert.Single(c.GetPropertyItemsByParentIDCategoryName(2, "size", "W"));
            // The same category and name exist under parents 1 and 2, and the parent ID picks "99"
            // over "10".
            Assert.Equal("99", c.GetPropertyValueByParentIDCategoryName(2, "Size", "w"));
            Assert.Equal("fg", ((NameValueCategoryBase)c.GetPropertyCategories("color")[0]).Name);
            c.Sort(NameValueCategory.SortFieldTypes.Value);
            // Values sort as text, so the digit strings come before "red".
            Assert.Equal(new[] { "10", "20", "99", "red" }, c.Cast<NameValueCategoryBase>().Select(p => p.Value));
            c.Sort(NameValueCategory.SortFieldTypes.Name, NameValueCategory.SortTypes.Descending);
            Assert.Equal(new[] { "w", "w", "h", "fg" }, c.Cast<NameValueCategoryBase>().Select(p => p.Name));

            NameValueCategory other = new NameValueCategory { Category = "K", Name = "N", Value = "V", ID = 7 };
            other.AddProperty("P", "q", "r");
            c.Merge(other, true, false);
            // The merge takes Category, Name, Value and ID from the other category and appends its
            // one property to the four already present, giving five. With these flags the merge
            // also sets HasChanged.
            Assert.Equal(new object[] { "K", "N", "V", 7, 5, true }, new object[] { c.Category, c.Name, c.Value, c.ID, c.Properties.Count, c.HasChanged });
        }

        [Fact]
        public void PairsAreAddedFoundSortedAndRemoved()
        {
            NameValuePairs p = new NameValuePairs();
            // With unique names, " B " is trimmed and replaces "b" in place, taking over both the
            // name and the value "5". The second "c" only replaces the value, which becomes "100".
            p.Add("b", "3"); p.Add("a", "20"); p.Add("c", "1"); p.Add(" B ", "5"); p.Add("c", "100");
            Assert.Equal(new[] { "B", "a", "c" }, p.GetNames().Cast<string>());
            // ItemExists returns a position: "A" is at 1 ignoring case, and the object overload
            // finds value "100" at 2.
            Assert.Equal(new[] { 1, 2 }, new[] { p.ItemExists("A"), p.ItemExists((object)"100") });
            Assert.Equal("5", p.GetItemValue("b"));
            Assert.Equal("20", p.GetItemValueByIndex(1));
            Assert.Null(p.GetItem("none"));
            // FoundIn keeps the names whose value contains "0", which are a ("20") and c ("100"),
            // but not B ("5").
            Assert.Equal(new[] { "a", "c" }, p.GetNames((object)"0", NameValuePairs.SearchByTypes.FoundIn).Cast<string>());
            Assert.Equal(new[] { "100" }, p.GetValues("C", NameValuePairs.ComposeListTypes.FoundIn).Cast<string>());
            p.Sort(NameValuePairs.SortFieldTypes.byName);
            Assert.Equal(new[] { "a", "B", "c" }, p.GetNames().Cast<string>());
            p.Sort(NameValuePairs.SortFieldTypes.byValue);
            // Values compare as text, so "100" comes before "20", which comes before "5".
            Assert.Equal(new[] { "c", "a", "B" }, p.GetNames().Cast<string>());
            p.Sort(NameValuePairs.SortFieldTypes.byName, NameValuePairs.SortTypes.Descending);
            Assert.Equal(new[] { "c", "B", "a" }, p.GetNames().Cast<string>());
            // Removal matches the name without regard to case.
            p.RemoveItem("A");
            Assert.Equal(new[] { "c", "B" }, p.GetNames().Cast<string>());

            NameValuePairs dup = new NameValuePairs { useUniqueNames = false };
            dup.Add("x", "1"); dup.Add("y", "2");
            dup.Add(new NameValuePair { Name = "y", Value = "0" }, true);
            // Duplicate names are allowed here, and the true flag put y=0 at index 1, ahead of the
            // earlier y, instead of at the end.
            Assert.Equal(new[] { "1", "0", "2" }, dup.GetValues("", NameValuePairs.ComposeListTypes.ALL).Cast<string>());
        }
    }
}
