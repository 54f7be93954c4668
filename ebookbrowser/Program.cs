using System;
using System.Windows.Forms;

namespace ebookbrowser
{
	static class Program
	{
		/// <summary>
		/// Application's main methods
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// Any exception that escapes the main window is shown once in a message box, after
			// which the program exits.
			try
			{
				// Add Windows XP visual styles
				Application.EnableVisualStyles();
				// Create a new main window object and run it
				Application.Run(new Form1());
			} catch(Exception ex){MessageBox.Show(ex.Message + " in " + ex.Source + "[" + ex.InnerException + "]",
			                                       "Error, Terminating Program", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
