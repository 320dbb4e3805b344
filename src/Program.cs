using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalveTo.look4me.Framework;
using TalveTo.look4me.UserInterface;

namespace TalveTo.look4me
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			// Singleton appends its file and folder names to AppPath, so it ends with a backslash.
			Singleton.AppPath = Application.StartupPath + "\\";

			// The splash closes itself after a few seconds; the main window follows.
			ExtractorSplashScreen splash = new ExtractorSplashScreen(Path.Combine(Application.StartupPath, "splash.png"), Color.Magenta);
			Application.Run(splash);

			Application.Run(new MainForm());
		}
	}
}
