using System;
using WK.Radar;

namespace Radar.Tests.Dominio
{
	/// <summary>
	/// Pasta de dados temporária (Ambiente) com a empresa "EMP" aberta; apagada no fim do teste.
	/// </summary>
	public abstract class EmpresaTemporaria : IDisposable
	{
		private readonly Ambiente ambiente = new Ambiente("Radar", null, "EMP");

		protected EmpresaTemporaria()
		{
			RadarInstance.AbreEmpresa("EMP");
		}

		public void Dispose()
		{
			ambiente.Dispose();
		}
	}
}
