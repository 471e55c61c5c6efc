using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Horários")]
[assembly: AssemblyDescription("Cadastro de Horários")]
[assembly: AssemblyCompany("WK Sistemas")]
[assembly: AssemblyProduct("Radar")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Radar.Tests")]
