using System;
using System.IO;
using WK.Radar;

namespace Radar.Tests.Dominio
{
	/// <summary>
	/// Pasta de dados temporária (RADAR_DADOS) com a empresa "EMP" aberta; apagada no fim do teste.
	/// </summary>
	public abstract class EmpresaTemporaria : IDisposable
	{
		protected readonly string Dados;

		protected EmpresaTemporaria()
		{
			Dados = Path.Combine(Path.GetTempPath(), "radar-dominio-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Dados, "EMP"));
			Environment.SetEnvironmentVariable("RADAR_DADOS", Dados);
			RadarInstance.AbreEmpresa("EMP");
		}

		public void Dispose()
		{
			RadarInstance.FechaEmpresa();
			Environment.SetEnvironmentVariable("RADAR_DADOS", null);
			Directory.Delete(Dados, true);
		}
	}
}
