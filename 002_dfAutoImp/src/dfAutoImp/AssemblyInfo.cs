using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("AutoImp")]
[assembly: AssemblyDescription("Importação automática de arquivos nas empresas")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Radar.Tests")]
