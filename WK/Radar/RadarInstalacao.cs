using System;
using System.IO;
using WK.Radar.Objetos;

namespace WK.Radar
{
	/// <summary>
	/// Pastas da instalação do Radar. A pasta de dados vem da variável de ambiente RADAR_DADOS;
	/// sem ela, é a pasta "Dados" ao lado dos executáveis.
	/// </summary>
	public sealed class RadarInstalacao
	{
		private RadarInstalacao() {}

		public static string DiretorioDados
		{
			get
			{
				string dados = Environment.GetEnvironmentVariable("RADAR_DADOS");
				if (string.IsNullOrEmpty(dados))
					dados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dados");
				return dados;
			}
		}

		/// <summary>
		/// Pasta do módulo da empresa (&lt;dados&gt;/&lt;EMPRESA&gt;/&lt;MODULO&gt;/), criada se preciso, com o separador no fim.
		/// </summary>
		public static string GetDiretorioDados(Modulo modulo, string empresa)
		{
			string dir = Path.Combine(DiretorioDados, empresa);
			if (modulo != Modulo.Nenhum)
				dir = Path.Combine(dir, modulo.ToString());
			Directory.CreateDirectory(dir);
			return dir + Path.DirectorySeparatorChar;
		}

		public static string GetDiretorioDados(Modulo modulo, Empresa empresa)
		{
			return GetDiretorioDados(modulo, empresa.Codigo);
		}
	}
}
