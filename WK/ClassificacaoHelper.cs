using System;
using System.Text;

namespace WK
{
	/// <summary>
	/// Classificações em níveis separados por ponto ("01.02.003"); a máscara dá a largura de cada nível ("##.##.###").
	/// </summary>
	public sealed class ClassificacaoHelper
	{
		private ClassificacaoHelper() {}

		/// <summary>
		/// Máscara de digitação: cada caractere de nível da máscara da classificação vira "#".
		/// </summary>
		public static string FormataMascara(string mascaraClassificacao)
		{
			if (mascaraClassificacao == null)
				return string.Empty;
			StringBuilder mascara = new StringBuilder();
			foreach (char c in mascaraClassificacao)
				mascara.Append(c == '.' ? '.' : '#');
			return mascara.ToString();
		}

		/// <summary>
		/// Refaz a classificação na largura dos níveis da nova máscara (zeros à esquerda); níveis além da máscara ficam como estão.
		/// </summary>
		public static void TrocaClassificacao(string mascara, ref string classificacao)
		{
			if (string.IsNullOrEmpty(classificacao) || string.IsNullOrEmpty(mascara))
				return;
			string[] niveisMascara = mascara.Split('.');
			string[] niveis = classificacao.Split('.');
			for (int i = 0; i < niveis.Length && i < niveisMascara.Length; i++)
			{
				string nivel = niveis[i].TrimStart('0');
				niveis[i] = nivel.PadLeft(niveisMascara[i].Length, '0');
			}
			classificacao = string.Join(".", niveis);
		}

		/// <summary>Classificação do nível superior ("" no primeiro nível).</summary>
		internal static string GetClassificacaoPai(string classificacao)
		{
			int indice = classificacao.LastIndexOf('.');
			return indice < 0 ? string.Empty : classificacao.Substring(0, indice);
		}

		/// <summary>
		/// Confere a classificação de um registro a gravar (a vazia não se confere): não pode ser a de outro registro,
		/// e a do nível superior tem de ser a de outro registro; existeEmOutro diz se uma classificação é a de outro registro.
		/// </summary>
		internal static void ConfereClassificacao(string classificacao, Predicate<string> existeEmOutro)
		{
			if (classificacao.Length == 0)
				return;
			if (existeEmOutro(classificacao))
				throw new WKBizException("Esta classificação já existe");
			string pai = GetClassificacaoPai(classificacao);
			if (pai.Length > 0 && !existeEmOutro(pai))
				throw new WKBizException("Esta classificação não possui um nível superior válido");
		}
	}
}
