using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace WK.Importacao
{
	/// <summary>Separador dos campos numa linha do arquivo.</summary>
	public enum TipoDelimitador
	{
		[EnumDescricao("; (ponto e vírgula)")] PontoEVirgula,
		[EnumDescricao(", (vírgula)")] Virgula,
		[EnumDescricao("Tabulação")] Tabulacao,
		[EnumDescricao("| (barra vertical)")] BarraVertical
	}

	/// <summary>
	/// Leiaute de um arquivo de importação/exportação: os campos escolhidos, na ordem em que
	/// aparecem em cada linha, e o delimitador. Um valor que contém o delimitador, aspas ou quebra de
	/// linha vai entre aspas, com as aspas dobradas.
	/// </summary>
	public class Leiaute
	{
		private string nome;
		private TipoDelimitador delimitador;
		private int[] campos = new int[0];

		[XmlAttribute]
		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		[XmlAttribute]
		public TipoDelimitador Delimitador
		{
			get { return delimitador; }
			set { delimitador = value; }
		}

		/// <summary>Códigos dos campos (CampoDisponivelReflection.Codigo), na ordem do arquivo.</summary>
		[XmlElement("Campo")]
		public int[] Campos
		{
			get { return campos; }
			set { campos = value; }
		}

		private char Separador
		{
			get
			{
				switch (delimitador)
				{
					case TipoDelimitador.Virgula: return ',';
					case TipoDelimitador.Tabulacao: return '\t';
					case TipoDelimitador.BarraVertical: return '|';
					default: return ';';
				}
			}
		}

		public string MontaLinha(string[] valores)
		{
			StringBuilder linha = new StringBuilder();
			for (int i = 0; i < valores.Length; i++)
			{
				if (i > 0) linha.Append(Separador);
				string valor = valores[i] ?? string.Empty;
				if (valor.IndexOfAny(new char[] { Separador, '"', '\r', '\n' }) >= 0)
					valor = "\"" + valor.Replace("\"", "\"\"") + "\"";
				linha.Append(valor);
			}
			return linha.ToString();
		}

		public string[] SeparaLinha(string linha)
		{
			List<string> valores = new List<string>();
			StringBuilder valor = new StringBuilder();
			bool entreAspas = false;
			for (int i = 0; i < linha.Length; i++)
			{
				char c = linha[i];
				if (entreAspas)
				{
					if (c != '"')
						valor.Append(c);
					else if (i + 1 < linha.Length && linha[i + 1] == '"')
						valor.Append(linha[++i]);
					else
						entreAspas = false;
				}
				else if (c == '"')
					entreAspas = true;
				else if (c == Separador)
				{
					valores.Add(valor.ToString());
					valor.Length = 0;
				}
				else
					valor.Append(c);
			}
			valores.Add(valor.ToString());
			return valores.ToArray();
		}

		/// <summary>A linha acaba dentro de aspas: o valor continua na linha seguinte do arquivo.</summary>
		public bool TerminaEntreAspas(string linha)
		{
			return linha.Split('"').Length % 2 == 0;
		}
	}
}
