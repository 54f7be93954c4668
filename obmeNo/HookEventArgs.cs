using System;

namespace obmeNo
{
	#region WindowsProcess Defs
	/// <summary>
	/// Arguments passed with a Windows hook event
	/// </summary>
	public class HookEventArgs : EventArgs
    {
        /// <summary>
        /// Fields hold the raw arguments of the hook callback without conversion.
        /// </summary>
        public int HookCode;        // hook procedure code
        public IntPtr wParam;       // wParam argument
        public IntPtr lParam;       // lParam argument

    }


    /// <summary>
    /// The numbers match the Win32 WH_* hook identifiers passed to SetWindowsHookEx, so they must
    /// not be renumbered.
    /// </summary>
    public enum HookType : int
    {
        WH_JOURNALRECORD = 0,
        WH_JOURNALPLAYBACK = 1,
        WH_KEYBOARD = 2,
        WH_GETMESSAGE = 3,
        WH_CALLWNDPROC = 4,
        WH_CBT = 5,
        WH_SYSMSGFILTER = 6,
        WH_MOUSE = 7,
        WH_HARDWARE = 8,
        WH_DEBUG = 9,
        WH_SHELL = 10,
        WH_FOREGROUNDIDLE = 11,
        WH_CALLWNDPROCRET = 12,
        WH_KEYBOARD_LL = 13, 
		WH_MOUSE_LL = 14
    }
	#endregion
}
