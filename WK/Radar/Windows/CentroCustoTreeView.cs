using System;
using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	public delegate void CentroCustoTreeViewEventHandler(object sender, CentroCustoTreeViewEventArgs e);

	public class CentroCustoTreeViewEventArgs : EventArgs
	{
		private CentroCusto[] centrosCusto;

		public CentroCustoTreeViewEventArgs(CentroCusto[] centrosCusto)
		{
			this.centrosCusto = centrosCusto;
		}

		/// <summary>Centro de custos escolhido (e os subordinados, com IncluirNodosFilhos).</summary>
		public CentroCusto[] CentrosCusto
		{
			get { return centrosCusto; }
		}
	}

	/// <summary>
	/// Árvore dos centros de custos da empresa aberta, com a raiz "Centros de Custos".
	/// </summary>
	public class CentroCustoTreeView : ClassificacaoTreeView
	{
		public event CentroCustoTreeViewEventHandler SelecionouCentroCusto;

		/// <summary>Já criada com o nodo raiz (e os centros de custos da empresa aberta).</summary>
		public CentroCustoTreeView() : base("Centros de Custos")
		{
			PopulateTree();
		}

		protected override object[] Busca()
		{
			return new CentroCustoBiz().Busca();
		}

		protected override string GetClassificacao(object registro)
		{
			return ((CentroCusto)registro).Classificacao;
		}

		protected override string GetDescricao(object registro)
		{
			return ((CentroCusto)registro).Nome;
		}

		protected override void OnSelecionouRegistros(object[] registros)
		{
			CentroCusto[] centrosCusto = new CentroCusto[registros.Length];
			Array.Copy(registros, centrosCusto, registros.Length);
			if (SelecionouCentroCusto != null)
				SelecionouCentroCusto(this, new CentroCustoTreeViewEventArgs(centrosCusto));
		}
	}
}
