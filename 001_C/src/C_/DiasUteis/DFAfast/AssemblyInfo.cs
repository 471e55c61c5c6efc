using System.Reflection;

[assembly: AssemblyTitle("Afastamentos")]
[assembly: AssemblyDescription("Cadastro de Afastamentos")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
