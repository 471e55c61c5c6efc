using System.Reflection;

[assembly: AssemblyTitle("Departamentos")]
[assembly: AssemblyDescription("Cadastro de Departamentos")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
