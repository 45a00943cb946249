// Stands in for the maker's utility library: only the members TachoChartViewer calls.
using System.Drawing;
using System.Windows.Forms;

namespace ObveRix.Utilities
{
	public static class FontHelper
	{
		/// <summary>
		/// Sets the system's standard dialog font on every control in the collection and on all
		/// of their children.
		/// </summary>
		public static void UseStandardFont(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				control.Font = SystemFonts.MessageBoxFont;
				UseStandardFont(control.Controls);
			}
		}
	}
}
