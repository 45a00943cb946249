using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Tacho Chart Viewer")]
[assembly: AssemblyDescription("Shows a scanned tachograph chart.")]
[assembly: AssemblyCompany("ObveRix")]
[assembly: AssemblyProduct("Tacho Chart Viewer")]
[assembly: AssemblyCopyright("Copyright © ObveRix 2026")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.2.3.4")]
[assembly: InternalsVisibleTo("TachoChartViewer.Tests")]
