/*
 * Speaks text aloud through a SAPI voice, or renders it into a WAV file, keeping its own speaking
 * and paused flags. Initialize must run first: it fills the voice list and attaches the 250 ms
 * timer handler that SpeakText later depends on. SpeakText can rewrite the text first, through
 * PronounceIt (whole-word replacements from the pronunciation and bad-word lists, longest names
 * first) and TranslateChars (punctuation spelled out as words). It then speaks asynchronously
 * while the timer polls the engine's run state to keep IsSpeaking and IsPaused current. Failures
 * are passed to GenericLib.SetErrors and read back through HasError and ErrorMessage.
 */
using System;
using System.Collections;

using obmeNo;
using SpeechLib;

namespace ebookbrowser
{
	public class SpeakIt : ISpeakIt
	{
		private const string DefaultFMT= "SAFT44kHz16BitStereo";
		private const string NoAudioOutput = "No audio output device available!";
		
		/// <summary>
		/// Shared helper for empty checks, word replacement and error state; ThrowExceptions and
		/// ErrorLog only forward their values to it.
		/// </summary>
		private GenericLib gen = new GenericLib();
		
		public bool ThrowExceptions
		{
			set
			{
				gen.ThrowExceptions = value;
			}
		}
		public string ErrorLog
		{
			set
			{
				gen.ErrorLogFile = value;
			}
		}
		SpVoiceClass Voice = new SpVoiceClass();
		private SpeechVoiceSpeakFlags m_speakFlags;
		private ArrayList aryVoices = new ArrayList();
		/// <summary>
		/// Interval is 250 ms; the timer starts disabled and is only switched on by SpeakText.
		/// Elapsed is raised on a pool thread, so the speaking and paused flags are written from
		/// that thread.
		/// </summary>
		private System.Timers.Timer tmrSpeaking = new System.Timers.Timer(250);
		private bool m_speakPuncuation;
		private ArrayList m_pronouceCategories = new ArrayList();
		private bool m_usePronunciation = true;
		/// <summary>
		/// Each entry supplies Name (the word to find), Value (its replacement) and Category;
		/// GetReplacementWords turns the entries into replacement pairs.
		/// </summary>
		private NameValueCategories m_Pronounce = new NameValueCategories();
		private bool m_useBadwords = true;
		private NameValueCategories m_BadWords = new NameValueCategories();
		private string m_texttospeak  = string.Empty;
		private bool m_UseHighLighting = true;
		
		public bool SpeakPuncuation
		{
			get
			{
				return m_speakPuncuation;
			}
			set
			{
				m_speakPuncuation = value;
			}
		}
		public ArrayList PronouceCategories
		{
			get
			{
				return m_pronouceCategories;
			}
			set
			{
				m_pronouceCategories = value;
			}
		}
		public bool UsePronunciation
		{
			get
			{
				return m_usePronunciation;
			} 
			set
			{
				m_usePronunciation = value;
			}
		}
		
		public NameValueCategories Pronounce
		{
			get
			{
				return m_Pronounce;
			} 
			set
			{
				m_Pronounce = value;
			}
		}
		
		public bool UseBadwords
		{
			get
			{
				return m_useBadwords;
			}
			set
			{
				m_useBadwords = value;
			}
		}
		
		public NameValueCategories BadWords
		{
			get
			{
				return m_BadWords;
			} 
			set
			{
				m_BadWords = value;
			}
		}
		
		public bool HasError
		{
			get
			{
				return gen.HasError;
			}
		}
		
