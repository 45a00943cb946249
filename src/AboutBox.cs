using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using ObveRix.Utilities;
using TachoChartViewer.Properties;

namespace TachoChartViewer
{
	class AboutBox : System.Windows.Forms.Form
	{
		public AboutBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            Icon = Resources.App;

			// The designer text is a format string whose {0} receives the application title.
			Text = String.Format(Text, ApplicationInfo.Title);

            FontHelper.UseStandardFont(Controls);

			// The height must be captured before hiding, because buttonMore_Click adds and
			// subtracts exactly this amount to restore the form's size.
			assemblyHeight = listAssembly.Height;
			listAssembly.Visible = false;
			buttonCopy.Visible = false;
			Height -= assemblyHeight;
		}

        protected override void OnLoad(EventArgs e)
        {
			base.OnLoad(e);

			// buttonCopy_Click reads this builder, and the copy button only becomes visible
			// through buttonMore_Click after the form has loaded.
			assemblyInfo = new System.Text.StringBuilder();

			labelProductName.Text = ApplicationInfo.CompanyName + " " + ApplicationInfo.Title;
			// The label's designer text holds four placeholders, filled in order with Major,
			// Minor, Build and Revision.
			labelVersion.Text = String.Format(labelVersion.Text, 
				ApplicationInfo.Version.Major,
				ApplicationInfo.Version.Minor,
				ApplicationInfo.Version.Build,
				ApplicationInfo.Version.Revision);		
			labelCopyright.Text = ApplicationInfo.Copyright;
			labelResourceLanguage.Text = String.Format(labelResourceLanguage.Text, Resources.Language);

			assemblyInfo.AppendLine(labelProductName.Text);
			assemblyInfo.AppendLine(labelVersion.Text);
			assemblyInfo.AppendLine(labelCopyright.Text);
			assemblyInfo.AppendLine();

			listAssembly.Items.Clear();

			ArrayList assemblies = GetUsedAssemblyList(Assembly.GetExecutingAssembly());

			foreach (Info asm in assemblies)
			{
				// Each row puts the name in the first column, with version and location as
				// sub-items to match the three designer columns.
				listAssembly.Items.Add(asm.Name).SubItems.AddRange(new string[] { asm.Version, asm.Location });
				assemblyInfo.AppendLine( String.Format( "{0}, {1}", asm.Name, asm.Version ) );
				assemblyInfo.AppendLine( asm.Location );
				assemblyInfo.AppendLine();
			}

			listAssembly.ListViewItemSorter = new ListViewAssemblyComparer();
			// A width of -1 makes each column fit its longest item.
			foreach (ColumnHeader columnHeader in listAssembly.Columns)
				columnHeader.Width = -1;
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate (e);
			// Clearing the active control leaves no control focused while the dialog is inactive.
			ActiveControl = null;
		}

