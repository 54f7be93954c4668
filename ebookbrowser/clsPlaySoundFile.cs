/*
 * Plays a wave sound without blocking the caller. PlaySound points the shared SoundPlayer at the
 * location and hands it to a new background thread. On that thread PlaySync holds until the sound
 * ends, and then the volatile playing flag is cleared. Errors from both the caller's thread and
 * the playing thread go into the same GenericLib, which ErrorMessage and HasError read.
 */
using System;
using System.Media;
using System.Threading;

namespace ebookbrowser
{
    /// <summary>
    /// Plays a .wav file or address with a SoundPlayer. The sound plays on its own thread, so the
    /// caller goes on at once; IsPlaying is true until it has finished.
    /// </summary>
    public class clsPlaySoundFile : IclsPlaySoundFile
    {
        #region private variables
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private SoundPlayer m_soundplayer = new SoundPlayer();
        private string m_WaveFileURL = string.Empty;
        /// <summary>
        /// Written by the caller's thread and by the playing thread, so it is volatile. The finally
        /// in PlayThrough clears it even when playback throws.
        /// </summary>
        private volatile bool m_IsPlaying = false;
        #endregion

        #region "Properties"
        public SoundPlayer soundplayer { get { return m_soundplayer; } set { m_soundplayer = value; } }
        public string WaveFileURL { get { return m_WaveFileURL; } set { m_WaveFileURL = value; } }
        public bool IsPlaying { get { return m_IsPlaying; } }
        public string ErrorLog { set { gen.ErrorLogFile = value; } }
        public string ErrorMessage { get { return gen.ErrorMessage; } }
        public bool HasError { get { return gen.HasError; } }
        #endregion

        public clsPlaySoundFile()
        {
            gen.CallingClassName = "clsPlaySoundFile";
        }

        #region  "Functions"
        public void Initialize()
        {
            ResetErrors();
            if (m_soundplayer == null)
            {
                m_soundplayer = new SoundPlayer();
            }
        }

        public void ResetErrors()
        {
            gen.ResetErrors();
        }

        /// <summary>
        /// Plays WaveFileURL.
        /// </summary>
        public void PlaySound()
        {
            PlaySound(m_WaveFileURL, true);
        }

        public void PlaySound(string soundURL)
        {
            PlaySound(soundURL, true);
        }

        public void PlaySound(string soundURL, bool StopIfPlaying)
        {
            try
            {
                // Stop is only called when a sound is known to be playing. With StopIfPlaying
                // false, the location changes on the same player that an earlier thread may still
                // be using.
                if (StopIfPlaying && m_IsPlaying)
                {
                    m_soundplayer.Stop();
                }
                m_WaveFileURL = soundURL;
                m_soundplayer.SoundLocation = soundURL;
                m_IsPlaying = true;
                Thread player = new Thread(PlayThrough);
                // A background thread does not keep the process alive, so a sound still playing
                // when the program exits is cut off.
                player.IsBackground = true;
                player.Start(m_soundplayer);
            }
            catch (Exception e)
            {
                // Only reached when setup fails before the thread starts. A failure during
                // playback is caught in PlayThrough instead, which also clears the flag.
                m_IsPlaying = false;
                gen.SetErrors(e, "PlaySound", false);
            }
        }

        private void PlayThrough(object player)
        {
            try
            {
                ((SoundPlayer)player).PlaySync();
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "PlaySound", false);
            }
            finally
            {
                m_IsPlaying = false;
            }
        }
        #endregion
    }
}