		public string ErrorMessage
		{
			get
			{
				return gen.ErrorMessage;
			}
		}
		private bool m_bSpeaking;
		private bool m_Paused;
		private bool m_bCapture;
		private bool m_bAppend;
		private bool m_IsWritingFile;
		/// <summary>
		/// Pauses or starts the reader
		/// </summary>
		public bool Pause {
            get { return this.m_Paused; }
			set 
			{
                // PauseIt flips the state, so it is called only when the value changes; setting
                // true twice pauses once.
                if (this.m_Paused != value) this.PauseIt();
			}
		}
		/// <summary>
		/// Returns whether this is currently writing a wav file
		/// </summary>
		public bool IsWritingFile 
		{
            get { return m_IsWritingFile; }
			set { m_IsWritingFile = value;}
		}
		/// <summary>
		/// Gets the position in the original text that is being spoken
		/// </summary>
		public int SpeakingWordPosition
		{
            // The offset refers to the string handed to Voice.Speak, which is the rewritten text
            // when UsePronunciation is on.
            get { return Voice.Status.InputWordPosition; } 
		}
		private bool m_AutoSpeak;
		/// <summary>
		/// Automatically speak the text after it is set
		/// </summary>
		public bool AutoSpeak
		{
            get { return this.m_AutoSpeak; }
            set { this.m_AutoSpeak = value; }
		}
		/// <summary>
		/// Returns whether this is currently speaking or paused
		/// </summary>
		public bool IsSpeaking
		{
            get { return this.m_bSpeaking; }
			
		}
		
		/// <summary>
		/// Returns whether this is currently paused
		/// </summary>
		public bool IsPaused
		{
            get { return this.m_Paused; }
		}
		/// <summary>
		/// Sets the text to speak and AutoSpeak if autospeak is on
		/// </summary>
		public string Texttospeak 
		{ 
            get { return this.m_texttospeak; }
			set
			{
				this.m_texttospeak = value;
                // With AutoSpeak on, each assignment starts speaking the new text at once, purging
                // whatever was playing.
                if (this.m_AutoSpeak) this.SpeakText();
			}
		}
		
		/// <summary>
		/// Returns an ArrayList of all voices on the system
		/// </summary>
		public ArrayList GetVoices
		{
            get { return aryVoices; }
		}
		
		
		#region Initialize
		
		/// <summary>
		/// Each voice token becomes an item whose Category is the token Id and whose Name is its
		/// description. A second call would add the voices again and attach a second Elapsed
		/// handler.
		/// </summary>
		public void Initialize()
		{
			gen.CallingClassName = "SpeakIt";
			ISpeechObjectTokens voices = Voice.GetVoices(string.Empty, string.Empty);
			foreach (ISpeechObjectToken voiceinfo in voices) 
			{
				NameValueCategory Item = new NameValueCategory();
				Item.Category = voiceinfo.Id;
				Item.Name = voiceinfo.GetDescription(0);
				aryVoices.Add(Item);
			}
			tmrSpeaking.Enabled = false;
			this.tmrSpeaking.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrSpeaking_tick);
		}
		#endregion
		#region ResetErrors
		public void ResetErrors()
		{
			gen.ResetErrors();
		}
		#endregion 
		#region SpeakText
		public void SpeakText()
		{
			SpeakText(this.m_texttospeak);
		}
		
