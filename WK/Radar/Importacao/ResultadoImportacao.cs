using System.Collections.Generic;
using System.Text;

namespace WK.Radar.Importacao
{
	/// <summary>Resultado de uma importação, linha a linha.</summary>
	public class ResultadoImportacao
	{
		private int importados;
		private List<string> erros = new List<string>();
		private StringBuilder relatorio = new StringBuilder();

		public int Importados
		{
			get { return importados; }
		}

		/// <summary>Uma mensagem por linha com erro: "Linha N: motivo".</summary>
		public string[] Erros
		{
			get { return erros.ToArray(); }
		}

		internal void Importou(int linha)
		{
			importados++;
			relatorio.AppendFormat("Linha {0}: importada.\r\n", linha);
		}

		internal void Falhou(int linha, string motivo)
		{
			string erro = string.Format("Linha {0}: {1}", linha, motivo);
			erros.Add(erro);
			relatorio.Append(erro).Append("\r\n");
		}

		/// <summary>Relatório: cada linha, importada ou com o erro, e o total.</summary>
		public string Relatorio
		{
			get
			{
				return relatorio.ToString() + string.Format("{0} registro(s) importado(s), {1} linha(s) com erro.", importados, erros.Count);
			}
		}
	}
}
