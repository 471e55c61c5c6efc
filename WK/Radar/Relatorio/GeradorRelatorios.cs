using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace WK.Radar.Relatorio
{
	/// <summary>
	/// Gera um relatório do Radar como arquivo de texto: o título (nome do relatório), a empresa, o
	/// cabeçalho das colunas (o nome da propriedade de cada uma) e as linhas, cada coluna com a sua
	/// largura, separadas por um espaço. Datas "dd/MM/yyyy", horas "hh:mm", números alinhados à direita
	/// (os com casas decimais com duas). Sem arquivo de saída, grava na pasta temporária
	/// "relatorio-&lt;função&gt;-&lt;data-hora&gt;.txt". Não há leiautes de relatório: o módulo não muda nada.
	/// </summary>
	public class GeradorRelatorios
	{
		private static readonly CultureInfo cultura = CultureInfo.GetCultureInfo("pt-BR");

		private AbreEmpresaResult empresa;
		private string funcao;
		private string nomeRelatorio;
		private string arquivoSaida;
		private List<InformacaoColunaRelatorio> colunas = new List<InformacaoColunaRelatorio>();
		private List<object[]> linhas = new List<object[]>();

		public GeradorRelatorios(AbreEmpresaResult empresa, Modulo modulo, string funcao, string nomeRelatorio, string arquivoSaida)
		{
			this.empresa = empresa;
			this.funcao = funcao;
			this.nomeRelatorio = nomeRelatorio;
			this.arquivoSaida = arquivoSaida;
		}

		public void AdicionaColuna(InformacaoColunaRelatorio informacao)
		{
			colunas.Add(informacao);
		}

		public void AdicionaLinha(object[] valores)
		{
			linhas.Add(valores);
		}

		/// <summary>Grava o relatório e devolve o caminho completo do arquivo.</summary>
		public string GeraRelatorio()
		{
			string arquivo = arquivoSaida;
			if (string.IsNullOrEmpty(arquivo))
				arquivo = Path.Combine(Path.GetTempPath(), "relatorio-" + funcao + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
			arquivo = Path.GetFullPath(arquivo);
			using (StreamWriter saida = new StreamWriter(arquivo, false, new UTF8Encoding(false)))
			{
				saida.WriteLine(nomeRelatorio);
				saida.WriteLine("Empresa: " + (empresa != null && empresa.Empresa != null ? empresa.Empresa.Codigo : ""));
				saida.WriteLine();
				string[] titulos = new string[colunas.Count];
				string[] tracos = new string[colunas.Count];
				for (int i = 0; i < colunas.Count; i++)
				{
					titulos[i] = colunas[i].Propriedade;
					tracos[i] = new string('-', colunas[i].Tamanho);
				}
				EscreveLinha(saida, titulos, null);
				EscreveLinha(saida, tracos, null);
				foreach (object[] valores in linhas)
				{
					string[] textos = new string[colunas.Count];
					for (int i = 0; i < colunas.Count; i++)
						textos[i] = Texto(valores[i]);
					EscreveLinha(saida, textos, valores);
				}
			}
			return arquivo;
		}

		private static string Texto(object valor)
		{
			if (valor == null)
				return "";
			if (valor is DateTime)
				return ((DateTime)valor).ToString("dd/MM/yyyy");
			if (valor is TimeSpan)
				return new Hora(0, (int)((TimeSpan)valor).TotalMinutes).ToString();
			if (valor is float || valor is double || valor is decimal)
				return ((IFormattable)valor).ToString("N2", cultura);
			return valor.ToString();
		}

		private static bool EhNumero(object valor)
		{
			return valor is decimal || (valor != null && valor.GetType().IsPrimitive && !(valor is bool) && !(valor is char));
		}

		/// <summary>
		/// Uma linha de títulos (valores null) ou de dados: cada texto na largura da coluna; o texto de uma
		/// coluna com QuebraTexto que não cabe continua nas linhas seguintes (quebrado num espaço, se há).
		/// </summary>
		private void EscreveLinha(StreamWriter saida, string[] textos, object[] valores)
		{
			bool continua = true;
			while (continua)
			{
				continua = false;
				StringBuilder linha = new StringBuilder();
				for (int i = 0; i < colunas.Count; i++)
				{
					int tamanho = colunas[i].Tamanho;
					bool quebra = valores != null && colunas[i].QuebraTexto;
					int corte = Math.Min(tamanho, textos[i].Length);
					if (quebra && corte < textos[i].Length && textos[i].LastIndexOf(' ', tamanho) > 0)
						corte = textos[i].LastIndexOf(' ', tamanho);
					string texto = textos[i].Substring(0, corte);
					textos[i] = quebra ? textos[i].Substring(corte).TrimStart() : "";
					continua |= textos[i].Length > 0;
					if (i > 0)
						linha.Append(' ');
					linha.Append(valores != null && EhNumero(valores[i]) ? texto.PadLeft(tamanho) : texto.PadRight(tamanho));
				}
				saida.WriteLine(linha.ToString().TrimEnd());
			}
		}
	}
}
