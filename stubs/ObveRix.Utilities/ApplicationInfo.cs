// Stands in for the maker's utility library: only the members TachoChartViewer calls.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ObveRix.Utilities
{
	/// <summary>
	/// Details of the application assembly, read from its attributes. The application assembly is
	/// the entry assembly or, where the host has none, the assembly that calls this class.
	/// </summary>
	public static class ApplicationInfo
	{
		public static string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ((AssemblyTitleAttribute)GetAttribute(Assembly.GetCallingAssembly(), typeof(AssemblyTitleAttribute))).Title; }
		}

		public static string CompanyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ((AssemblyCompanyAttribute)GetAttribute(Assembly.GetCallingAssembly(), typeof(AssemblyCompanyAttribute))).Company; }
		}

		public static string Copyright
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ((AssemblyCopyrightAttribute)GetAttribute(Assembly.GetCallingAssembly(), typeof(AssemblyCopyrightAttribute))).Copyright; }
		}

		public static Version Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return GetApplication(Assembly.GetCallingAssembly()).GetName().Version; }
		}

		public static string AssemblyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return GetApplication(Assembly.GetCallingAssembly()).GetName().Name; }
		}

		static Assembly GetApplication(Assembly caller)
		{
			Assembly entry = Assembly.GetEntryAssembly();
			return entry != null ? entry : caller;
		}

		static object GetAttribute(Assembly caller, Type attributeType)
		{
			return GetApplication(caller).GetCustomAttributes(attributeType, false)[0];
		}
	}
}
