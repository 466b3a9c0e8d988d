using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("青松坊小骑士")]
[assembly: AssemblyProduct("小骑士")]
[assembly: AssemblyCompany("青松坊")]
[assembly: AssemblyCopyright("Copyright © 青松坊")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
