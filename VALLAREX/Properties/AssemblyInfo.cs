using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("VALLAREX")]
[assembly: AssemblyDescription("VALLAREX library: settings, security, I/O and ECU data of the diagnostic tools")]
[assembly: AssemblyCompany("Zenririx")]
[assembly: AssemblyProduct("VALLAREX")]
[assembly: AssemblyCopyright("Copyright © Zenririx")]
[assembly: ComVisible(false)]
[assembly: Guid("df1d55fa-23bd-420b-acfb-67844e633e0d")]
[assembly: AssemblyVersion("3.7.1.0")]
[assembly: AssemblyFileVersion("3.7.1.0")]