		/// <summary>
		/// Any pause is first resumed and current speech purged. An empty argument falls back to
		/// the stored text, while a non-empty one replaces the stored text.
		/// </summary>
		public void SpeakText(string TextToSpeak)
		{
			try
			{
				bool hasText = true;
                if (this.m_Paused) PauseIt();
                if (m_bSpeaking) StopSpeaking();
                if (gen.IsEmpty(TextToSpeak))
				{
                    if (!gen.IsEmpty(m_texttospeak))
					{
                        TextToSpeak = m_texttospeak;
					}
					else
					{
                        // No text in either place: the error is recorded and nothing is spoken.
                        gen.SetErrors(new Exception("No Text to Speak"), "SpeakText", false);
						hasText = false;
					}
				}
				else
				{
                    m_texttospeak = TextToSpeak;
				}
				
				if (hasText)
				{
                    // TranslateChars runs only inside this branch, so punctuation is spelled out
                    // as words only when both UsePronunciation and SpeakPuncuation are on.
                    if (m_usePronunciation)
					{
						
						TextToSpeak = PronounceIt(TextToSpeak);
						TextToSpeak = TranslateChars(TextToSpeak);
						
					}
					
					SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault;
					// The call returns at once; the timer then tracks when speech ends. Any
					// previous output is purged first. The engine speaks punctuation only when
					// SpeakPuncuation is on.
					Flags = SpeechVoiceSpeakFlags.SVSFlagsAsync | SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak;
					if (m_speakPuncuation) Flags |= SpeechVoiceSpeakFlags.SVSFNLPSpeakPunc;

					if (tmrSpeaking.Enabled == false)
						tmrSpeaking.Enabled = true ;
					
					// Stop then Start restarts the interval, so the first poll comes 250 ms after
					// this call. m_bSpeaking is set beforehand so IsSpeaking reads true before any
					// tick.
					tmrSpeaking.Stop();
                    m_bSpeaking = true;
					tmrSpeaking.Start();
					
					Voice.Speak(TextToSpeak, Flags);
                    
				}
			}
			catch (Exception e)
			{
                gen.SetErrors(e, "SpeakText");
			}
		}
		#endregion
		#region PronounceIt
		private string PronounceIt()
		{
            return this.PronounceIt(this.m_texttospeak);
		}
		/// <summary>
		/// Trims the text, then turns each CR and LF into a space, so "a\r\nb" becomes "a  b". The
		/// pronunciation list is applied before the bad-word list, both as whole words with ordinal
		/// (case-sensitive) matching. On an exception the text is returned as far as it got.
		/// </summary>
		private string PronounceIt(string pStr)
		{
			string ret = pStr.Trim();
			
			try
			{
				if (!gen.IsEmpty(ret))
				{
					ret = ret.Replace("\n", " ");
					ret = ret.Replace("\r", " ");
					if (this.m_Pronounce.Count > 0 && UsePronunciation)
					{
                        NameValuePairs nv = this.GetReplacementWords();
                        ret = gen.ReplaceChars(ret, nv, GenericLib.ReplaceCharsTypes.ReplaceAsWholeWords, true, StringComparison.Ordinal);
					}
					if (m_BadWords.Count >0 && UseBadwords)
					{
                        // An empty category means every bad-word entry is used.
                        NameValuePairs nv = this.GetReplacementWords(m_BadWords, "");
                        ret = gen.ReplaceChars(ret, nv, GenericLib.ReplaceCharsTypes.ReplaceAsWholeWords, true, StringComparison.Ordinal);
					}
				}
			}
			catch (Exception e)
			{
                gen.SetErrors(e, "PronounceIt", false);
			}
			return ret;
		}
		#endregion 
		#region GetReplacementWords
		private NameValuePairs GetReplacementWords()
		{
            return this.GetReplacementWords("");
		}
		private NameValuePairs GetReplacementWords(string Category)
		{
            return this.GetReplacementWords(m_Pronounce, Category);
		}
		/// <summary>
		/// An empty Category keeps every item; otherwise an item is kept only when
		/// gen.IsDuplicate(Item.Category, Category) is true. Items with an empty Name or Value are
		/// dropped, and the result is sorted by SortByLength.
		/// </summary>
		private NameValuePairs GetReplacementWords(NameValueCategories Source, string Category)
		{

			NameValuePairs ret = new NameValuePairs();
			bool bUse = true;
            for (int i = 0; i < Source.Count; i++)
			{
                NameValueCategory Item = Source.GetItemByIndex(i);
				if (!gen.IsEmpty(Category))
				{
                    bUse = gen.IsDuplicate(Item.Category, Category);
				}
				if (bUse && !gen.IsEmpty(Item.Name) && !gen.IsEmpty(Item.Value))
				{
					NameValuePair Item2 = new NameValuePair();
					Item2.Name = Item.Name;
					Item2.Value = Item.Value;
					ret.Add(Item2);
				}
			}
            ret = this.SortByLength(ret);
			return ret;
		}
		#endregion
		#region SortByLength
		
