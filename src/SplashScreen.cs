using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObveRix.Utilities;

namespace TachoChartViewer
{
	public class SplashScreen : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label applicationTitle;
		private System.Windows.Forms.Label version;
		private System.Windows.Forms.Label copyright;

		public SplashScreen()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Icon = TachoChartViewer.Properties.Resources.App;

            // The title's designer font is cloned before FontHelper.UseStandardFont runs over the
            // controls, then put back so the title keeps it.
            Font boldFont = (Font)applicationTitle.Font.Clone();
            FontHelper.UseStandardFont(Controls);
            applicationTitle.Font = boldFont;

            applicationTitle.Text = ApplicationInfo.Title;

            // The designer text is a format string with four placeholders for Major, Minor, Build
            // and Revision.
            version.Text = String.Format(version.Text, 
                ApplicationInfo.Version.Major, 
                ApplicationInfo.Version.Minor, 
                ApplicationInfo.Version.Build, 
                ApplicationInfo.Version.Revision);
            copyright.Text = ApplicationInfo.Copyright;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.applicationTitle = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.copyright = new System.Windows.Forms.Label();
            System.Windows.Forms.TableLayoutPanel layoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            System.Windows.Forms.TableLayoutPanel detailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            layoutPanelMain.SuspendLayout();
            detailsLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanelMain
            // 
            resources.ApplyResources(layoutPanelMain, "layoutPanelMain");
            layoutPanelMain.Controls.Add(this.applicationTitle, 1, 0);
            layoutPanelMain.Controls.Add(detailsLayoutPanel, 1, 1);
            layoutPanelMain.Name = "layoutPanelMain";
            // 
            // applicationTitle
            // 
            resources.ApplyResources(this.applicationTitle, "applicationTitle");
            this.applicationTitle.BackColor = System.Drawing.Color.Transparent;
            this.applicationTitle.ForeColor = System.Drawing.Color.White;
            this.applicationTitle.Name = "applicationTitle";
            // 
            // detailsLayoutPanel
            // 
            resources.ApplyResources(detailsLayoutPanel, "detailsLayoutPanel");
            detailsLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            detailsLayoutPanel.Controls.Add(this.version, 0, 0);
            detailsLayoutPanel.Controls.Add(this.copyright, 0, 1);
            detailsLayoutPanel.Name = "detailsLayoutPanel";
            // 
            // version
            // 
            resources.ApplyResources(this.version, "version");
            this.version.ForeColor = System.Drawing.Color.White;
            this.version.Name = "version";
            // 
            // copyright
            // 
            resources.ApplyResources(this.copyright, "copyright");
            this.copyright.ForeColor = System.Drawing.Color.White;
            this.copyright.Name = "copyright";
            // 
            // SplashScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(layoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            layoutPanelMain.ResumeLayout(false);
            detailsLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
