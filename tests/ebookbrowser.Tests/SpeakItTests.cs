/*
 * Drives the SpeakIt text-to-speech wrapper end to end against the espeak-ng command. The first
 * test puts a fake engine script first on PATH. It then reads the files that script leaves behind
 * to check three things: the text after the pronunciation, bad-word and punctuation rules, the
 * flags passed, and the process state Linux reports as SpeakIt pauses, resumes and stops it. The
 * other tests use the real engine for WAV output and the voice list, and check the errors for
 * missing input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ebookbrowser;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    public class SpeakItTests
    {
        // Stands in front of espeak-ng on PATH where there is no sound card: it keeps what it was
        // given and "speaks" for ten seconds.
        private const string RecordingEngine =
            "#!/bin/sh\necho \"$*\" > \"$0.args\"\ncat > \"$0.text\"\necho $$ > \"$0.pid\"\nexec sleep 10\n";

        /// <summary>
        /// Polls up to 100 times at 50 ms, about five seconds, and returns the final check so that
        /// a timeout fails the caller's assertion.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        private static string NewFolder()
        {
            // A fresh GUID-named folder keeps runs from seeing each other's engine output files.
            string dir = Path.Combine(Path.GetTempPath(), "speakit_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string ProcessState(int pid)
        {
            string stat = "/proc/" + pid + "/stat";
            // The stat line reads "pid (name) state ...", so the first letter after the closing
            // parenthesis is the state: T when stopped by a signal, S when sleeping; a missing
            // entry means the process has exited.
            return File.Exists(stat) ? File.ReadAllText(stat).Split(')')[1].Trim().Substring(0, 1) : "gone";
        }

        [Fact]
        public void SpeaksTheTransformedTextAndPausesResumesAndStopsTheEngine()
        {
            string dir = NewFolder();
            string engine = Path.Combine(dir, "espeak-ng");
            File.WriteAllText(engine, RecordingEngine);
            Process.Start("chmod", "+x " + engine).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            SpeakIt spk = new SpeakIt();
            spk.Initialize();
            spk.SpeakPuncuation = true;
            // The shorter name is added after the longer one: both must still be used.
            spk.Pronounce.Add("", "colour", "color");
            spk.Pronounce.Add("", "km", "kilometres");
            spk.BadWords.Add("", "darn", "bleep");
            try
            {
                // Prepending the folder makes the fake script the espeak-ng that SpeakIt finds.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                spk.SpeakText("one km of darn colour!");
                Assert.True(WaitFor(() => File.Exists(engine + ".pid")));
                // Whitespace is collapsed because only the words matter; "!" becomes "exclamation"
                // only while SpeakPuncuation is on.
                Assert.Equal("one kilometres of bleep color exclamation",
                    Regex.Replace(File.ReadAllText(engine + ".text"), @"\s+", " ").Trim());
                Assert.Contains("--punct", File.ReadAllText(engine + ".args"));
                int pid = int.Parse(File.ReadAllText(engine + ".pid").Trim());

                spk.PauseSpeaking();
                Assert.True(WaitFor(() => ProcessState(pid) == "T"));
                // Waiting past the stop checks that SpeakIt still reports a paused, live engine
                // rather than treating the halted process as finished.
                Thread.Sleep(600);
                Assert.True(spk.IsSpeaking && spk.IsPaused);
                spk.ResumeSpeaking();
                Assert.True(WaitFor(() => ProcessState(pid) == "S"));
                Assert.False(spk.IsPaused);
                spk.StopSpeaking();
                Assert.True(WaitFor(() => !spk.IsSpeaking && ProcessState(pid) == "gone"));
                Assert.False(spk.HasError, spk.ErrorMessage);

                // Removing the old pid file makes the next wait see only the second run.
                File.Delete(engine + ".pid");
                spk.SpeakPuncuation = false;
                spk.SpeakText("one, two.");
                Assert.True(WaitFor(() => File.Exists(engine + ".pid")));
                Assert.DoesNotContain("--punct", File.ReadAllText(engine + ".args"));
            }
            finally
            {
                // Restores PATH and stops the sleeping script even when an assertion fails, so
                // later tests use the real engine.
                Environment.SetEnvironmentVariable("PATH", path);
                spk.StopSpeaking();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WritesTheSpeechIntoAWavFileThenSpeaksAloudAgain()
        {
            string dir = NewFolder();
            string wav = Path.Combine(dir, "page.wav");
            string reference = Path.Combine(dir, "reference.wav");
            SpeakIt spk = new SpeakIt();
            spk.Initialize();

            Assert.True(spk.SaveSpeechToFileName(wav, "Hello world, this is a test."));
            Process.Start("espeak-ng", "-w " + reference + " \"Hello world, this is a test.\"").WaitForExit();
            byte[] data = File.ReadAllBytes(wav);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(data, 0, 4));
            // Bytes 4 and 40 hold the RIFF and data chunk sizes of a 44-byte header, so they must
            // match the file length minus 8 and minus 44.
            Assert.Equal(data.Length - 8, BitConverter.ToInt32(data, 4));
            Assert.Equal(data.Length - 44, BitConverter.ToInt32(data, 40));
            Assert.True(data.Length > 22050, "less than half a second of speech");
            // The samples must equal what espeak-ng writes itself for the same text; only the
            // headers may differ.
            Assert.Equal(File.ReadAllBytes(reference).Skip(44), data.Skip(44));
            Assert.False(spk.IsWritingFile);

            spk.SpeakText("Now aloud.");
            Assert.False(spk.HasError, spk.ErrorMessage);
            // An unchanged size shows that speaking aloud afterwards does not write into the WAV
            // file.
            Assert.Equal(data.Length, new FileInfo(wav).Length);
            spk.StopSpeaking();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ListsTheEngineVoices()
        {
            SpeakIt spk = new SpeakIt();
            spk.Initialize();
            // Voices are matched on Category, which holds the engine's language path.
            NameValueCategory english = spk.GetVoices.Cast<NameValueCategory>().FirstOrDefault(v => v.Category == "gmw/en");
            Assert.NotNull(english);
            Assert.Equal("English (Great Britain)", english.Name);
        }

        [Fact]
        public void ErrorsWithoutTextOrFileName()
        {
            SpeakIt spk = new SpeakIt();
            spk.Initialize();
            spk.SpeakText("");
            Assert.True(spk.HasError);
            Assert.Contains("No Text to Speak", spk.ErrorMessage);
            Assert.False(spk.IsSpeaking);
            // An empty file name is refused by returning false.
            Assert.False(spk.SaveSpeechToFileName("", "text"));
        }
    }
}
