using System;
using System.Collections;
using System.Windows.Forms;

namespace TachoChartViewer
{
	/// <summary>
	/// Orders the rows of the About dialog's assembly list by assembly name, ignoring case.
	/// </summary>
	class ListViewAssemblyComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return String.Compare(((ListViewItem)x).Text, ((ListViewItem)y).Text, true);
		}
	}
}
