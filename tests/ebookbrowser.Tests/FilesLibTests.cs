/*
 * Exercises the FilesLib helpers and the TempFiles class against real files in a private temporary
 * folder that each test instance creates and Dispose deletes. xUnit builds a new class instance
 * for each test, so every test gets its own FilesLib and its own folder, and the F helper turns a
 * bare name into a path inside that folder. The tests cover the INI and category file formats,
 * plain file writing, reading, copying and listing, file name and path helpers, folder creation,
 * the event log, and the key-value format of temp files.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>FilesLib settings files, files and paths, its event log, and TempFiles.</summary>
    public class FilesLibTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own FilesLib, so the HasError flag checked after failing calls
        /// reflects only that test's calls.
        /// </summary>
        readonly FilesLib FIL = new FilesLib();
        /// <summary>
        /// A fresh GUID in the folder name keeps repeated or parallel runs apart, and the folder
        /// exists before any test body runs because the field initialiser creates it.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obmeNoFiles" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Deletes the folder recursively, taking along every file and subfolder a test left
        /// behind, such as the a/b folders made in the folder test.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        string F(string name) { return Path.Combine(dir, name); }

        [Fact]
        public void ReadINIFileReadsCategoriesItemsAndContinuationLines()
        {
            // The input mixes a comment line, two top-level categories, lines with no equals sign
            // that continue the value before them, a value holding more equals signs, and double
            // and triple bracketed headers that nest below the single bracketed ones.
            File.WriteAllText(F("app.ini"), "// comment\n[Main]\nName=Alpha\nText=line one\nline two\nline three\nEq=a=b=c\n[[Sub]]\nx=1\n[[[Deep]]]\ny=2\n[[Sub2]]\nz=3\n[Other]\nk=v\n");
            NameValueCategories ini = FIL.ReadINIFile(F("app.ini"));
            // Four items, Name, Text and Eq under Main and k under Other, because the pairs under
            // the nested headers do not count as top-level items.
            Assert.Equal(4, ini.Count);
            // The continuation lines are joined to the value with CR LF, although the file itself
            // uses bare LF.
            Assert.Equal("line one\r\nline two\r\nline three", ini.GetItemValueByCategoryName("Main", "Text"));
            // Only the first equals sign splits name from value, so a=b=c gives the name Eq and
            // the value a=b=c.
            Assert.Equal("a=b=c", ini.GetItemValueByCategoryName("Main", "Eq"));
            // The [[Sub]] header hangs its pair under the last item read, Eq, as that item's first
            // property.
            NameValueCategoryBase sub = (NameValueCategoryBase)ini.GetItem("Main", "Eq").Properties[0];
            Assert.Equal("Sub x=1", sub.Category + " " + sub.Name + "=" + sub.Value);
            // a deeper header's items go under the item of the header above it
            Assert.Equal(2, ini.GetItem("Main", "Eq").Properties.Count);
            NameValueCategoryBase deep = (NameValueCategoryBase)((NameValueCategory)sub).Properties[0];
            Assert.Equal("Deep y=2", deep.Category + " " + deep.Name + "=" + deep.Value);
            // A single bracketed header after the nested ones returns to the top level.
            Assert.Equal("v", ini.GetItemValueByCategoryName("Other", "k"));
        }

        [Fact]
        public void WriteINIFileWritesSortedCategoriesAndLeavesTheCallersPairsAlone()
        {
            NameValueCategories nvc = new NameValueCategories();
            nvc.Add("Zeta", "b", "2"); nvc.Add("Alpha", "a", "1"); nvc.Add("Skip", "s", "9");
            // The skip list holds SKIP while the category is named Skip, and Skip is still left
            // out of the file; the call returns true on success.
            Assert.True(FIL.WriteINIFile(F("w.ini"), nvc, "#", new ArrayList { "SKIP" }));
            string[] lines = File.ReadAllLines(F("w.ini"));
            // Categories come out sorted by name, Alpha before Zeta although Zeta was added first,
            // each header followed by its pairs.
            Assert.Equal(new[] { "[Alpha]", "a=1", "[Zeta]", "b=2" }, lines.Take(4));
            // After the data comes a trailer line that starts with the comment marker passed in,
            // here #.
            Assert.StartsWith("# Date Last written", lines[4]);
            // Reading with the same marker skips that trailer, so the data reads back unchanged.
            Assert.Equal("2", FIL.ReadINIFile(F("w.ini"), "#").GetItemValueByCategoryName("Zeta", "b"));

            NameValuePairs pairs = new NameValuePairs();
            pairs.Add("one", "1"); pairs.Add("two", "2");
            // Pairs without categories are written under a Program header.
            FIL.WriteINIFile(F("p.ini"), pairs);
            Assert.Equal("1", FIL.ReadINIFile(F("p.ini")).GetItemValueByCategoryName("Program", "one"));
            // The pairs passed in still hold their values after the write.
            Assert.Equal("1", pairs.GetItemValue("one"));
        }

        [Fact]
        public void CategoryFileRoundTripKeepsTheLastValueOfARepeatedNameInTheFirstPlace()
        {
            NameValueCategories books = new NameValueCategories();
            books.Add("Book", "Title", "Moby");
            // The Page property is attached to the first Book item, the one holding Moby.
            books.GetItem(0).AddProperty("Page", "num", "12");
            books.Add("Book", "Title", "Dick");
            books.Add("Film", "Title", "Jaws");
            FIL.WriteNameValueCategoriesToFile(F("c.cfg"), books);

            // With the default arguments a repeated category and name is kept once: the later
            // value Dick takes the place of Moby at position 0.
            NameValueCategories unique = FIL.ReadNameValueCategoriesFromFile(F("c.cfg"));
            // Two items remain, Book Title and Film Title.
            Assert.Equal(2, unique.Count);
            Assert.Equal("Dick", unique.GetItem(0).Value);
            NameValueCategoryBase page = (NameValueCategoryBase)unique.GetItem(0).Properties[0];
            // The property written under Moby survives the merge and now sits under the item
            // holding Dick, with a ParentID of 0.
            Assert.Equal("Page num=12 of 0", page.Category + " " + page.Name + "=" + page.Value + " of " + page.ParentID);
            Assert.Equal("Jaws", unique.GetItemValueByCategoryName("Film", "Title"));

            // With these arguments the repeated name is not merged, so all three values come back
            // in the order they were written.
            NameValueCategories all = FIL.ReadNameValueCategoriesFromFile(F("c.cfg"), "//", false, false, false);
            Assert.Equal(new object[] { "Moby", "Dick", "Jaws" }, all.GetValues().ToArray());
        }

        [Fact]
        public void FilesAreWrittenReadSearchedCopiedAndMoved()
        {
            string a = F("a.txt");
            // The strings carry their own line ends; the Append call then adds three, which has
            // none.
            Assert.True(FIL.WriteFile(a, FilesLib.WriteFileTypes.Overwrite, new[] { "one\r\n", "two\r\n" }));
            FIL.WriteFile(a, FilesLib.WriteFileTypes.Append, new[] { "three" });
            // ReadFile joins the lines with the given separator and puts it after the last line
            // too, so three lines give one|two|three| with a trailing bar.
            Assert.Equal("one|two|three|", FIL.ReadFile(a, "|"));
            // The search ignores case, so TWO matches two.
            Assert.True(FIL.ExistInFile(a, "TWO"));
            Assert.False(FIL.ExistInFile(a, "four"));
            Assert.True(FIL.FileCopy(a, F("b.txt"), FilesLib.FileCopyTypes.Copy));
            Assert.True(FIL.FileCopy(F("b.txt"), F("c.txt"), FilesLib.FileCopyTypes.Move));
            // Copy keeps the source and Move removes it, so a.txt and c.txt exist and b.txt does
            // not.
            Assert.Equal(new[] { true, false, true }, new[] { a, F("b.txt"), F("c.txt") }.Select(File.Exists));
            // When the first file is missing, the default file is returned.
            Assert.Equal(a, FIL.GetDefaultFile(F("none.txt"), a));
            // CheckForDefaultFile returns the first file when it exists, and an empty string when
            // neither file exists.
            Assert.Equal(F("c.txt"), FIL.GetDefaultFile(F("c.txt"), a, FilesLib.DefaultFileTypes.CheckForDefaultFile));
            Assert.Equal("", FIL.GetDefaultFile(F("none.txt"), F("none2.txt"), FilesLib.DefaultFileTypes.CheckForDefaultFile));
            Assert.False(FIL.FileExist(F("none.txt"), true));
            Assert.Empty(FIL.ReadFile(F("none.txt"), true));
            // Reading the missing file gives an empty result and leaves HasError set on this
            // FilesLib.
            Assert.True(FIL.HasError);
        }

        [Fact]
        public void FilesAreListedByPattern()
        {
            File.WriteAllText(F("b.txt"), "b"); File.WriteAllText(F("a.txt"), "a"); File.WriteAllText(F("c.log"), "c");
            // The matches come back in the order a.txt, b.txt, although b.txt was written first.
            Assert.Equal(new[] { F("a.txt"), F("b.txt") }, FIL.GetFiles(dir, "*.txt").Cast<string>());
            // Each pattern adds its own matches: two .txt files and one .log file make three.
            Assert.Equal(3, FIL.GetFiles(dir, new[] { "*.txt", "*.log" }, SearchOption.TopDirectoryOnly).Count);
            // GetFileList takes a path with a wildcard and returns FileInfo objects in the
            // container the type argument selects; the ArrayList order is not relied on, hence the
            // OrderBy.
            ArrayList list = (ArrayList)FIL.GetFileList(F("*.txt"), FilesLib.GetFileListReturnTypes.ArrayList);
            Assert.Equal(new[] { "a.txt", "b.txt" }, list.Cast<FileInfo>().Select(f => f.Name).OrderBy(n => n));
            // The SortedList yields its values in key order, here already by file name.
            SortedList sorted = (SortedList)FIL.GetFileList(F("*.txt"), FilesLib.GetFileListReturnTypes.SortedList);
            Assert.Equal(new[] { "a.txt", "b.txt" }, sorted.Values.Cast<FileInfo>().Select(f => f.Name));
        }

        [Fact]
        public void FileNamesAndPathsAreBuiltAndTakenApart()
        {
            DateTime now = DateTime.Now;
            // useFormat builds the name from today's date with the given separator, and the parts
            // carry no leading zeros, so a month of 3 appears as 3, not 03.
            Assert.EndsWith(now.Year + "_" + now.Month + "_" + now.Day + ".txt", FIL.CreateFileName(dir, "txt", FilesLib.CreateFileNameTypes.useFormat, "YYYY/MM/DD", "_"));
            // useNumbers with Increment adds one to the start number, 41 to 42, and the leading
            // dot of .log is not doubled.
            Assert.Equal("42.log", FIL.CreateFileName("", ".log", FilesLib.CreateFileNameTypes.useNumbers, "", "", FilesLib.CreateFileNameTypesNumbers.Increment, 41, 0));
            // The folder and the extension are dropped, and so are the space and the exclamation
            // mark.
            Assert.Equal("myfile", FIL.FilterToValidFileName("C:\\x\\my file!.txt"));
            // NormalizePath appends a backslash; with true it appends a forward slash for a URL
            // instead.
            Assert.Equal("c:\\a\\", FIL.NormalizePath("c:\\a"));
            Assert.Equal("http://x/a/", FIL.NormalizePath("http://x/a", true));
            // UnNormalizePath strips the trailing separator again.
            Assert.Equal("c:\\a", FIL.UnNormalizePath("c:\\a\\"));
            // GetPath returns the folder without a trailing separator, and the second argument
            // chooses the separator.
            Assert.Equal("C:\\a", FIL.GetPath("C:\\a\\b.txt"));
            Assert.Equal("/tmp/a", FIL.GetPath("/tmp/a/b.txt", "/"));
            File.WriteAllText(F("a.txt"), "12345");
            // The size is in bytes, five characters giving 5, and Path keeps the trailing slash
            // that GetPath leaves off.
            clsFileInfo info = FIL.GetFileInfo(F("a.txt"), true, "/");
            Assert.Equal(new object[] { "a", "txt", "a.txt", dir + "/", 5L },
                new object[] { info.FileName, info.Extension, info.FullFileName, info.Path, info.FileSize });
        }

        [Fact]
        public void FoldersAreCreatedAndFreeNumberedNamesFound()
        {
            string sub = F("a/b");
            // A missing folder reports false.
            Assert.False(FIL.DirExist(sub, false));
            // Both levels, a and b, are made in one call.
            FIL.DirExistCreate(sub);
            Assert.True(Directory.Exists(sub));
            File.WriteAllText(F("1.txt"), "");
            // With 1.txt taken, the next free number 2 is returned.
            Assert.EndsWith("2.txt", FIL.GetUniqueFileName(dir, "txt", 50, 1, 3));
            File.WriteAllText(F("2.txt"), "");
            // With 1.txt and 2.txt taken no name is returned although 3.txt is free, so 3 is not
            // among the names tried, and HasError is set.
            Assert.Equal("", FIL.GetUniqueFileName(dir, "txt", 50, 1, 3));
            Assert.True(FIL.HasError);
        }

        [Fact]
        public void WriteLogAppendsTimedLinesOnlyWhileLogEventsIsOn()
        {
            FIL.LogFile = F("events.log");
            FIL.LogEvents = true;
            // Each call while LogEvents is true appends one line ending in a comma, a space and
            // the message.
            FIL.WriteLog("started");
            FIL.WriteLog("done");
            FIL.LogEvents = false;
            // With LogEvents off this message is dropped, leaving two lines.
            FIL.WriteLog("hidden");
            string[] log = File.ReadAllLines(F("events.log"));
            Assert.Equal(2, log.Length);
            Assert.EndsWith(", done", log[1]);
        }

        [Fact]
        public void TempFilesWriteAndReadKeyValueFilesInTheTempFolder()
        {
            TempFiles tmp = new TempFiles();
            // The expected place is the folder named by the temp environment variable, or the
            // system temp path where that variable is not set.
            string onDisk = Path.Combine(Environment.GetEnvironmentVariable("temp") ?? Path.GetTempPath(), "obmeNoTest.tmp");
            // A bare name is placed in that temp folder.
            tmp.WriteTmpFile("obmeNoTest.tmp", new ArrayList { "// header", "key=value", "a=b=c", "no pair" });
            Assert.True(File.Exists(onDisk));
            // The comment line and the line without an equals sign are skipped, leaving two keys;
            // a value keeps everything after the first equals sign, and true removes the file
            // after reading.
            NameValueCollection read = tmp.ReadTmpFile("obmeNoTest.tmp", true);
            Assert.Equal(2, read.Count);
            Assert.Equal("value", read["key"]);
            Assert.Equal("b=c", read["a"]);
            Assert.False(File.Exists(onDisk));

            // An empty name makes WriteTempFile pick a name of its own with the given extension
            // and return its full path.
            string random = tmp.WriteTempFile("", "dat", "hello");
            Assert.Equal("hello", File.ReadAllText(random));
            File.Delete(random);
            // A full path is used as it stands, and the path a write returns reads the file back.
            string full = tmp.WriteTmpFile(F("full.tmp"), new ArrayList { "k=v" });
            Assert.Equal(F("full.tmp"), full);
            Assert.Equal("v", tmp.ReadTmpFile(full)["k"]);
            Assert.Equal("hello", File.ReadAllText(tmp.WriteTempFile(F("full.txt"), "hello")));
            Assert.False(tmp.HasError, tmp.ErrorMessage);
            // The result lies from 10 up to 19, so the upper bound 20 is not included.
            Assert.InRange(tmp.GetRandomNumber(7, 10, 20), 10, 19);
            // The same three arguments give the same number twice, so the first argument acts as a
            // seed.
            Assert.Equal(tmp.GetRandomNumber(7, 10, 20), tmp.GetRandomNumber(7, 10, 20));
        }
    }
}