		void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		void buttonCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(assemblyInfo.ToString());
		}
		void buttonCopy_MouseDown(object sender, MouseEventArgs e)
		{
			buttonCopy.Image = Resources.copy_down;
		}

		void buttonCopy_MouseEnter(object sender, EventArgs e)
		{
			buttonCopy.Image = Resources.copy_hover;
		}

		void buttonCopy_MouseLeave(object sender, EventArgs e)
		{
			buttonCopy.Image = Resources.copy_btn;
		}

		void buttonCopy_MouseMove(object sender, MouseEventArgs e)
		{
			// The image follows the pointer against the button's own client rectangle. For a 32×32
			// button, a pointer at (40,5) falls outside and gets copy_btn even with the button
			// held; inside, a held left button shows copy_down.
			if (new Rectangle(0, 0, buttonCopy.Width, buttonCopy.Height).Contains(e.Location))
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
					buttonCopy.Image = Resources.copy_down;
				else
					buttonCopy.Image = Resources.copy_hover;
			}
			else
				buttonCopy.Image = Resources.copy_btn;
		}

		void buttonCopy_MouseUp(object sender, MouseEventArgs e)
		{
			buttonCopy.Image = Resources.copy_btn;
		}

		void buttonMore_Click(object sender, EventArgs e)
		{
			showingMore = !showingMore;
			if (showingMore)
				Height += assemblyHeight;
			else
				Height -= assemblyHeight;
			listAssembly.Visible = showingMore;
			buttonCopy.Visible = showingMore;
			buttonMore.Image = GetImage();
		}

		void buttonMore_MouseEnter(object sender, EventArgs e)
		{
			moreHover = true;
			buttonMore.Image = GetImage();
		}

		void buttonMore_MouseLeave(object sender, EventArgs e)
		{
			moreHover = false;
			buttonMore.Image = GetImage();
		}

		struct Info
		{
			public readonly Assembly Assembly;
			public readonly string Name;
			public readonly string Version;
			public readonly string Location;
			public readonly int Level;

			public Info(Assembly assembly, int level)
			{
				Level = level;
				Assembly = assembly;
				Location = assembly.Location;
				AssemblyName name = assembly.GetName();
				Name = name.Name;
				Version = String.Format("{0}.{1:00}.{2}.{3}",
					name.Version.Major, name.Version.Minor, name.Version.Build, name.Version.Revision);
			}
		}

		/// <summary>
		/// Walks references depth-first with a stack and returns assemblies in the order they are
		/// first popped. Only assemblies whose name starts with the application's assembly name or
		/// company name have their references followed. Other assemblies are listed but not
		/// expanded.
		/// </summary>
		ArrayList GetUsedAssemblyList(Assembly root)
		{
			Hashtable uniqueAssemblies = new Hashtable();
			ArrayList sortedAssemblies = new ArrayList();
			Stack assemblies = new Stack();

			assemblies.Push(new Info(root, 0));

			while (assemblies.Count > 0)
			{
				Info asm = (Info)assemblies.Pop();

				// Duplicates are detected by simple name only, so a second assembly with the same
				// name but another version is dropped.
				if (!uniqueAssemblies.Contains(asm.Name))
				{
					uniqueAssemblies.Add(asm.Name, asm.Name);
					sortedAssemblies.Add(asm);

					if (asm.Name.StartsWith(ApplicationInfo.AssemblyName) || asm.Name.StartsWith(ApplicationInfo.CompanyName))
						foreach (AssemblyName name in asm.Assembly.GetReferencedAssemblies())
							assemblies.Push(new Info(Assembly.ReflectionOnlyLoad(name.FullName), asm.Level + 1));
				}
			}

			return sortedAssemblies;
		}

		bool showingMore;
		bool moreHover;
		int assemblyHeight;
		System.Text.StringBuilder assemblyInfo;

		/// <summary>
		/// Picks one of four images: less or more by showingMore, with the hover variant when
		/// moreHover is set.
		/// </summary>
		Bitmap GetImage()
		{
			if (showingMore)
				if (moreHover)
					return Resources.less_hover;
				else
					return Resources.less;
			else
				if (moreHover)
					return Resources.more_hover;
				else
					return Resources.more;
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
			System.Windows.Forms.TableLayoutPanel tableLayoutPanelAbout;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
			System.Windows.Forms.TableLayoutPanel tableLayoutPanelText;
			System.Windows.Forms.ColumnHeader columnAssembly;
			System.Windows.Forms.ColumnHeader columnVersion;
			System.Windows.Forms.ColumnHeader columnLocation;
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelResourceLanguage = new System.Windows.Forms.Label();
			this.listAssembly = new System.Windows.Forms.ListView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonMore = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			tableLayoutPanelAbout = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanelText = new System.Windows.Forms.TableLayoutPanel();
			columnAssembly = new System.Windows.Forms.ColumnHeader();
			columnVersion = new System.Windows.Forms.ColumnHeader();
			columnLocation = new System.Windows.Forms.ColumnHeader();
			tableLayoutPanelAbout.SuspendLayout();
			tableLayoutPanelText.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelAbout
			// 
			tableLayoutPanelAbout.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(tableLayoutPanelAbout, "tableLayoutPanelAbout");
			tableLayoutPanelAbout.Controls.Add(tableLayoutPanelText, 0, 0);
			tableLayoutPanelAbout.Controls.Add(this.listAssembly, 0, 1);
			tableLayoutPanelAbout.Controls.Add(this.buttonOK, 1, 2);
			tableLayoutPanelAbout.Controls.Add(this.buttonMore, 0, 2);
			tableLayoutPanelAbout.Controls.Add(this.buttonCopy, 2, 1);
			tableLayoutPanelAbout.Name = "tableLayoutPanelAbout";
			// 
			// tableLayoutPanelText
			// 
			tableLayoutPanelText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(tableLayoutPanelText, "tableLayoutPanelText");
			tableLayoutPanelAbout.SetColumnSpan(tableLayoutPanelText, 3);
			tableLayoutPanelText.Controls.Add(this.labelProductName, 1, 1);
			tableLayoutPanelText.Controls.Add(this.labelVersion, 1, 2);
			tableLayoutPanelText.Controls.Add(this.labelCopyright, 1, 3);
			tableLayoutPanelText.Controls.Add(this.labelResourceLanguage, 1, 5);
			tableLayoutPanelText.ForeColor = System.Drawing.Color.White;
			tableLayoutPanelText.Name = "tableLayoutPanelText";
			// 
			// labelProductName
			// 
			resources.ApplyResources(this.labelProductName, "labelProductName");
			this.labelProductName.ForeColor = System.Drawing.Color.White;
			this.labelProductName.Name = "labelProductName";
			// 
			// labelVersion
			// 
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Name = "labelVersion";
			// 
			// labelCopyright
			// 
			resources.ApplyResources(this.labelCopyright, "labelCopyright");
			this.labelCopyright.ForeColor = System.Drawing.Color.White;
			this.labelCopyright.Name = "labelCopyright";
			// 
			// labelResourceLanguage
			// 
			resources.ApplyResources(this.labelResourceLanguage, "labelResourceLanguage");
			this.labelResourceLanguage.ForeColor = System.Drawing.Color.White;
			this.labelResourceLanguage.Name = "labelResourceLanguage";
			// 
			// listAssembly
			// 
			this.listAssembly.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnAssembly,
            columnVersion,
            columnLocation});
			tableLayoutPanelAbout.SetColumnSpan(this.listAssembly, 2);
			resources.ApplyResources(this.listAssembly, "listAssembly");
			this.listAssembly.Name = "listAssembly";
			this.listAssembly.UseCompatibleStateImageBehavior = false;
			this.listAssembly.View = System.Windows.Forms.View.Details;
			// 
			// columnAssembly
			// 
			resources.ApplyResources(columnAssembly, "columnAssembly");
			// 
			// columnVersion
			// 
			resources.ApplyResources(columnVersion, "columnVersion");
			// 
			// columnLocation
			// 
			resources.ApplyResources(columnLocation, "columnLocation");
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			tableLayoutPanelAbout.SetColumnSpan(this.buttonOK, 2);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonMore
			// 
			this.buttonMore.FlatAppearance.BorderSize = 0;
			this.buttonMore.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.buttonMore.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonMore, "buttonMore");
			this.buttonMore.Image = global::TachoChartViewer.Properties.Resources.more;
			this.buttonMore.Name = "buttonMore";
			this.buttonMore.TabStop = false;
			this.buttonMore.UseVisualStyleBackColor = true;
			this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
			this.buttonMore.MouseEnter += new System.EventHandler(this.buttonMore_MouseEnter);
			this.buttonMore.MouseLeave += new System.EventHandler(this.buttonMore_MouseLeave);
			// 
			// buttonCopy
			// 
			resources.ApplyResources(this.buttonCopy, "buttonCopy");
			this.buttonCopy.FlatAppearance.BorderSize = 0;
			this.buttonCopy.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.buttonCopy.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.buttonCopy.Image = global::TachoChartViewer.Properties.Resources.copy_btn;
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.TabStop = false;
			this.buttonCopy.UseVisualStyleBackColor = false;
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			this.buttonCopy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCopy_MouseDown);
			this.buttonCopy.MouseEnter += new System.EventHandler(this.buttonCopy_MouseEnter);
			this.buttonCopy.MouseLeave += new System.EventHandler(this.buttonCopy_MouseLeave);
			this.buttonCopy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonCopy_MouseMove);
			this.buttonCopy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonCopy_MouseUp);
			// 
			// AboutBox
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(tableLayoutPanelAbout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			tableLayoutPanelAbout.ResumeLayout(false);
			tableLayoutPanelText.ResumeLayout(false);
			tableLayoutPanelText.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelResourceLanguage;
		private System.Windows.Forms.ListView listAssembly;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonMore;
		private System.Windows.Forms.Button buttonCopy;
	}
}
