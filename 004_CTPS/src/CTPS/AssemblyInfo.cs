using System.Reflection;

[assembly: AssemblyTitle("Atualizações CTPS")]
[assembly: AssemblyDescription("Atualizações CTPS")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
