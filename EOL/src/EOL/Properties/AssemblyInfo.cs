using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EOL")]
[assembly: AssemblyDescription("EOL manager: reads, edits and writes the end-of-line parameters of an ECU")]
[assembly: AssemblyCompany("Zenririx")]
[assembly: AssemblyProduct("VALLAREX")]
[assembly: AssemblyCopyright("Copyright © Zenririx")]
[assembly: ComVisible(false)]
[assembly: Guid("fcaf7d0d-dc3a-4d00-b764-7a3df76c5a63")]
[assembly: AssemblyVersion("3.7.1.0")]
[assembly: AssemblyFileVersion("3.7.1.0")]
