// Stand-in para a impressora (um dispositivo): em vez de imprimir, grava num arquivo de texto,
// na pasta temporária, o que seria impresso, e devolve o nome do arquivo.
using System;
using System.IO;
using System.Text;

namespace Impressao
{
	public sealed class Impressora
	{
		private Impressora() {}

		/// <summary>
		/// Imprime o título e as linhas; devolve o arquivo onde ficou a impressão.
		/// </summary>
		public static string Imprime(string titulo, string[] linhas)
		{
			DateTime agora = DateTime.Now;
			string arquivo = Path.Combine(Path.GetTempPath(), "impressao-" + agora.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
			using (StreamWriter saida = new StreamWriter(arquivo, false, new UTF8Encoding(false)))
			{
				saida.WriteLine(titulo);
				saida.WriteLine(agora.ToString("dd/MM/yyyy HH:mm"));
				saida.WriteLine();
				foreach (string linha in linhas)
					saida.WriteLine(linha);
			}
			return arquivo;
		}
	}
}
