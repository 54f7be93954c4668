/*
 * Holds the state of a browser window: many bool flags and int counters, plus fields for a
 * WebBrowser control, two context menus, a status strip with labels and a progress bar, four
 * Windows Forms timers, a tooltip and two file dialogs. The only method is the Dispose override,
 * which releases the component container before the base form.
 */
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;


namespace ebookbrowser
{
	/// <summary>
	/// Summary description for TemplateBrowserOnly.
	/// </summary>
	public partial class TemplateBrowserOnly : System.Windows.Forms.Form
	{
		/// <summary>
		/// None of these flags and counters is initialised where it is declared. Every bool starts
		/// false and every int starts at 0 until other code sets it.
		/// </summary>
		bool bActionTaken;
		bool btnPAUSEVisible;
		bool btnESCAPEVisible;
		int bForcedRefreshLoop;
		int audiobookcounterwait;
		bool bAlwaysRefreshIfAudioBook;
		bool bSpeakingMessage;
		bool cpDone;
		bool iwbDone;
		bool m_getNewWindow;
		int m_currentStatusProgress;
		int iTimer1Count;
		int iRefreshURLcounter;
		bool bRefreshURL;
		bool AbsoluteSTOP;
		int pageCounter;
		bool bGetPageProperties;
		bool monitorCheck;
		/// <summary>
		/// The Process reference starts null. Dispose below does not release it.
		/// </summary>
		System.Diagnostics.Process AppProcess;
		bool MouseCaptured;
		bool bGettingNextPageLink;
		int iGettingNextPageLink;
		bool bIsNavigating;
		bool bAutoScrollSet;
		/// <summary>
		/// This container is what Dispose releases. It stays null unless something assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		bool m_refreshing;
		bool bPrintToFile;
		int PrintFileNameCount;
		bool bAmPrinting;
		int iwCount;
		bool wTimerDone;
		bool bWebPrinterSettings;
		bool m_useStatusBar;
		int webone;
		bool bCaptureWORD;
		int WordFileNameCount;
		bool bCapturePDF;
		int PDFFileNameCount;
		bool bAutoCapture;
		int StopStartIndex;
		bool bAutoScroll;
		bool waitNextPage;
		int LastPgDnTime;
		int PgDnTime;
		bool bAutoPrint;
		bool m_UpdateFormImages;
		bool m_MakeHomePage;
		bool m_GetFocus;
		bool m_AddProperty;
		bool m_ConvertToTabs;
		bool m_DeleteALLButThisOne;
		bool m_DeleteThisOne;
		bool m_SetCurrentElement;
		bool m_updateContextMenuChange;
		bool m_useReadingTags;
		bool m_cbAskReadingTags;
		bool m_AskReadingTagsBack;
		bool m_SpeakText;
		bool m_DocumentIsComplete;
		bool m_RequestNewWindow;
		bool m_UpdateHTMLDocToDAT;
		bool m_AddToHistory;
		bool m_StopSpeaking;
		bool isReadyState;
		bool bAUDIOBook;
		bool bAUDIOBookONLY;
		int AUDIOBookFileINC;
		int timerCharCount;
		int timerCount;
		bool appIsPaused;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem newWindowToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
		private System.Windows.Forms.ToolStripMenuItem printPageToolStripMenuItem;
		/// <summary>
		/// Although this field and several others (toolStripMenuItem4, 1, 7, 17, 25, 26, 27, 28,
		/// 29, 38, 39) have menu-item names, they are ToolStripSeparator. Code that reads Checked
		/// or DropDownItems from them will not compile without a cast to a menu item, and that cast
		/// fails.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem viewSourceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem toggleStatusBarToolStripMenuItem;
		/// <summary>
		/// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers never run at
		/// the same time as other form or browser event handlers. A slow handler delays later ticks
		/// instead of overlapping them.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem textViewerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hTMLEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem backToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		/// <summary>
		/// timer2, like timer1, is a Windows Forms timer. Its Tick runs on the UI thread, so it
		/// cannot interleave with timer1, wTimer or docTimer handlers or with browser events.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
		private System.Windows.Forms.ToolStripMenuItem useReadingTagsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem autoReadPagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem selectSTARTTagToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectSTOPTagToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectNextPageTagToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem selectingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem bookMarksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem favoritesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem asNewLibraryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addToSearchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// The WebBrowser control hosts an ActiveX control, so this form must be created and used
		/// on an STA thread.
		/// </summary>
		private System.Windows.Forms.WebBrowser webBrowser1;
		/// <summary>
		/// The labels and the progress bar are drawn in the order of the strip's Items collection,
		/// not in the order these fields are declared.
		/// </summary>
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem createAUDIOBookFromPagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hELPWithAUDIOBooksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem useDefaultContextMenusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emailThisURLToolStripMenuItem;
		/// <summary>
		/// The same dialog instance is reused for every opening, so FileName and InitialDirectory
		/// keep the values of the previous choice until they are reset.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// FolderBrowserDialog, like the WebBrowser control, throws a ThreadStateException when
		/// shown from a thread that is not STA.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
		/// <summary>
		/// wTimer is another UI-thread timer. Because Windows Forms timers share the message loop,
		/// a long Tick handler on any one of them delays the others.
		/// </summary>
		private System.Windows.Forms.Timer wTimer;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem byTABSToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem byLINKToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		/// <summary>
		/// A ToolStripItem belongs to one strip at a time. Adding an item from contextMenuStrip1 to
		/// this menu's Items moves it out of the first menu.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem closeWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
		private System.Windows.Forms.ToolStripMenuItem closeALLButThisOneToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
		private System.Windows.Forms.ToolStripMenuItem convertToTabsToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem copyThisURLToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel statusSpeak;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
		private System.Windows.Forms.ToolStripMenuItem pagePropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem28;
		private System.Windows.Forms.ToolStripMenuItem autoRefreshPageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem runProgramToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem29;
		private System.Windows.Forms.ToolStripMenuItem nOTagEventSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripMenuItem thesePagesUseAJAXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
		private System.Windows.Forms.ToolStripMenuItem displayBrowserErrorsToolStripMenuItem;
		/// <summary>
		/// Setting Value below Minimum or above Maximum throws ArgumentOutOfRangeException. With
		/// the defaults, 0 to 100, a progress figure of 101 throws, so values must be clamped
		/// before assignment.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripMenuItem framesSourcePageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
		private System.Windows.Forms.ToolStripMenuItem frame1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frame2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frame3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frame4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frame5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frame6ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.Timer docTimer;
		/// <summary>
		/// toolStripMenuItem7 is a separator, not a menu item, despite its name.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
		private System.Windows.Forms.ToolStripMenuItem addSelectedToListToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem38;
		private System.Windows.Forms.ToolStripMenuItem removeONEToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem39;
		private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel tsShowDocTimer;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
		/// <summary>
		/// btnESCAPE and btnPAUSE are status labels, not Button controls. They cannot take focus
		/// and so respond to mouse clicks only. Reading Visible on them returns false whenever the
		/// status strip itself is hidden; Available reflects the label's own setting.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel btnESCAPE;
		private System.Windows.Forms.ToolStripStatusLabel btnPAUSE;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;

		/// <summary>
		/// This overrides Form.Dispose. It runs once from Close or Dispose with disposing true, or
		/// from the finalizer with disposing false.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception thrown while releasing components or the base form is caught and
			// dropped here, so closing the form never raises an error from Dispose.
			try
			{
				// When disposing is false the call comes from the finalizer, and other managed
				// objects must not be touched then. The null check covers a form whose container
				// was never created.
				if( disposing && components != null )
				{
					components.Dispose();
				}
				// The base Form call releases the window handle and child controls. It runs after
				// the container so the components are released first.
				base.Dispose( disposing );
			}
			catch{}
		}
	}
}
