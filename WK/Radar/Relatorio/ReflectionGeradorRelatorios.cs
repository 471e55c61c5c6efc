using System.Collections.Generic;

namespace WK.Radar.Relatorio
{
	/// <summary>
	/// Monta as linhas de um GeradorRelatorios a partir de objetos: cada coluna lê, por reflexão,
	/// a propriedade informada do objeto da linha.
	/// </summary>
	public class ReflectionGeradorRelatorios
	{
		private GeradorRelatorios gerador;
		private List<InformacaoColunaRelatorio> colunas = new List<InformacaoColunaRelatorio>();

		public ReflectionGeradorRelatorios(GeradorRelatorios gerador)
		{
			this.gerador = gerador;
		}

		/// <summary>Coluna do campo (código do campo no leiaute do relatório).</summary>
		public void AdicionaColuna(ushort campo, InformacaoColunaRelatorio informacao)
		{
			colunas.Add(informacao);
			gerador.AdicionaColuna(informacao);
		}

		/// <summary>Uma linha do relatório com os valores das propriedades das colunas.</summary>
		public void AdicionaLinha(object item)
		{
			object[] valores = new object[colunas.Count];
			for (int i = 0; i < colunas.Count; i++)
				valores[i] = ReflectionHelper.GetPropertyValue(item, colunas[i].Propriedade);
			gerador.AdicionaLinha(valores);
		}
	}
}
