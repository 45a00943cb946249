/*
 * Checks the About dialog against the product attributes, its More/Less expansion and its Copy
 * button. Each test gets a fresh, shown AboutBox that is disposed afterwards. The tests look up
 * controls by name at any depth and call protected mouse handlers through reflection. They tell
 * button images apart by their top-left pixel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

using TachoChartViewer.Properties;

namespace TachoChartViewer.Tests
{
	/// <summary>
	/// RequiresSTA is needed because the clipboard and the Windows Forms controls must run on a
	/// single-threaded apartment thread.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class AboutBoxTests
	{
		AboutBox aboutBox;

		[SetUp]
		public void ShowAboutBox()
		{
			aboutBox = new AboutBox();
			aboutBox.Show();
		}

		[TearDown]
		public void CloseAboutBox()
		{
			aboutBox.Dispose();
		}

		Control Find(string name)
		{
			// Searches child controls recursively; if no control has that name, indexing the empty
			// result throws.
			return aboutBox.Controls.Find(name, true)[0];
		}

		static Color Colour(Image image)
		{
			return ((Bitmap)image).GetPixel(0, 0);
		}

		static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { e });
		}

		[Test]
		public void ShowsProductDetailsAndSortedAssemblies()
		{
			// Reads the version from the assembly so the expected label follows whatever version
			// is built.
			string version = typeof(AboutBox).Assembly.GetName().Version.ToString();
			Assert.AreEqual("About Tacho Chart Viewer", aboutBox.Text);
			Assert.AreEqual("ObveRix Tacho Chart Viewer", Find("labelProductName").Text);
			Assert.AreEqual("Version " + version, Find("labelVersion").Text);
			Assert.AreEqual("Copyright © ObveRix 2026", Find("labelCopyright").Text);
			Assert.AreEqual("Language: English", Find("labelResourceLanguage").Text);

			((Button)Find("buttonMore")).PerformClick();
			ArrayList names = new ArrayList();
			foreach (ListViewItem item in ((ListView)Find("listAssembly")).Items)
				names.Add(item.Text);
			ArrayList sorted = new ArrayList(names);
			// The expected order is a case-insensitive copy of the listed names, so the test fails
			// if the list is not sorted that way.
			sorted.Sort(StringComparer.OrdinalIgnoreCase);
			Assert.AreEqual(sorted, names);
			CollectionAssert.AllItemsAreUnique(names);
			// The list must include at least the application, its utility library and the core
			// library, in any position.
			CollectionAssert.IsSubsetOf(new string[] { "TachoChartViewer", "ObveRix.Utilities", "mscorlib" }, names);
		}

		[Test]
		public void MoreShowsAndHidesTheListAndCopy()
		{
			int height = aboutBox.Height;
			Control list = Find("listAssembly");
			Button more = (Button)Find("buttonMore");

			more.PerformClick();
			Assert.IsTrue(list.Visible);
			Assert.IsTrue(Find("buttonCopy").Visible);
			// Expanding must grow the dialog by exactly the list's height, and collapsing must
			// return it to the starting height.
			Assert.AreEqual(height + list.Height, aboutBox.Height);
			Assert.AreEqual(Colour(Resources.less), Colour(more.Image));

			more.PerformClick();
			Assert.IsFalse(list.Visible);
			Assert.IsFalse(Find("buttonCopy").Visible);
			Assert.AreEqual(height, aboutBox.Height);
			// After collapsing, hovering must show the "more" hover image, so the button has
			// switched back from the "less" image.
			Raise(more, "OnMouseEnter", EventArgs.Empty);
			Assert.AreEqual(Colour(Resources.more_hover), Colour(more.Image));
		}

		[Test]
		public void CopyPutsDetailsOnTheClipboardAndItsImageFollowsThePointer()
		{
			((Button)Find("buttonMore")).PerformClick();
			Button copy = (Button)Find("buttonCopy");
			copy.PerformClick();
			string text = Clipboard.GetText();
			StringAssert.StartsWith("ObveRix Tacho Chart Viewer" + Environment.NewLine + "Version ", text);
			StringAssert.Contains("ObveRix.Utilities, ", text);

			// Press inside shows the pressed image; moving outside (x beyond the width) with the
			// button held shows the plain image; moving back shows pressed again; moving with no
			// button held shows the hover image.
			Raise(copy, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.AreEqual(Colour(Resources.copy_down), Colour(copy.Image));
			Raise(copy, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, copy.Width + 5, 5, 0));
			Assert.AreEqual(Colour(Resources.copy_btn), Colour(copy.Image));
			Raise(copy, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 5, 0));
			Assert.AreEqual(Colour(Resources.copy_down), Colour(copy.Image));
			Raise(copy, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
			Assert.AreEqual(Colour(Resources.copy_hover), Colour(copy.Image));
		}
	}
}
