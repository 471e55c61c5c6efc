using System.Reflection;

[assembly: AssemblyTitle("Situações")]
[assembly: AssemblyDescription("Cadastro de Situações")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
