using System;
using System.Diagnostics;
using System.IO;
using WK.Windows;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Aplicação Radar: a aplicação Windows Forms com a empresa aberta (RadarInstance).
	/// </summary>
	public class RadarWinApp : WinApp
	{
		private static bool leuEmpresaLinhaComando;

		public static new RadarWinApp Current
		{
			get { return WinApp.Current as RadarWinApp; }
		}

		/// <summary>
		/// Relê os dados: reabre a empresa aberta, e editores, listas e grades recarregam nos avisos da empresa.
		/// </summary>
		public void Atualiza()
		{
			if (RadarInstance.TemEmpresaAberta)
				RadarInstance.AbreEmpresa(RadarInstance.EmpresaAtual.Codigo);
		}

		/// <summary>
		/// Inicia outro programa do Radar (ex. "ObveVex.exe"), da pasta dos programas (todos os módulos
		/// ficam na mesma pasta), com a empresa aberta: argumento -E&lt;empresa&gt;.
		/// </summary>
		public static void ExecutaProgramaRadar(Modulo modulo, string programa)
		{
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, programa));
			info.UseShellExecute = false;
			if (RadarInstance.TemEmpresaAberta)
				info.Arguments = "\"-E" + RadarInstance.EmpresaAtual.Codigo + "\"";
			Process.Start(info).Dispose();	// o programa segue aberto; só se libera o Process
		}

		/// <summary>
		/// Abre, uma vez, a empresa passada na linha de comando (-E&lt;empresa&gt;, como ExecutaProgramaRadar
		/// a passa); chamado ao carregar o formulário principal, antes do seu Load.
		/// </summary>
		internal static void AbreEmpresaLinhaComando()
		{
			if (leuEmpresaLinhaComando)
				return;
			leuEmpresaLinhaComando = true;
			foreach (string argumento in Environment.GetCommandLineArgs())
				if (argumento.StartsWith("-E") && argumento.Length > 2)
					RadarInstance.AbreEmpresa(argumento.Substring(2));
		}
	}
}
