using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("VALLAREXWizard")]
[assembly: AssemblyDescription("First-run wizard of the diagnostic tools: control language, mail address and access code")]
[assembly: AssemblyCompany("Zenririx")]
[assembly: AssemblyProduct("VALLAREX")]
[assembly: AssemblyCopyright("Copyright © Zenririx")]
[assembly: ComVisible(false)]
[assembly: Guid("5b0f4c1e-8d1a-4f57-9a43-3f1d2c7e6a10")]
[assembly: AssemblyVersion("3.7.1.0")]
[assembly: AssemblyFileVersion("3.7.1.0")]
