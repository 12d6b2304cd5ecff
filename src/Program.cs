/*
 * Starts the program. The switch -setupdrives starts it only to set up the drive positions, so
 * that saving them closes the main window.
 */
using System;
using System.Windows.Forms;

namespace CalibratePublisher
{
	public class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form1 myForm = new Form1();
			myForm.fOnlySetupDrives = (Array.IndexOf(args, "-setupdrives") >= 0);
			Application.Run(myForm);
		}
	}
}
