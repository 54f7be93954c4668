/*
 * Contract for playing sounds through a System.Media SoundPlayer, either from the stored
 * WaveFileURL or from a URL passed in, with playing state and error reporting.
 */
using System.Media;


namespace ebookbrowser
{
    interface IclsPlaySoundFile
    {
        #region "Properties"
        SoundPlayer soundplayer { get; set; }
        #endregion

        #region  "Functions"
        /// <summary>
        /// Write-only, unlike ErrorMessage, which can only be read.
        /// </summary>
        string ErrorLog { set; }
        string ErrorMessage { get; }
        bool HasError { get; }
        void Initialize();
        bool IsPlaying { get; }
        void PlaySound();
        void PlaySound(string soundURL);
        void PlaySound(string soundURL, bool StopIfPlaying);
        void ResetErrors();
        string WaveFileURL { get; set; }
        #endregion
    }
}
