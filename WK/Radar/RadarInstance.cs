using System;
using System.IO;
using WK.Radar.Objetos;

namespace WK.Radar
{
	public delegate void EmpresaEventHandler(object sender, EmpresaEventArgs e);

	public class EmpresaEventArgs : EventArgs
	{
		private Empresa empresa;

		public EmpresaEventArgs(Empresa empresa)
		{
			this.empresa = empresa;
		}

		public Empresa Empresa
		{
			get { return empresa; }
		}
	}

	/// <summary>
	/// Estado do programa Radar em execução: módulo e empresa aberta.
	/// </summary>
	public sealed class RadarInstance
	{
		private static Empresa empresaAtual;

		private RadarInstance() {}

		public static Modulo Modulo;

		public static event EmpresaEventHandler AbriuEmpresa;
		public static event EmpresaEventHandler InicializouEmpresa;
		public static event EmpresaEventHandler FechouEmpresa;

		public static Empresa EmpresaAtual
		{
			get { return empresaAtual; }
		}

		public static bool TemEmpresaAberta
		{
			get { return empresaAtual != null; }
		}

		/// <summary>
		/// Abre a empresa (pasta sob a pasta de dados): fecha a anterior, avisa AbriuEmpresa e InicializouEmpresa.
		/// </summary>
		public static void AbreEmpresa(string codigo)
		{
			if (!Directory.Exists(Path.Combine(RadarInstalacao.DiretorioDados, codigo)))
				throw new DirectoryNotFoundException("Empresa não encontrada: " + codigo);
			FechaEmpresa();
			empresaAtual = new Empresa(codigo);
			EmpresaEventArgs e = new EmpresaEventArgs(empresaAtual);
			if (AbriuEmpresa != null) AbriuEmpresa(null, e);
			if (InicializouEmpresa != null) InicializouEmpresa(null, e);
		}

		/// <summary>
		/// Avisa o Gerenciador do Radar que os dados do tipo dado (código do Gerenciador) mudaram na empresa aberta:
		/// o código e a hora ficam no arquivo GeAutoBaixar.txt da pasta da empresa, à espera do Gerenciador.
		/// </summary>
		public static void GeAutoBaixar(int codigo)
		{
			if (empresaAtual != null)
				File.AppendAllText(RadarInstalacao.GetDiretorioDados(Modulo.Nenhum, empresaAtual) + "GeAutoBaixar.txt",
					string.Format("{0};{1:dd/MM/yyyy HH:mm:ss}", codigo, DateTime.Now) + Environment.NewLine);
		}

		public static void FechaEmpresa()
		{
			if (empresaAtual == null) return;
			EmpresaEventArgs e = new EmpresaEventArgs(empresaAtual);
			empresaAtual = null;
			if (FechouEmpresa != null) FechouEmpresa(null, e);
		}
	}
}
