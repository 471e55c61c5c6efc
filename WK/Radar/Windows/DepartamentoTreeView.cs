using System;
using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	public delegate void DepartamentoTreeViewEventHandler(object sender, DepartamentoTreeViewEventArgs e);

	public class DepartamentoTreeViewEventArgs : EventArgs
	{
		private Departamento[] departamentos;

		public DepartamentoTreeViewEventArgs(Departamento[] departamentos)
		{
			this.departamentos = departamentos;
		}

		/// <summary>Departamento escolhido (e os subordinados, com IncluirNodosFilhos).</summary>
		public Departamento[] Departamentos
		{
			get { return departamentos; }
		}
	}

	/// <summary>
	/// Árvore dos departamentos da empresa aberta, com a raiz "Departamentos".
	/// </summary>
	public class DepartamentoTreeView : ClassificacaoTreeView
	{
		public event DepartamentoTreeViewEventHandler SelecionouDepartamento;

		/// <summary>Já criada com o nodo raiz (e os departamentos da empresa aberta).</summary>
		public DepartamentoTreeView() : base("Departamentos")
		{
			PopulateTree();
		}

		protected override object[] Busca()
		{
			return new DepartamentoBiz().Busca();
		}

		protected override string GetClassificacao(object registro)
		{
			return ((Departamento)registro).Classificacao;
		}

		protected override string GetDescricao(object registro)
		{
			return ((Departamento)registro).Descricao;
		}

		protected override void OnSelecionouRegistros(object[] registros)
		{
			Departamento[] departamentos = new Departamento[registros.Length];
			Array.Copy(registros, departamentos, registros.Length);
			if (SelecionouDepartamento != null)
				SelecionouDepartamento(this, new DepartamentoTreeViewEventArgs(departamentos));
		}
	}
}
