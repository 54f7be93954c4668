/*
 * Drives GenericLib through the registry, external processes, HTML and URL text and many string
 * helpers, then checks the logs that ErrorsLib and Debugger write. Each test gets its own
 * GenericLib and a temporary folder that Dispose removes. The registry and process tests touch the
 * real machine: the registry test removes its key in a finally block, and the process test runs sh
 * and chmod, so it needs a Unix-like shell. ErrorsLib is tested through a subclass that records
 * the exit code instead of ending the test run.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>GenericLib's registry, process and text calls; ErrorsLib and Debugger logs.</summary>
    public class GenericLibTests : IDisposable
    {
        readonly GenericLib gen = new GenericLib();
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obmeNoGeneric" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>QuitProgram(code) is virtual so that the exit can be replaced; this one keeps the code.</summary>
        class QuitCatcher : ErrorsLib
        {
            /// <summary>
            /// int.MinValue marks that QuitProgram was never called, and it differs from every exit
            /// code the tests expect.
            /// </summary>
            public int Code = int.MinValue;
            /// <summary>
            /// Records the code instead of ending the process, so the test can go on to check it.
            /// </summary>
            public override void QuitProgram(int ExitCode) { Code = ExitCode; }
        }

        [Fact]
        public void WriteRegistryReadItBackWithItsPropertiesAndDeleteIt()
        {
            // Mono keeps the registry in files; a user who may not write /etc/mono/registry gets a store of his own.
            if (Type.GetType("Mono.Runtime") != null && Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "obmeNoRegistry_" + Environment.UserName));
            // Two Window items and one Paths item; Height then gets two properties in the Limits
            // category.
            NameValueCategories nvc = new NameValueCategories();
            nvc.Add("Window", "Width", "800"); nvc.Add("Window", "Height", "600"); nvc.Add("Paths", "Data", "/tmp/data");
            nvc.GetItem("Window", "Height").AddProperty("Limits", "Max", "1200");
            nvc.GetItem("Window", "Height").AddProperty("Limits", "Min", "200");
            NameValuePairs pairs = new NameValuePairs();
            pairs.Add("Mode", "Windows");
            try
            {
                // The two-name form writes under HKEY_LOCAL_MACHINE\SOFTWARE with program and
                // section below it, so the full-path call places a Start category beside the ones
                // written first.
                gen.WriteRegistry("obmeNoTests", "LibTests", nvc);
                gen.WriteRegistry("HKEY_LOCAL_MACHINE\\SOFTWARE\\obmeNoTests\\LibTests\\Start", pairs);
                Assert.False(gen.HasError, gen.ErrorMessage);
                Assert.Equal("600", gen.ReadRegistryValuebyCategoryName("obmeNoTests", "LibTests", "Window", "Height"));
                Assert.Equal("Windows", gen.ReadRegistryValuebyCategoryName("obmeNoTests", "LibTests", "Start", "Mode"));
                NameValueCategories back = gen.ReadRegistry("obmeNoTests", "LibTests");
                // Four items: Width, Height, Data and Mode; the Limits pairs come back as
                // properties of Height, not as items.
                Assert.Equal(4, back.Count);
                Assert.Equal("/tmp/data", back.GetItemValueByCategoryName("Paths", "Data"));
                NameValueCategory height = back.GetItem("Window", "Height");
                Assert.Equal("1200", height.GetPropertyValueByCategoryName("Limits", "Max"));
                Assert.Equal("200", height.GetPropertyValueByCategoryName("Limits", "Min"));
                Assert.True(gen.DeleteRegistry("obmeNoTests", "LibTests"));
                // After the delete, reading gives an empty collection instead of failing.
                Assert.Equal(0, gen.ReadRegistry("obmeNoTests", "LibTests").Count);
            }
            finally
            {
                // Runs even when an assert fails, and false keeps DeleteSubKeyTree from throwing
                // when the key is already gone.
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\obmeNoTests", false);
            }
        }

        [Fact]
        public void RunCommandReturnsTheExitCodeAndGetCommandLineTheArguments()
        {
            // RunCommand waits for the process and returns its exit code, 0 here and 3 from exit
            // 3.
            Assert.Equal(0, gen.RunCommand("sh", "-c \"echo one; echo two\""));
            Assert.Equal(3, gen.RunCommand("sh", "-c \"exit 3\""));
            string script = Path.Combine(dir, "write.sh"), written = Path.Combine(dir, "written.txt");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"$2\"\n");
            // The script must be executable before it can be started by its own path.
            gen.RunCommand("chmod", "+x \"" + script + "\"");
            // With true the script runs through the shell and writes its first argument into the
            // file named by its second.
            gen.RunCommand(script, "through-shell \"" + written + "\"", true);
            Assert.Equal("through-shell", File.ReadAllText(written).Trim());
            // GetCommandLine returns this process's arguments without the program path at index 0.
            Assert.Equal(Environment.GetCommandLineArgs().Skip(1), gen.GetCommandLine().Cast<string>());
        }

        [Fact]
        public void GetRunningProcessListsTheModulesOfTheNamedProcess()
        {
            // Looking up the test process itself makes sure a running process with loaded modules
            // exists.
            Assert.NotEmpty(gen.GetRunningProcess(System.Diagnostics.Process.GetCurrentProcess().ProcessName));
            Assert.False(gen.HasError, gen.ErrorMessage);
        }

        [Fact]
        public void HtmlAndUrlTexts()
        {
            // HTMLEncode escapes the angle brackets and turns the space into &nbsp;.
            Assert.Equal("&lt;b&gt;x&nbsp;y&lt;/b&gt;", gen.HTMLEncode("<b>x y</b>"));
            // Decoding reverses this and also accepts the upper case entity &LT;.
            Assert.Equal("a <b> c", gen.HTMLDeEncode("a&nbsp;&LT;b&gt;&nbsp;c"));
            Assert.Equal("T", gen.GetHTMLAttribute("<a href=\"x.htm\" title=\"T\">", "title"));
            // The attribute name matches without regard to case, and a missing attribute gives an
            // empty string.
            Assert.Equal("T|", gen.GetHTMLAttribute("<a href=\"x.htm\" title=\"T\">", "TITLE") + "|" + gen.GetHTMLAttribute("<a href=\"x.htm\">", "title"));
            Assert.Equal("http://www.example.com/a.htm", gen.MakeValidURI("www.example.com/a.htm").ToString());
            Assert.Equal("https://www.example.com/a.htm", gen.MakeValidURI("https://www.example.com/a.htm").ToString());
            Assert.Equal("http://ab.de/", gen.MakeValidURI("ab.de").ToString());
            Assert.True(gen.IsValidURI(new Uri("http://www.example.com/a.htm")));
        }

        [Fact]
        public void SplitAndJoinTexts()
        {
            // Without a separator the text splits at commas and the spaces around each piece are
            // trimmed.
            Assert.Equal(new[] { "a", "b", "c" }, gen.Split("a, b ,c"));
            // With false an empty inner piece stays, but the trailing separator adds no final
            // empty piece.
            Assert.Equal(new[] { "a", "b", "", "c" }, gen.Split("a;b;;c;", ";", false).Cast<string>());
            Assert.Equal(new[] { "abc" }, gen.Split("abc", ";", false).Cast<string>());
            // SplitOnce cuts at the first separator only; FromRight cuts at the last one instead.
            Assert.Equal(new[] { "k", "v=w" }, gen.SplitOnce("k=v=w", "="));
            Assert.Equal(new[] { "k=v", "w" }, gen.SplitOnce("k=v=w", "=", GenericLib.SplitOnceTypes.FromRight));
            Assert.Equal("a|b", gen.ArrayListToString(new ArrayList { "a", "b" }, "|"));
            Assert.Equal(new[] { "a", "b" }, gen.ArrayListToArrayList(new ArrayList { "a", "b" }).Cast<string>());
            // The separator goes only between lines, so adding to an empty text gives no leading
            // semicolon.
            Assert.Equal("one;two", gen.AddNextLine(gen.AddNextLine("", "one", ";"), "two", ";"));
        }

        [Fact]
        public void ExtractFilterAndReplaceTexts()
        {
            // Extract returns the text between the marks; an empty end mark runs to the end of the
            // text and an empty begin mark starts at its beginning.
            Assert.Equal("bc", gen.Extract("a[bc]d", "[", "]"));
            Assert.Equal("bc|ab", gen.Extract("a[bc", "[", "") + "|" + gen.Extract("ab]c", "", "]"));
            // RemoveExtraction with IncludeBeginEndChar takes out only the first bracketed part
            // together with its brackets.
            Assert.Equal("ad[bc]", gen.Extract("a[bc]d[bc]", "[", "]", GenericLib.ExtractTypes.RemoveExtraction, GenericLib.ExtractIncludes.IncludeBeginEndChar, ""));
            // This variant returns nothing and leaves its result in ExtractReplaceResult, where
            // each of the four characters of [bc] becomes one star.
            gen.ExtractReplaceForThreads("a[bc]d", "[", "]", "*");
            Assert.Equal("a****d", gen.ExtractReplaceResult);
            // Brackets and content are masked character by character, so [a] becomes three stars,
            // and an empty end mark masks from the begin mark to the end.
            Assert.Equal("***b***|a***", gen.ExtractReplace("[a]b[c]", "[", "]", "*") + "|" + gen.ExtractReplace("a[bc", "[", "", "*"));
            // ExistIn returns the listed value that occurs in the text, red here.
            Assert.Equal("red", gen.ValidValues("the red car", new ArrayList { "blue", "red" }, GenericLib.ValidValuesTypes.ExistIn));
            // The tab and the accented letter are dropped.
            Assert.Equal("abc", gen.FilterChars("a\tb\u00e9c"));
            // Runs of spaces collapse to a single space.
            Assert.Equal("a b c", gen.RemoveExtraCharacters("a   b  c"));
            // CaseInSensitiveStrings removes both A and a, leaving b.
            Assert.Equal(new[] { "b" }, gen.RemoveFromArrayList(new ArrayList { "A", "b", "a" }, new ArrayList { "a" }, GenericLibBE.RemoveArrayListItemsTypes.CaseInSensitiveStrings).Cast<string>());
            // The tab and the space are each replaced with the given underscore.
            Assert.Equal("Ab_c_d", gen.KeyboardCharsONLY("Ab\tc d", "_", ""));
        }

        [Fact]
        public void PadCharacterAndRandomTexts()
        {
            // PadString puts the pad on both sides; PadRight adds it the given number of times.
            Assert.Equal("*x*", gen.PadString("x", "*"));
            Assert.Equal("x**", gen.PadRight("x", "*", 2));
            // Padding left to three characters and returning three from the right turns 7 into
            // 007.
            Assert.Equal("007", gen.Pad("7", "0", 3, GenericLib.PadTypes.PadLeft, 3, GenericLib.PadReturnTypes.ReturnFromRight));
            Assert.Equal("x  ", gen.AddSpaces("x", 2));
            // LastChar adds the character only when it is missing and removes it only when it is
            // there.
            Assert.Equal("path\\", gen.LastChar("path", "\\", GenericLib.LastCharTypes.AddIfNotExist));
            Assert.Equal("path", gen.LastChar("path\\", "\\", GenericLib.LastCharTypes.RemoveIfExist));
            // Typical turns code 65 into A and gives an empty string for the line feed code 10.
            Assert.Equal("A|", gen.CharToString(65, GenericLib.CharToStringTypes.Typical) + "|" + gen.CharToString(10, GenericLib.CharToStringTypes.Typical));
            Assert.Equal("ababab", gen.GetString("ab", 3));
            Assert.Equal("key", gen.GetStr("key=value", "="));
            // With codes 65 to 70 the characters stay within A to E, so the upper code 70 is not
            // included.
            string random = gen.GetRandomCharacters(65, 70, 8);
            Assert.Equal(8, random.Length);
            Assert.All(random, c => Assert.InRange(c, 'A', 'E'));
            Assert.InRange(gen.GetRandomNumber(5, 10, 20), 10, 19);
        }

        [Fact]
        public async Task TextTestsAndCounts()
        {
            Assert.True(gen.CharsExist("abc", GenericLib.CharsExistTypes.TrueIfTextCharsExist));
            // With codes 97 to 99, that is a to c, abd fails because d lies outside.
            Assert.False(gen.CharsExist("abd", 97, 99));
            // HowManyChars finds aa once in aaa, the true flag ignores case and gives 2, and
            // Occurs counts 3 in aaaa.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { gen.HowManyChars("aaa", "aa"), gen.HowManyChars("aaa", "AA", true), gen.Occurs("aaaa", "aa") });
            // The count runs on a worker task raced against a ten-second delay, so a hang fails
            // the test instead of blocking the run.
            Task<int> words = Task.Run(() => gen.GetWordCount("one  two three", 9, " "));
            Assert.Same(words, await Task.WhenAny(words, Task.Delay(10000)));
            // With 9 as second argument the count is 2, against 3 for the whole text below.
            Assert.Equal(2, await words);
            Assert.Equal(3, gen.GetWordCount("one two three"));
            // 5 lies within 1 to 9, 10 is above the range and x is no number, so only the first
            // gives true.
            Assert.Equal(new[] { true, false, false }, new[] { "5", "10", "x" }.Select(s => gen.IsNumberInRange(s, 1, 9)));
            Assert.True(gen.IsValidDate("2024-03-05"));
            Assert.False(gen.IsValidDate("nope"));
            Assert.True(gen.IsEmptyArray(new[] { "", "" }));
            Assert.False(gen.IsValidChars("a\tb"));
            // ExistInArray matches part of an item and ignores case, giving index 1 for TW.
            Assert.Equal(1, gen.ExistInArray(new[] { "one", "two" }, "TW"));
            // SearchForIdentical still finds TWO with a trailing space, so case and that space do
            // not matter.
            Assert.Equal(1, gen.ExistInArrayGetIndex(new ArrayList { "one", "two" }, "TWO ", GenericLibBE.ExistInTypes.SearchForIdentical));
            Assert.True(gen.ArrayInSource("the cat", new ArrayList { "dog", "cat" }));
            // yes gives true only when the second argument is true, while 2 gives true either way.
            Assert.Equal(new[] { true, false, true }, new[] { gen.CBool("yes", true), gen.CBool("yes", false), gen.CBool("2", false) });
            // GetNumber returns the parsed value or the default, and the object form falls back to
            // -1.
            Assert.Equal(new[] { 42, -1, 42, -1 }, new[] { gen.GetNumber("42", -1), gen.GetNumber("4x", -1), gen.GetNumber((object)"42"), gen.GetNumber((object)"4x") });
            // 15 lies outside 1 to 10, so the default 5 is returned.
            Assert.Equal(5, gen.GetDefaultValue(15, 5, 1, 10));
            // ab covers two of the four characters of ABCD, ignoring case, which gives 50.
            Assert.Equal(50, gen.RankMatchByPercent("ABCD", "ab"));
        }

        [Fact]
        public void ErrorsLibLogsTheErrorAndQuitsWithItsCode()
        {
            string log = Path.Combine(dir, "errors.log");
            QuitCatcher err = new QuitCatcher { AppName = "obmeNoTests", LogErrors = true, ErrorLogFile = log, CallingClassName = "Main" };
            // The log line ends with Error:, the message without its final dot, the word in, the
            // calling class and a dot.
            err.SetErrors("File not found.");
            Assert.EndsWith(", Error: File not found in Main.", File.ReadAllText(log).TrimEnd());
            err.QuitProgram();
            // An error set from a message quits with -1, one set from an exception with -2, and
            // without any error Exitcode is used.
            Assert.Equal(-1, err.Code);
            QuitCatcher exception = new QuitCatcher();
            exception.SetErrors(new Exception("x"));
            exception.QuitProgram();
            Assert.Equal(-2, exception.Code);
            QuitCatcher clean = new QuitCatcher { Exitcode = 3 };
            clean.QuitProgram();
            Assert.Equal(3, clean.Code);
            // ThrowExceptions makes SetErrors throw after it has recorded the error, so HasError
            // is still true.
            QuitCatcher thrower = new QuitCatcher { ThrowExceptions = true };
            Assert.Throws<Exception>(() => thrower.SetErrors(new Exception("y")));
            Assert.True(thrower.HasError);

            // The log path is handed to the next instance through the temp file.
            Assert.Equal(log, new ErrorsLib { AppName = "obmeNoTests", LogErrors = true }.ErrorLogFile);
            // Removes the temp file named from AppName and _Err.tmp, so a later run does not pick
            // up this log path.
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("temp") ?? Path.GetTempPath(), "obmeNoTests_Err.tmp"));
        }

        [Fact]
        public void DebuggerWritesADayFileInTheDebugFolderForDevelopers()
        {
            // IsDeveloper lets Debug write, and AppPath decides where the debug folder is made.
            Debugger dbg = new Debugger { Debugging = true, IsDeveloper = true, AppPath = dir };
            // The first call, with true, also writes a line saying the file was created.
            dbg.Debug("first", true);
            dbg.Debug("second");
            string file = Directory.GetFiles(Path.Combine(dir, "debug")).Single();
            // The file name is today's short date with slashes turned into dashes, plus .htm.
            Assert.EndsWith(DateTime.Now.ToShortDateString().Replace("/", "-") + ".htm", file);
            string text = File.ReadAllText(file);
            Assert.Contains(",  debug File Created.<br>", text);
            Assert.Contains(",  first", text);
            // The file ends with the last message itself, so no line break follows the newest
            // entry.
            Assert.EndsWith(",  second", text);

            Debugger user = new Debugger { Debugging = true, DebugPathFile = Path.Combine(dir, "user.htm") };
            // Neither a developer nor a listed user, so nothing is written although Debugging is
            // on.
            user.Debug("not a developer and not a listed user");
            Assert.False(File.Exists(Path.Combine(dir, "user.htm")));
        }
    }
}