		/// <summary>
		/// Insertion sort into descending name length, so a longer name is replaced before a
		/// shorter one inside it. Because ties use &gt;=, a newer item goes before an equal-length
		/// one. Example: "a", "abc", "ab" gives [a], then [abc, a], then [abc, ab, a]. If an
		/// exception occurs, the partly built list is returned.
		/// </summary>
		private NameValuePairs SortByLength(NameValuePairs NV)
		{

			NameValuePairs ret = new NameValuePairs();
			
			try
			{
				if (NV.Count > 0) 
				{
					for (int i = 0; i < NV.Count; i++)
					{
						NameValuePair Item1 = NV.GetItem(i);
						if (ret.Count > 0)
						{
							// The count before the scan; if it is unchanged afterwards, no insert
							// happened.
							int iCount = ret.Count;
							for (int j = 0; j < ret.Count; j++)
							{
								NameValuePair Item2 = ret.GetItem(j);
								if (Item1.Name.Length >= Item2.Name.Length )
								{
									ret.Insert(Item1, j);
									break;
								}
							}
							// Shorter than every name before it: it goes at the end.
							if (ret.Count == iCount) ret.Add(Item1);
						}
						else
							ret.Add(Item1);
					}
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "SortByLength", false);
			}
			
			return ret;

		}
		#endregion

		#region Speech Processing

