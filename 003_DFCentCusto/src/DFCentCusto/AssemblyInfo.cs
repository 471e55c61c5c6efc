using System.Reflection;

[assembly: AssemblyTitle("Centros de Custos")]
[assembly: AssemblyDescription("Cadastro de Centros de Custos")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
