/*
 * Checks start-up: the main window loads the image named by the first argument and takes its title
 * from the assembly. The splash screen shows a bold title and a version line in the system
 * message-box font.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace TachoChartViewer.Tests
{
	[TestFixture]
	public class StartTests
	{
		[Test]
		public void MainFormShowsTheImageNamedByTheFirstArgument()
		{
			// Writes a 40 by 30 PNG to the temp folder with one red pixel at (5, 5), so the test
			// can confirm the loaded image is that file.
			string path = Path.Combine(Path.GetTempPath(), "TachoChartViewer.Tests.png");
			using (Bitmap bitmap = new Bitmap(40, 30))
			{
				bitmap.SetPixel(5, 5, Color.Red);
				bitmap.Save(path, ImageFormat.Png);
			}

			using (MainForm mainForm = new MainForm(new string[] { path }))
			{
				ScrollablePictureBox pictureBox = (ScrollablePictureBox)mainForm.Controls["scrollablePictureBox"];
				Assert.AreEqual("Tacho Chart Viewer", mainForm.Text);
				Assert.AreEqual(DockStyle.Fill, pictureBox.Dock);
				Assert.AreEqual(new Size(40, 30), pictureBox.Image.Size);
				// Colours are compared as ARGB values because Color.Red is a named colour and
				// GetPixel returns an unnamed one, which Color equality treats as different.
				Assert.AreEqual(Color.Red.ToArgb(), ((Bitmap)pictureBox.Image).GetPixel(5, 5).ToArgb());
			}
			// With an empty argument array no file is loaded and the picture box's Image stays
			// null.
			using (MainForm mainForm = new MainForm(new string[0]))
				Assert.IsNull(((ScrollablePictureBox)mainForm.Controls["scrollablePictureBox"]).Image);
		}

		[Test]
		public void SplashScreenShowsTitleInBoldAndVersionInStandardFont()
		{
			using (SplashScreen splashScreen = new SplashScreen())
			{
				splashScreen.Show();
				using (Bitmap bitmap = new Bitmap(splashScreen.Width, splashScreen.Height))
					splashScreen.DrawToBitmap(bitmap, new Rectangle(Point.Empty, splashScreen.Size));

				Label title = (Label)splashScreen.Controls.Find("applicationTitle", true)[0];
				Label version = (Label)splashScreen.Controls.Find("version", true)[0];
				Assert.AreEqual("Tacho Chart Viewer", title.Text);
				Assert.IsTrue(title.Font.Bold);
				Assert.Greater(title.Font.Size, version.Font.Size);
				// The version label must use the system message-box font, while the title must be
				// bold and larger.
				Assert.AreEqual(SystemFonts.MessageBoxFont, version.Font);
				Assert.AreEqual("Version " + typeof(SplashScreen).Assembly.GetName().Version, version.Text);
			}
		}
	}
}
