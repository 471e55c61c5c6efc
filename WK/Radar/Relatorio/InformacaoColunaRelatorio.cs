using System;

namespace WK.Radar.Relatorio
{
	/// <summary>
	/// Coluna de um relatório: a propriedade do objeto de cada linha que ela mostra e a largura em caracteres.
	/// Com QuebraTexto, um texto mais largo que a coluna continua nas linhas seguintes; sem, é cortado.
	/// </summary>
	public class InformacaoColunaRelatorio
	{
		private string propriedade;
		private int tamanho;
		private bool quebraTexto;

		public InformacaoColunaRelatorio(Type tipo, string propriedade, int tamanho) : this(tipo, propriedade, tamanho, false)
		{
		}

		public InformacaoColunaRelatorio(Type tipo, string propriedade, int tamanho, bool quebraTexto)
		{
			this.propriedade = propriedade;
			this.tamanho = tamanho;
			this.quebraTexto = quebraTexto;
		}

		public string Propriedade
		{
			get { return propriedade; }
		}

		public int Tamanho
		{
			get { return tamanho; }
		}

		public bool QuebraTexto
		{
			get { return quebraTexto; }
		}
	}
}