		/// <summary>
		/// SRSEDone clears both flags, and SRSEIsSpeaking sets m_bSpeaking. Any other state clears
		/// m_bSpeaking but leaves m_Paused as it was. The timer keeps running after speech ends.
		/// </summary>
		private void tmrSpeaking_tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				switch (Voice.Status.RunningState)
				{
					case SpeechRunState.SRSEDone:
						m_bSpeaking = false;
						m_Paused = false;
						break;
					case SpeechRunState.SRSEIsSpeaking:
						m_bSpeaking = true;
						break;
					default:
						m_bSpeaking = false;
						break;
				}
			}
			catch
			{
				// If reading the status fails, polling stops and output is purged; the next
				// SpeakText enables the timer again.
				tmrSpeaking.Stop();
				tmrSpeaking.Enabled = false;
				this.StopSpeaking();
			}
			
		}
		/// <summary>
		/// Toggles between Voice.Pause and Voice.Resume and keeps m_Paused matching.
		/// </summary>
		private void PauseIt() {
            if (!m_Paused) {
                Voice.Pause();
                this.m_Paused = true;
            } else {
                Voice.Resume();
                this.m_Paused = false;
            }
        }
		#endregion 
		#region Voice Controls
		public void PauseSpeaking()
		{
			try
			{
                // Only acts while m_bSpeaking is set; any exception from the engine is swallowed.
                if (this.m_bSpeaking)
				{
                    Voice.Pause();
                    this.m_Paused = true;
				}
			}
			catch {
			}

		}

		public void ResumeSpeaking()
		{
			try
			{
				if (this.m_Paused)
				{
					Voice.Resume();
					this.m_Paused = false;
				}
			}
			catch {}
		}
		
		public void StopSpeaking()
		{
			try
			{
				// Speaking an empty string with the purge flag discards queued output. m_bSpeaking
				// and m_Paused are not changed here; the next timer tick updates m_bSpeaking.
				Voice.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
				
			}
			catch {}
		}

		
		#endregion
		
		#region Save As WAV FILE
		public void WriteSpeechWAVFile(string FileName, string SayThisText)
		{
            this.SaveSpeechToFileName(FileName, SayThisText);
		}
		#region SaveSpeechToFile
		/// <summary>
		/// Sends output to a new file and speaks synchronously, so the call blocks. The text is not
		/// passed through PronounceIt or TranslateChars. Returns true only when every step
		/// finishes; an empty FileName returns false without recording an error. IsWritingFile is
		/// cleared in finally whatever the outcome.
		/// </summary>
		public bool SaveSpeechToFileName(string FileName, string SayThisText)
		{
			bool ret = false;
			try
			{
				if (!gen.IsEmpty(FileName))
				{
                    this.IsWritingFile = true;
					SpeechStreamFileMode eMode = SpeechStreamFileMode.SSFMCreateForWrite;
					SpFileStreamClass stmIWav = new SpFileStreamClass();
					stmIWav.Open(FileName, eMode, false);

					// The output goes back to the speakers once the file is closed.
					Voice.AudioOutputStream = stmIWav ;
					Voice.Speak(SayThisText, SpeechVoiceSpeakFlags.SVSFDefault);
					// The wait is capped at 120000 ms, which is two minutes.
					Voice.WaitUntilDone(120000);
					stmIWav.Close();
					Voice.AudioOutputStream = null;
					ret = true;
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "SaveSpeechToFileName");
			}
			finally
			{
                this.m_IsWritingFile = false;
			}
			
			return ret;

		}
		#endregion
		#endregion

		#region TranslateChars
		/// <summary>
		/// Returns the text unchanged unless SpeakPuncuation is on. Replacements run in the order
		/// listed, and the words they insert hold only letters and spaces, so later steps never
		/// match them. Example: "Hi!" becomes "Hi exclamation ".
		/// </summary>
		public string TranslateChars(string source)
		{
            string ret = source;
			
			try{
                if (m_speakPuncuation)
				{
					ret = ret.Replace("!", " exclamation ");
					ret = ret.Replace("\"", " double quote ");
					ret = ret.Replace("#", " number ");
					ret = ret.Replace("$", " dollar ");
					ret = ret.Replace("%", " percent ");
					ret = ret.Replace("&", " and ");
					ret = ret.Replace("'", " quote ");
					ret = ret.Replace("(", " left parathesis ");
					ret = ret.Replace(")", " right parathesis ");
					ret = ret.Replace("*", " asterisk ");
					ret = ret.Replace("+", " plus ");
					ret = ret.Replace(",", " comma ");
					ret = ret.Replace("-", " dash ");
					ret = ret.Replace(".", " period ");
					ret = ret.Replace("/", " forward slash ");
					ret = ret.Replace(":", " colon ");
					ret = ret.Replace(";", " semi colon ");
					ret = ret.Replace("<", " less than ");
					ret = ret.Replace("=", " equals ");
					ret = ret.Replace(">", " greater than ");
					ret = ret.Replace("?", " question mark ");
					ret = ret.Replace("@", " at ");
					ret = ret.Replace("[", " left bracket ");
					ret = ret.Replace(@"\", " back slash ");
					ret = ret.Replace("]", " right bracket ");
					ret = ret.Replace("^", " carrot ");
					ret = ret.Replace("~", " tilde ");
					ret = ret.Replace("{", " left brace ");
					ret = ret.Replace("}", " right brace ");
					ret = ret.Replace("\u0082", " comma ");
					ret = ret.Replace("\u0091", " quote ");
					ret = ret.Replace("\u0092", " quote ");
					ret = ret.Replace("\u0093", " double quote ");
					ret = ret.Replace("\u0094", " double quote ");
					ret = ret.Replace("\u0096", " dash ");
					ret = ret.Replace("\u0097", " underscore ");
					ret = ret.Replace("\u0098", " tilde ");
					ret = ret.Replace("\u0099", " trade mark ");
					ret = ret.Replace("©", " copyright ");
					ret = ret.Replace("®", " registered ");
					ret = ret.Replace("¾", " period ");
					ret = ret.Replace("½", " underscore ");
					ret = ret.Replace("¼", " comma ");	
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "TranslateChars", false);
			}
			
			return ret;
		}
		#endregion
		#region TranslateKeyChars
		/// <summary>
		/// Only a lone digit, after trimming, is mapped to the symbol listed for it. Replace works
		/// on the untrimmed text, so " 7" becomes " &amp;". Any other input is returned unchanged.
		/// </summary>
		public string TranslateKeyChars(string cText)
		{
			string ret = cText;
			
			try{
				switch(ret.ToLower().Trim())
				{
					case "1":
						ret = ret.Replace("1", "!");
						break;
					case "2":
						ret = ret.Replace("2", "@");
						break;
					case "3":
						ret = ret.Replace("3", "#");
						break;
					case "4":
						ret = ret.Replace("4", "$");
						break;
					case "5":
						ret = ret.Replace("5", "%");
						break;
					case "6":
						ret = ret.Replace("6", "^");
						break;
					case "7":
						ret = ret.Replace("7", "&");
						break;
					case "8":
						ret = ret.Replace("8", "*");
						break;
					case "9":
                        ret = ret.Replace("9", "(");
						break;
					case "0":
						ret = ret.Replace("0", ")");
						break;
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "TranslateKeyChars", false);
			}
			
			return ret;
		}
		#endregion
	}
}
