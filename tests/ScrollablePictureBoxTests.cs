/*
 * Checks panning of ScrollablePictureBox by dragging. A 1000 by 800 bitmap in a 300 by 300 form
 * leaves room to scroll both ways. The tests reach the inner panel and picture box by name and
 * call the picture box's protected mouse handlers directly.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace TachoChartViewer.Tests
{
	[TestFixture]
	public class ScrollablePictureBoxTests
	{
		Form form;
		ScrollablePictureBox scrollablePictureBox;
		Panel panel;
		PictureBox pictureBox;

		[SetUp]
		public void ShowLargeImage()
		{
			form = new Form();
			form.ClientSize = new Size(300, 300);
			scrollablePictureBox = new ScrollablePictureBox();
			scrollablePictureBox.Dock = DockStyle.Fill;
			scrollablePictureBox.Image = new Bitmap(1000, 800);
			form.Controls.Add(scrollablePictureBox);
			form.Show();
			panel = (Panel)scrollablePictureBox.Controls.Find("panel", true)[0];
			pictureBox = (PictureBox)scrollablePictureBox.Controls.Find("pictureBox", true)[0];
		}

		[TearDown]
		public void CloseForm()
		{
			form.Dispose();
		}

		void Raise(string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(pictureBox, new object[] { e });
		}

		void Mouse(string method, MouseButtons button, int x, int y)
		{
			Raise(method, new MouseEventArgs(button, 1, x, y, 0));
		}

		Point Scrolled
		{
			// AutoScrollPosition reads back as negative offsets, so it is negated to give the
			// scrolled distance as positive numbers.
			get { return new Point(-panel.AutoScrollPosition.X, -panel.AutoScrollPosition.Y); }
		}

		[Test]
		public void LeftDragPansWithThePointerAndShowsSizeAll()
		{
			Mouse("OnMouseDown", MouseButtons.Left, 100, 100);
			Assert.AreEqual(Cursors.SizeAll, scrollablePictureBox.Cursor);
			Mouse("OnMouseMove", MouseButtons.Left, 90, 80);
			// The pointer moved by (-10, -20) from the press at (100, 100), and the view must
			// scroll by (10, 20).
			Assert.AreEqual(new Point(10, 20), Scrolled);
			Mouse("OnMouseUp", MouseButtons.Left, 90, 80);
			Assert.AreEqual(Cursors.Default, scrollablePictureBox.Cursor);

			// The setter takes positive offsets, unlike the getter.
			panel.AutoScrollPosition = new Point(200, 100);
			Mouse("OnMouseDown", MouseButtons.Left, 100, 100);
			Mouse("OnMouseMove", MouseButtons.Left, 90, 90);
			// Starting from (200, 100), a pointer move of (-10, -10) must add 10 to each offset,
			// giving (210, 110).
			Assert.AreEqual(new Point(210, 110), Scrolled);
			Raise("OnMouseLeave", EventArgs.Empty);
			Assert.AreEqual(Cursors.Default, scrollablePictureBox.Cursor);
		}

		[Test]
		public void DragBackAfterDragPastTheEndMovesAtOnce()
		{
			Mouse("OnMouseDown", MouseButtons.Left, 100, 100);
			Mouse("OnMouseMove", MouseButtons.Left, -2000, -2000);
			Point end = Scrolled;
			Mouse("OnMouseMove", MouseButtons.Left, 200, 150);
			// Moving to (200, 150) is +100, +50 from the press point, so the view must move back
			// from the clamped end by that much at once.
			Assert.AreEqual(new Point(end.X - 100, end.Y - 50), Scrolled);
		}

		[Test]
		public void RightDragDoesNotPan()
		{
			Mouse("OnMouseDown", MouseButtons.Right, 100, 100);
			Mouse("OnMouseMove", MouseButtons.Right, 50, 50);
			Assert.AreEqual(Point.Empty, Scrolled);
			Assert.AreNotEqual(Cursors.SizeAll, scrollablePictureBox.Cursor);
		}
	}
}
