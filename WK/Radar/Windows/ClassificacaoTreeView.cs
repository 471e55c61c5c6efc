using System;
using System.Collections;
using System.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Árvore de um cadastro classificado em níveis ("01.02" abaixo de "01"): um nodo raiz (RootName) e, sob ele,
	/// um nodo por registro da empresa aberta, debaixo do nodo do nível superior (sem ele, debaixo da raiz);
	/// Text = classificação + "  " + descrição, Tag = o registro; a raiz aberta. Refaz-se ao inicializar e ao fechar a empresa.
	/// Escolher a raiz avisa SelecionouElementoRaiz; escolher um registro chama OnSelecionouRegistros com ele
	/// (e os seus subordinados, com IncluirNodosFilhos). Cada cadastro deriva a sua (DepartamentoTreeView, ...).
	/// </summary>
	public abstract class ClassificacaoTreeView : TreeView
	{
		private string rootName;
		private bool incluirNodosFilhos;

		public event TreeViewEventHandler SelecionouElementoRaiz;

		protected ClassificacaoTreeView(string rootName)
		{
			this.rootName = rootName;
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnEmpresa);
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnEmpresa);
		}

		/// <summary>Texto do nodo raiz.</summary>
		public string RootName
		{
			get { return rootName; }
		}

		/// <summary>Escolher um nodo seleciona também os registros dos nodos abaixo dele.</summary>
		public bool IncluirNodosFilhos
		{
			get { return incluirNodosFilhos; }
			set { incluirNodosFilhos = value; }
		}

		/// <summary>Registros da empresa aberta em ordem de classificação (nenhum sem empresa).</summary>
		protected abstract object[] Busca();

		protected abstract string GetClassificacao(object registro);

		protected abstract string GetDescricao(object registro);

		/// <summary>Registros escolhidos na árvore: avisa com o evento do cadastro.</summary>
		protected abstract void OnSelecionouRegistros(object[] registros);

		/// <summary>Classificação do registro do nodo ("" na raiz).</summary>
		public string GetClassificacaoNodo(TreeNode nodo)
		{
			return nodo.Tag == null ? "" : GetClassificacao(nodo.Tag);
		}

		/// <summary>Refaz a raiz e os nodos dos registros da empresa aberta.</summary>
		public void PopulateTree()
		{
			BeginUpdate();
			try
			{
				Nodes.Clear();
				TreeNode raiz = new TreeNode(rootName);
				Nodes.Add(raiz);
				Hashtable nodos = new Hashtable();
				foreach (object registro in Busca())
				{
					string classificacao = GetClassificacao(registro);
					TreeNode nodo = new TreeNode(classificacao + "  " + GetDescricao(registro));
					nodo.Tag = registro;
					TreeNode pai = (TreeNode)nodos[ClassificacaoHelper.GetClassificacaoPai(classificacao)];
					(pai != null ? pai : raiz).Nodes.Add(nodo);
					nodos[classificacao] = nodo;
				}
				raiz.Expand();
			}
			finally
			{
				EndUpdate();
			}
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node == null)
				return;
			if (e.Node.Tag == null)
			{
				if (SelecionouElementoRaiz != null)
					SelecionouElementoRaiz(this, e);
			}
			else
			{
				ArrayList registros = new ArrayList();
				JuntaRegistros(e.Node, registros);
				OnSelecionouRegistros(registros.ToArray());
			}
		}

		private void JuntaRegistros(TreeNode nodo, ArrayList registros)
		{
			registros.Add(nodo.Tag);
			if (incluirNodosFilhos)
				foreach (TreeNode filho in nodo.Nodes)
					JuntaRegistros(filho, registros);
		}

		private void OnEmpresa(object sender, EmpresaEventArgs e)
		{
			PopulateTree();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnEmpresa);
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnEmpresa);
			}
			base.Dispose(disposing);
		}
	}
}
