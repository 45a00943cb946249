using System;
using System.Windows.Forms;

namespace TachoChartViewer
{
	static class Program
	{
		/// <summary>
		/// Shows the splash screen while the main window is made and its image loaded, and closes
		/// it once the main window is shown.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			SplashScreen splashScreen = new SplashScreen();
			splashScreen.Show();
			Application.DoEvents();

			MainForm mainForm = new MainForm(args);
			mainForm.Shown += delegate { splashScreen.Close(); };
			Application.Run(mainForm);
		}
	}
}
