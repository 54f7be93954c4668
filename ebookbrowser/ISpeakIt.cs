/*
 * Contract for a text-to-speech component that can speak, pause, resume and stop text, list
 * voices, and save speech to a file. Optional pronunciation substitution is driven by
 * NameValueCategories and PronouceCategories. Errors are read through HasError and ErrorMessage
 * and cleared with ResetErrors.
 */
using System.Collections;
using obmeNo;

namespace ebookbrowser
{
    interface ISpeakIt
    {
        #region "Initizer"
        void Initialize();

        #endregion

        #region  "Properites"

        bool IsPaused { get; }
        bool IsSpeaking { get; }
        bool Pause { get; set; }

        #endregion

        #region  "Public Functions"
        void ResetErrors();
        void PauseSpeaking();
        void ResumeSpeaking();

        void StopSpeaking();
        void SpeakText(string TextToSpeak);
        /// <summary>
        /// The parameterless overload sits alongside the settable Texttospeak property.
        /// </summary>
        void SpeakText();
        ArrayList GetVoices { get; }
        #endregion

        #region  "Translation Helps"
        ArrayList PronouceCategories { get ; set; }
        NameValueCategories Pronounce { get ; set; }
        bool AutoSpeak { get ; set; }
        bool IsWritingFile { get; set; }
        /// <summary>
        /// Takes both the target file name and the text to say, and reports its outcome as a bool.
        /// </summary>
        bool SaveSpeechToFileName(string FileName, string SayThisText);
        int SpeakingWordPosition { get; }
        string ErrorMessage { get; }
        bool HasError { get ; }
        string Texttospeak { get ; set; }
        string TranslateChars(string source);
        string TranslateKeyChars(string cText);
        bool UsePronunciation { get ; set ; }

        #endregion
    }
}
