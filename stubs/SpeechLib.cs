// Stands in for SAPI 5 (namespace SpeechLib, the interop assembly of the "Microsoft Speech Object
// Library") as SpeakIt uses it: a voice that hands the speaking to espeak-ng (Debian package
// espeak-ng), aloud or into a WAV file, and follows the espeak-ng process for its status.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFNLPSpeakPunc = 64,
    }

    public enum SpeechRunState
    {
        SRSEDone = 1,
        SRSEIsSpeaking = 2,
    }

    public enum SpeechStreamFileMode
    {
        SSFMCreateForWrite = 3,
    }

    public interface ISpeechBaseStream
    {
    }

    public interface ISpeechVoiceStatus
    {
        SpeechRunState RunningState { get; }
        int InputWordPosition { get; }
    }

    public interface ISpeechObjectToken
    {
        string Id { get; }
        string GetDescription(int Locale);
    }

    public interface ISpeechObjectTokens : IEnumerable
    {
    }

    /// <summary>A WAV file the voice speaks into while it is open.</summary>
    public class SpFileStreamClass : ISpeechBaseStream
    {
        internal FileStream Stream;

        /// <summary>
        /// FileMode and DoEvents are ignored, and the file is always created anew or truncated.
        /// That matches what SSFMCreateForWrite asks of SAPI.
        /// </summary>
        public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents)
        {
            Stream = new FileStream(FileName, System.IO.FileMode.Create);
        }

        public void Close()
        {
            // espeak-ng, writing into a pipe, cannot go back to put the sizes into the WAV header.
            if (Stream.Length > 44)
            {
                Stream.Position = 4;
                Stream.Write(BitConverter.GetBytes((int)Stream.Length - 8), 0, 4);
                Stream.Position = 40;
                Stream.Write(BitConverter.GetBytes((int)Stream.Length - 44), 0, 4);
            }
            Stream.Close();
            Stream = null;
        }
    }

    public class SpVoiceClass : ISpeechVoiceStatus
    {
        private const int SIGCONT = 18;
        private const int SIGSTOP = 19;
        // espeak-ng's default speed, used to tell which word it has reached.
        private const double WordsPerMinute = 175;

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        private Process m_Engine;
        private Task m_Output;
        private string m_Text = string.Empty;
        private Stopwatch m_Clock = new Stopwatch();

        /// <summary>Null speaks aloud; an SpFileStreamClass open for writing receives the WAV.</summary>
        public ISpeechBaseStream AudioOutputStream { get; set; }

        public ISpeechVoiceStatus Status
        {
            get { return this; }
        }

        SpeechRunState ISpeechVoiceStatus.RunningState
        {
            get { return IsRunning ? SpeechRunState.SRSEIsSpeaking : SpeechRunState.SRSEDone; }
        }

        /// <summary>Where in the text the word being spoken starts, from the time spoken so far.</summary>
        int ISpeechVoiceStatus.InputWordPosition
        {
            get
            {
                MatchCollection words = Regex.Matches(m_Text, @"\S+");
                if (words.Count == 0) return 0;
                // SAPI takes this position from the engine's word events, but here it is guessed
                // from elapsed time. After 20 seconds, 0.33 min × 175 gives word 58, or the last
                // word if the text has fewer.
                int word = (int)(m_Clock.Elapsed.TotalMinutes * WordsPerMinute);
                return words[Math.Min(word, words.Count - 1)].Index;
            }
        }

        private bool IsRunning
        {
            get { Process engine = m_Engine; return engine != null && !engine.HasExited; }
        }

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            if ((Flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0 && IsRunning)
            {
                try { m_Engine.Kill(); }
                catch (InvalidOperationException) { } // it ended meanwhile
            }
            if (string.IsNullOrEmpty(Text)) return 0;
            SpFileStreamClass file = AudioOutputStream as SpFileStreamClass;
            if (AudioOutputStream != null && (file == null || file.Stream == null))
                throw new InvalidOperationException("The audio output stream is not open for writing");

            string args = "-b 1 --stdin";
            if (file != null) args += " --stdout";
            if ((Flags & SpeechVoiceSpeakFlags.SVSFNLPSpeakPunc) != 0) args += " --punct";
            ProcessStartInfo info = new ProcessStartInfo("espeak-ng", args);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = file != null;
            Process engine = Process.Start(info);
            m_Output = file == null ? null : engine.StandardOutput.BaseStream.CopyToAsync(file.Stream);
            byte[] text = new UTF8Encoding(false).GetBytes(Text);
            engine.StandardInput.BaseStream.Write(text, 0, text.Length);
            engine.StandardInput.Close();
            m_Engine = engine;
            m_Text = Text;
            m_Clock.Restart();
            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0) WaitUntilDone(-1);
            // Always 1 for spoken text and 0 for empty text, where SAPI returns the number of the
            // stream the text was queued on.
            return 1;
        }

        public bool WaitUntilDone(int msTimeout)
        {
            if (m_Engine == null) return true;
            bool done = m_Engine.WaitForExit(msTimeout);
            if (done && m_Output != null) m_Output.Wait();
            return done;
        }

        public void Pause()
        {
            m_Clock.Stop();
            if (IsRunning) kill(m_Engine.Id, SIGSTOP);
        }

        public void Resume()
        {
            m_Clock.Start();
            if (IsRunning) kill(m_Engine.Id, SIGCONT);
        }

        /// <summary>espeak-ng's voices: Id is the voice file to speak with, the description its name.</summary>
        public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
        {
            // RequiredAttributes and OptionalAttributes are ignored, so every espeak-ng voice is
            // returned, where SAPI filters the tokens by them.
            ProcessStartInfo info = new ProcessStartInfo("espeak-ng", "--voices");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            SpObjectTokens voices = new SpObjectTokens();
            using (Process list = Process.Start(info))
            {
                list.StandardOutput.ReadLine();
                string line;
                // Pty Language Age/Gender VoiceName File Other-Languages
                while ((line = list.StandardOutput.ReadLine()) != null)
                {
                    string[] columns = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (columns.Length >= 5) voices.Add(new SpObjectToken(columns[4], columns[3].Replace('_', ' ')));
                }
                list.WaitForExit();
            }
            return voices;
        }

        private class SpObjectTokens : List<ISpeechObjectToken>, ISpeechObjectTokens
        {
        }

        private class SpObjectToken : ISpeechObjectToken
        {
            private string m_Description;

            public SpObjectToken(string Id, string Description)
            {
                this.Id = Id;
                m_Description = Description;
            }

            public string Id { get; private set; }

            /// <summary>
            /// Locale is ignored, so the same name comes back for every language.
            /// </summary>
            public string GetDescription(int Locale)
            {
                return m_Description;
            }
        }
    }
}
