/*
 * Shows an image inside an auto-scrolling panel and lets the user drag with the left mouse button
 * to scroll it. MouseDown stores the press point and the current scroll offset, and MouseMove
 * shifts that offset by the pointer's travel, clamps it to the scroll range and applies it.
 * MouseUp and MouseLeave restore the cursor. Image and SizeMode pass straight through to the inner
 * PictureBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TachoChartViewer
{
	public class ScrollablePictureBox : UserControl
	{
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.ComponentModel.IContainer components;
		protected Point clickPosition;
		protected Point scrollPosition;

		public ScrollablePictureBox()
		{
			InitializeComponent();

			DoubleBuffered = true;
		}

		#region Properties..............

		public System.Drawing.Image Image
		{
			get { return image; }
			set 
			{
				image = value;
				pictureBox.Image = value;
			}
		}

		public PictureBoxSizeMode SizeMode
		{
			get { return sizeMode; }
			set
			{
				sizeMode = value;
				pictureBox.SizeMode = value;
			}
		}

		private System.Drawing.Image image;
		private PictureBoxSizeMode sizeMode;

		#endregion Properties

		/// <summary>Runs when the mouse button is pressed down.</summary>
		private void pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			clickPosition = e.Location;
			// AutoScrollPosition reads back negated, so it is flipped to the positive offset its
			// setter expects.
			scrollPosition = new Point(-panel.AutoScrollPosition.X, -panel.AutoScrollPosition.Y);
			if (e.Button == MouseButtons.Left)
			{
				this.Cursor = Cursors.SizeAll;
			}
		}

		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.SuspendLayout();
				// Adds the press point minus the current point, so a pointer 10 px left of the
				// press point adds 10 to X.
				scrollPosition += ((Size)clickPosition) - ((Size)e.Location);
				// Caps the offset at Maximum − LargeChange + 1, e.g. 599 − 150 + 1 = 450, then
				// floors it at Minimum.
				scrollPosition.X = Math.Min(scrollPosition.X,
					panel.HorizontalScroll.Maximum - panel.HorizontalScroll.LargeChange + 1);
				scrollPosition.X = Math.Max(scrollPosition.X,
					panel.HorizontalScroll.Minimum);
				scrollPosition.Y = Math.Min(scrollPosition.Y,
					panel.VerticalScroll.Maximum - panel.VerticalScroll.LargeChange + 1);
				scrollPosition.Y = Math.Max(scrollPosition.Y,
					panel.VerticalScroll.Minimum);
				panel.AutoScrollPosition = scrollPosition;
				this.ResumeLayout(false);
			}
		}

		private void pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>Runs when the mouse leaves the PictureBox.</summary>
		private void pictureBox_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.AutoScroll = true;
			this.panel.Controls.Add(this.pictureBox);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(150, 150);
			this.panel.TabIndex = 0;
			this.panel.TabStop = true;
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(150, 150);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// ScrollablePictureBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Name = "ScrollablePictureBox";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
