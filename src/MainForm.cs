/*
 * Main window that shows a chart image in a ScrollablePictureBox filling the area below the menu,
 * and opens the About dialog from the Help menu. The constructor builds the designer controls
 * first, then sets the icon and the title (the AssemblyTitle of the entry assembly), then loads
 * the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ObveRix.Utilities;
using TachoChartViewer.Properties;

namespace TachoChartViewer
{
	/// <summary>
	/// Main window: shows the chart image named by the first command-line argument.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		public MainForm(string[] args)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Icon = Resources.App;
			Text = ApplicationInfo.Title;

			// With no argument the picture box keeps a null Image; if the file is missing or
			// unreadable, Image.FromFile throws from the constructor.
			if (args.Length > 0)
				scrollablePictureBox.Image = Image.FromFile(args[0]);
		}

		void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases it once the dialog returns.
			using (AboutBox aboutBox = new AboutBox())
				aboutBox.ShowDialog(this);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scrollablePictureBox = new TachoChartViewer.ScrollablePictureBox();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(784, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// scrollablePictureBox
			// 
			this.scrollablePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollablePictureBox.Location = new System.Drawing.Point(0, 24);
			this.scrollablePictureBox.Name = "scrollablePictureBox";
			this.scrollablePictureBox.Size = new System.Drawing.Size(784, 538);
			this.scrollablePictureBox.TabIndex = 1;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.scrollablePictureBox);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private TachoChartViewer.ScrollablePictureBox scrollablePictureBox;
	}
}
