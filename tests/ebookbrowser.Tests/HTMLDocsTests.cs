/*
 * Tests HTMLDocs, the list of pages kept for history, favorites and similar lists: adding and
 * replacing entries, marking and removing them, saving to and reading from a file, and building
 * display lists, drop-down lists and a tree view. The Page helper builds an HTMLDoc whose base URL
 * is derived from its address, and the lists later group and filter on that base URL. File tests
 * work in a temporary folder removed in a finally block, and the tree test fills a real form's
 * tree control.
 */
using System;
using System.IO;
using ebookbrowser;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    public class HTMLDocsTests
    {
        /// <summary>
        /// GetBaseURL without an argument is called only after URL is set, so the base comes from
        /// this page's own address.
        /// </summary>
        private static HTMLDoc Page(string name, string url, HTMLDoc.HTMLDocsTypes type)
        {
            HTMLDoc doc = new HTMLDoc();
            doc.Name = name;
            doc.URL = url;
            doc.BaseURL = doc.GetBaseURL();
            doc.BrowserType = type;
            return doc;
        }

        /// <summary>
        /// A GUID in the name gives each call a folder of its own.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "htmldocs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void KeepsAListOfPages()
        {
            HTMLDocs docs = new HTMLDocs();
            // AddHTMLDoc returns the ID of the entry it added or replaced.
            int first = docs.AddHTMLDoc(Page("One", "http://a.org/one.html", HTMLDoc.HTMLDocsTypes.History), HTMLDocs.AddHTMLDocTypes.byURL);
            HTMLDoc win = Page("Two", "http://b.org/two.html", HTMLDoc.HTMLDocsTypes.Browser);
            // The handle stored under category window and name windowhandle is what byWindowHandle
            // matches on.
            win.Properties.Add("window", "windowhandle", "4711");
            int second = docs.AddHTMLDoc(win, HTMLDocs.AddHTMLDocTypes.byURL);
            Assert.NotEqual(first, second);

            // the same URL replaces, the same window handle replaces
            docs.AddHTMLDoc(Page("One again", "http://a.org/one.html", HTMLDoc.HTMLDocsTypes.History), HTMLDocs.AddHTMLDocTypes.byURL);
            HTMLDoc moved = Page("Two moved", "http://b.org/three.html", HTMLDoc.HTMLDocsTypes.Browser);
            moved.Properties.Add("window", "windowhandle", "4711");
            // byWindowHandle replaces the entry with the same handle although its URL differs.
            docs.AddHTMLDoc(moved, HTMLDocs.AddHTMLDocTypes.byWindowHandle);
            Assert.Equal(2, docs.Count);
            // GetElementbyURL gives the position, and GetItemByElement with false returns the
            // entry at that position.
            Assert.Equal("One again", docs.GetItemByElement(docs.GetElementbyURL("http://a.org/one.html"), false).Name);
            Assert.Equal("Two moved", docs.GetItemByElement(docs.GetElementbyWindowHandle("4711"), false).Name);

            // marking deleted keeps the entry once until deleted items are removed
            int id = docs.GetItemByElement(0, false).ID;
            // DeleteItemByID only sets the Delete flag, so the count stays the same until
            // RemoveDeletedItems runs.
            docs.DeleteItemByID(id);
            Assert.Equal(2, docs.Count);
            Assert.True(docs.GetItemByID(id).Delete);
            docs.RemoveDeletedItems();
            Assert.Equal(1, docs.Count);
            // Once removed, the ID returns null instead of throwing.
            Assert.Null(docs.GetItemByID(id));
            // RemoveItemByID removes the entry at once, with no flag step.
            docs.RemoveItemByID(docs.GetItemByElement(0, false).ID);
            Assert.Equal(0, docs.Count);
        }

        [Fact]
        public void SavesAListToAFileAndReadsItBack()
        {
            string dir = TempDir();
            try
            {
                string file = Path.Combine(dir, "History.dat");
                HTMLDocs docs = new HTMLDocs();
                HTMLDoc page = Page("Chapter One", "http://example.com/book/ch1.html?x=1", HTMLDoc.HTMLDocsTypes.Favorites);
                // Switched on before the properties are added, so each category keeps one name.
                page.Properties.UseUniqueNamePerCategory = true;
                page.Properties.Add("Reading", "useReadingTags", "True");
                // The start tag text is kept in the name with an empty value, which is why it is
                // read back with ReturnName.
                page.Properties.Add("StartTag", "Chapter One", "");
                page.Properties.Add("NextPageTagType", "type", "link");
                docs.AddHTMLDoc(page, HTMLDocs.AddHTMLDocTypes.byURL);
                docs.AddHTMLDoc(Page("Other", "http://example.org/", HTMLDoc.HTMLDocsTypes.Favorites), HTMLDocs.AddHTMLDocTypes.byURL);

                // WriteINI returns true on success, and each entry is headed by its name in
                // braces.
                Assert.True(docs.WriteINI(file));
                Assert.Contains("{Chapter One}", File.ReadAllText(file));

                HTMLDocs read = new HTMLDocs();
                read.ReadINI(file);
                Assert.Equal(2, read.Count);
                HTMLDoc back = read.GetItemByElement(read.GetElementbyURL("http://example.com/book/ch1.html?x=1"), false);
                Assert.Equal("Chapter One", back.Name);
                // ID, type, base URL and creation date all survive the round trip.
                Assert.Equal(page.ID, back.ID);
                Assert.Equal(HTMLDoc.HTMLDocsTypes.Favorites, back.BrowserType);
                Assert.Equal("http://example.com/book", back.BaseURL);
                Assert.Equal(page.CreateDate, back.CreateDate);
                Assert.Equal("True", back.Properties.GetItemValueByCategoryName("Reading", "useReadingTags"));
                Assert.Equal("Chapter One", back.Properties.GetItemValueByCategory("StartTag", NameValueCategories.GetItemValueTypes.ReturnName));
                Assert.Equal("link", back.Properties.GetItemValueByCategoryName("NextPageTagType", "type"));
                // No .tmp file is left in the folder after the write.
                Assert.Empty(Directory.GetFiles(dir, "*.tmp"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ReadINIMergesByURLRenumbersATakenIDAndDropsEntriesWithoutURLOrBrowserType()
        {
            string dir = TempDir();
            try
            {
                string file = Path.Combine(dir, "list.dat");
                // Lines are separated by bare CR; the entry without a URL and the one without a
                // type are dropped, and First again shares its URL with First, so the two merge.
                File.WriteAllText(file, string.Join("\r",
                    "{First}", "ID=2", "URL=http://a.org/1", "BrowserType=History",
                    "{No address}", "ID=3", "URL=", "BrowserType=History",
                    "{No type}", "ID=4", "URL=http://a.org/4", "BrowserType=",
                    "{First again}", "ID=1", "URL=http://a.org/1", "BrowserType=Library",
                    "{Last}", "ID=1", "URL=http://a.org/2", "BrowserType=Bookmarks", ""));
                HTMLDocs docs = new HTMLDocs();
                docs.ReadINI(file);

                Assert.Equal(2, docs.Count);
                HTMLDoc first = docs.GetItemByElement(0, false);
                // The merged entry keeps position 0 but takes the name and type of the later
                // entry.
                Assert.Equal("First again", first.Name);
                Assert.Equal(HTMLDoc.HTMLDocsTypes.Library, first.BrowserType);
                // the ID of the first entry in the list is taken, so the last entry gets one of its own
                HTMLDoc last = docs.GetItemByElement(1, false);
                Assert.Equal("Last", last.Name);
                Assert.Equal(HTMLDoc.HTMLDocsTypes.Bookmarks, last.BrowserType);
                Assert.NotEqual(first.ID, last.ID);

                // a page added after reading gets an ID of its own
                int id = docs.AddHTMLDoc(Page("New", "http://a.org/new", HTMLDoc.HTMLDocsTypes.History), HTMLDocs.AddHTMLDocTypes.byURL);
                // The new ID differs from both IDs read from the file.
                Assert.NotEqual(first.ID, id);
                Assert.NotEqual(last.ID, id);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BuildsDisplayListsByDateBaseURLAndTitle()
        {
            HTMLDocs docs = new HTMLDocs();
            HTMLDoc old = Page("beta", "http://b.org/x/p.html", HTMLDoc.HTMLDocsTypes.History);
            // A past creation date sets this page apart from the two added today.
            old.CreateDate = new DateTime(2020, 1, 2).ToShortDateString();
            old.Properties.Add("StartTag", "Once upon", "");
            docs.AddHTMLDoc(old);
            docs.AddHTMLDoc(Page("alpha", "http://a.org/y/q.html", HTMLDoc.HTMLDocsTypes.History));
            docs.AddHTMLDoc(Page("alpha", "http://a.org/y/r.html", HTMLDoc.HTMLDocsTypes.History));

            // Only the old page has that date; with true its StartTag comes back under a
            // ReadingTags category.
            NameValueCategories byDate = docs.GetHTMLDocs(HTMLDocs.CategorizeBy.Date, old.CreateDate, true);
            Assert.Equal(1, byDate.Count);
            Assert.Equal("Once upon", byDate.GetItemByIndex(0).GetPropertyValueByCategoryName("ReadingTags", "StartTag"));
            // Both a.org/y pages share that base URL.
            Assert.Equal(2, docs.GetHTMLDocs(HTMLDocs.CategorizeBy.BaseURL, "http://a.org/y", false).Count);
            // StartsWith matches alp against both pages named alpha.
            Assert.Equal(2, docs.GetHTMLDocs(HTMLDocs.CategorizeBy.Title, "alp", false, HTMLDocs.GetHTMLDocsTypes.StartsWith).Count);
            // GetTitle drops the scheme and the slashes and runs host and path together.
            Assert.Equal("example.combook", docs.GetTitle("http://example.com/book"));

            // UniqueNames counts alpha once, giving 2.
            Assert.Equal(2, docs.GetNames("", HTMLDocs.GetNamesTypes.UniqueNames, HTMLDocs.GetNamesValuesTypes.ALL).Count);
            // The URL list holds all three pages; the Name list with 2 holds two items.
            Assert.Equal(3, docs.GetDropDownList(HTMLDocs.GetDropDownListTypes.URL).Items.Count);
            Assert.Equal(2, docs.GetDropDownList(HTMLDocs.GetDropDownListTypes.Name, 2).Items.Count);
        }

        [Fact]
        public void GetListSortsByName()
        {
            HTMLDocs docs = new HTMLDocs();
            docs.AddHTMLDoc(Page("b", "http://x.org/b", HTMLDoc.HTMLDocsTypes.History));
            docs.AddHTMLDoc(Page("c", "http://x.org/c", HTMLDoc.HTMLDocsTypes.History));
            docs.AddHTMLDoc(Page("a", "http://x.org/a", HTMLDoc.HTMLDocsTypes.History));

            // Ascending sorts by name, NameURL puts the name in Name and the URL in Value, and 0
            // returns all three.
            NameValuePairs up = docs.GetList(HTMLDocs.GetListReturnTypes.NameURL, HTMLDocs.GetListOrderTypes.Ascending, 0);
            Assert.Equal(new[] { "a", "b", "c" }, new[] { up.GetItem(0).Name, up.GetItem(1).Name, up.GetItem(2).Name });
            Assert.Equal("http://x.org/a", up.GetItem(0).Value);
            // Descending with 2 keeps the first two, and URLURL puts the URL in Name as well.
            NameValuePairs down = docs.GetList(HTMLDocs.GetListReturnTypes.URLURL, HTMLDocs.GetListOrderTypes.Descending, 2);
            Assert.Equal(new[] { "http://x.org/c", "http://x.org/b" }, new[] { down.GetItem(0).Name, down.GetItem(1).Name });
        }

        [Fact]
        public void FillsTheTreeWindowBySite()
        {
            HTMLDocs docs = new HTMLDocs();
            docs.AddHTMLDoc(Page("alpha", "http://a.org/y/q.html", HTMLDoc.HTMLDocsTypes.History));
            int id = docs.AddHTMLDoc(Page("beta", "http://b.org/p.html", HTMLDoc.HTMLDocsTypes.History), HTMLDocs.AddHTMLDocTypes.byURL);
            // The using block disposes the form and its controls after the checks.
            using (TemplateTreeBrowserForm tree = new TemplateTreeBrowserForm())
            {
                // The root node is HISTORY, with one child per base URL and the page nodes below
                // those.
                docs.GetTreeView(tree, HTMLDocs.TreeviewTypes.History, HTMLDocs.CategorizeBy.BaseURL);
                Assert.False(docs.HasError, docs.ErrorMessage);
                Assert.Equal("HISTORY", tree.treeView1.Nodes[0].Text);
                Assert.Equal(2, tree.treeView1.Nodes[0].Nodes.Count);
                // The page under the second site node carries its URL as tool tip and the ID from
                // AddHTMLDoc as tag.
                System.Windows.Forms.TreeNode page = tree.treeView1.Nodes[0].Nodes[1].Nodes[0];
                Assert.Equal("http://b.org/p.html", page.ToolTipText);
                Assert.Equal(id.ToString(), page.Tag.ToString());
            }
        }

        [Fact]
        public void HTMLDocGivesBaseURLAndDefaultProperties()
        {
            HTMLDoc doc = new HTMLDoc();
            // The query, the file name and a trailing slash are dropped, while a bare host stays
            // as it is.
            Assert.Equal("http://a.org/dir", doc.GetBaseURL("http://a.org/dir/page.html?q=1"));
            Assert.Equal("http://a.org/dir", doc.GetBaseURL("http://a.org/dir/"));
            Assert.Equal("http://a.org", doc.GetBaseURL("http://a.org"));
            // Initialize fills the default properties with unknown.
            doc.Initialize();
            Assert.Equal("unknown", doc.Properties.GetItemValueByCategoryName("Window", "FormID"));
            Assert.Equal("unknown", doc.Properties.GetItemValueByCategory("StartTag", NameValueCategories.GetItemValueTypes.ReturnName));
        }
    }
}
