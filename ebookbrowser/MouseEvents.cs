using System;
using System.Runtime.InteropServices;

namespace ebookbrowser
{
    /// <summary>
    /// Clicks the mouse where the cursor is (callers set Cursor.Position first), through the
    /// platform's input API: user32 on Windows, the XTest extension of the X server elsewhere.
    /// Errors are recorded, not thrown.
    /// </summary>
    public class MouseEvents
    {
        #region platform calls
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
        private const int MOUSEEVENTF_RIGHTUP = 0x10;

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr display_name);
        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool is_press, ulong delay);
        #endregion

        private obmeNo.GenericLib gen = new obmeNo.GenericLib();

        public MouseEvents()
        {
            gen.CallingClassName = "MouseEvents";
        }

        public void LeftClick()
        {
            Click(MOUSEEVENTF_LEFTDOWN, MOUSEEVENTF_LEFTUP, 1);
        }

        public void RightClick()
        {
            Click(MOUSEEVENTF_RIGHTDOWN, MOUSEEVENTF_RIGHTUP, 3);
        }

        /// <summary>
        /// Presses and releases one button: the user32 flags on Windows, the X button number
        /// (1 left, 3 right) on the X display named by DISPLAY.
        /// </summary>
        private void Click(int downFlag, int upFlag, uint xButton)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    mouse_event(downFlag, 0, 0, 0, IntPtr.Zero);
                    mouse_event(upFlag, 0, 0, 0, IntPtr.Zero);
                }
                else
                {
                    IntPtr display = XOpenDisplay(IntPtr.Zero);
                    if (display == IntPtr.Zero)
                    {
                        gen.SetErrors("No X display to click on", "Click");
                        return;
                    }
                    XTestFakeButtonEvent(display, xButton, true, 0);
                    XTestFakeButtonEvent(display, xButton, false, 0);
                    XFlush(display);
                    XCloseDisplay(display);
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "Click", false);
            }
        }
    }
}
