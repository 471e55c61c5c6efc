using System.IO;
using WK.Radar.Objetos;

namespace WK.Radar
{
	/// <summary>Empresa aberta por RadarInterop.AbreEmpresa (o módulo pedido não muda nada).</summary>
	public class AbreEmpresaResult
	{
		private Empresa empresa;

		public AbreEmpresaResult(Empresa empresa, Modulo modulo)
		{
			this.empresa = empresa;
		}

		public Empresa Empresa
		{
			get { return empresa; }
		}
	}

	/// <summary>
	/// Acesso ao Radar por programas sem janela (AutoImp, relatórios).
	/// </summary>
	public sealed class RadarInterop
	{
		private RadarInterop() {}

		/// <summary>
		/// Abre a empresa (pasta sob a pasta de dados) como a empresa atual do programa, sem janela;
		/// null se a empresa não existe. Senha e programa não se usam: as empresas não têm senha.
		/// </summary>
		public static AbreEmpresaResult AbreEmpresa(Modulo modulo, string empresa, string senha, string programa, bool exclusivo)
		{
			if (string.IsNullOrEmpty(empresa) || !Directory.Exists(Path.Combine(RadarInstalacao.DiretorioDados, empresa)))
				return null;
			RadarInstance.Modulo = modulo;
			RadarInstance.AbreEmpresa(empresa);
			return new AbreEmpresaResult(RadarInstance.EmpresaAtual, modulo);
		}
	}
}
