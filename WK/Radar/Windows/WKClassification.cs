using System;
using System.Collections;
using System.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Classificações numa árvore de cadastro (ClassificacaoTreeView): o nodo de uma classificação, as
	/// classificações de um nodo e dos seus subordinados, e a sugestão da próxima abaixo de um nodo.
	/// Cada programa tem a sua WKClassification derivada, com o tipo da sua árvore.
	/// </summary>
	public class WKClassification<T> where T : ClassificacaoTreeView
	{
		private T tree;

		public WKClassification(T tree)
		{
			this.tree = tree;
		}

		public T Tree
		{
			get { return tree; }
		}

		/// <summary>Nodo do registro da classificação, ou null.</summary>
		public TreeNode NodeFind(string classificacao)
		{
			return NodeFind(tree.Nodes, classificacao);
		}

		private TreeNode NodeFind(TreeNodeCollection nodos, string classificacao)
		{
			foreach (TreeNode nodo in nodos)
			{
				if (nodo.Tag != null && tree.GetClassificacaoNodo(nodo) == classificacao)
					return nodo;
				TreeNode achado = NodeFind(nodo.Nodes, classificacao);
				if (achado != null)
					return achado;
			}
			return null;
		}

		/// <summary>Junta à lista a classificação do nodo e as de todos os nodos abaixo dele.</summary>
		public void GetChilds(TreeNode node, ref ArrayList classificacoes)
		{
			classificacoes.Add(tree.GetClassificacaoNodo(node));
			foreach (TreeNode filho in node.Nodes)
				GetChilds(filho, ref classificacoes);
		}

		/// <summary>
		/// Classificação de um registro novo abaixo do nodo: o menor número livre no nível seguinte da máscara,
		/// com zeros à esquerda na largura do nível ("01" dá "01.03" com "01.01" e "01.02" gravados e máscara "##.##").
		/// Sem nível seguinte na máscara, ou com ele todo ocupado, devolve o próprio nodo (para alterá-lo);
		/// null sem máscara, ou na raiz sem número livre.
		/// </summary>
		public object ClassificationSuggestion(TreeNode node, string mascara)
		{
			if (node == null || mascara == null || mascara.Length == 0)
				return null;
			string[] niveis = mascara.Split('.');
			string classificacao = tree.GetClassificacaoNodo(node);
			int nivel = classificacao.Length == 0 ? 0 : classificacao.Split('.').Length;
			if (nivel < niveis.Length)
			{
				int largura = niveis[nivel].Length;
				ArrayList usados = new ArrayList();
				foreach (TreeNode filho in node.Nodes)
				{
					string[] partes = tree.GetClassificacaoNodo(filho).Split('.');
					int usado;
					if (int.TryParse(partes[partes.Length - 1], out usado))
						usados.Add(usado);
				}
				for (int numero = 1; numero.ToString().Length <= largura; numero++)
					if (!usados.Contains(numero))
						return (nivel == 0 ? "" : classificacao + ".") + numero.ToString().PadLeft(largura, '0');
			}
			return node.Tag != null ? node : null;
		}
	}
}
