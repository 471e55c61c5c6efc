/*
 * Edits employee absence records (Afastamento) in a grid. It keeps an in-memory list that backs
 * DataSource, fills that list by querying AfastamentoBiz with an AfastamentoFiltro, and saves or
 * deletes rows through base-class record events. Business objects are created lazily for the
 * currently open company and reset when a company closes, so the next access rebuilds them for the
 * new one. Period and lock limits come from a CategoriaBiz created by reflection from a separate
 * payroll assembly. Optional CAT objects are staged in catList by row index, consumed while saving
 * and cleared after saved records are merged back into the list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using WK;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Integracao.Radar;
using WK.Radar.Windows;

namespace DFAfast
{
	/// <summary>
	/// AfastamentoRegistroEditor.
	/// </summary>
	[RegistroType(typeof(WK.Radar.Objetos.Afastamento))]
	public sealed class AfastamentoRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Inicializa as propriedades do editor.
		/// </summary>
		public AfastamentoRegistroEditor()
		{
			// Registrando o evento para tratar a abertura de uma empresa
			RadarInstance.AbriuEmpresa += new WK.Radar.EmpresaEventHandler(OnAbriuEmpresa);
			// Company open and close events tie the list and the cached business objects to the
			// current company. The four record events below route saving and deletion through this
			// class's handlers.
			RadarInstance.FechouEmpresa += new WK.Radar.EmpresaEventHandler(OnFechouEmpresa);
			base.GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
			base.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
			base.ExcluiRegistros += new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
			base.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
		}

		/// <summary>
		/// Each lazy business object here is built with the company that is current at first
		/// access, then reused until OnFechouEmpresa clears its field.
		/// </summary>
		internal SituacaoBiz SituacaoBiz
		{
			get
			{
				if (situacaoBiz == null)
					situacaoBiz = new SituacaoBiz(RadarInstance.EmpresaAtual);
				return situacaoBiz;
			}
		}

		/// <summary>
		/// Unlike the others, this one is created without a company argument and is not reset in
		/// OnFechouEmpresa, so a single instance lasts for the editor's lifetime.
		/// </summary>
		internal CentroCustoBiz CentroCustoBiz
		{
			get
			{
				if (centroCustoBiz == null)
					centroCustoBiz = new CentroCustoBiz();
				return centroCustoBiz;
			}
		}

		internal AfastamentoBiz AfastamentoBiz
		{
			get
			{
				if (afastamentoBiz == null)
					afastamentoBiz = new AfastamentoBiz(RadarInstance.EmpresaAtual);
				return afastamentoBiz;
			}
		}

		internal FuncionarioBiz FuncionarioBiz
		{
			get
			{
				if (funcionarioBiz == null)
					funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
				return funcionarioBiz;
			}
		}

		internal HistoricoBiz HistoricoBiz
		{
			get
			{
				if (historicoBiz == null)
					historicoBiz = new HistoricoBiz(RadarInstance.EmpresaAtual);
				return historicoBiz;
			}
		}

		internal FilialBiz FilialBiz
		{
			get
			{
				if (filialBiz == null)
					filialBiz = new FilialBiz(RadarInstance.EmpresaAtual);
				
				return filialBiz;
			}
		}

        /// <summary>
        /// Flag que informa se deve ser exibido funcionários demitidos.
        /// </summary>
        internal bool ExibirDemitidos
        {
            get { return exibirDemitidos; }
            // The reload runs before the field is stored, so the new value is passed explicitly.
            // It spans DateTime.MinValue to MaxValue, so any narrower range shown before is
            // replaced. If the reload throws, the flag keeps its old value.
            set
            {
                if (value != exibirDemitidos)
                {
                    MostraAfastamentosData(DateTime.MinValue, DateTime.MaxValue, value);
                    exibirDemitidos = value;
                }
            }
        }

		/// <summary>
		/// Data inicial do período de visualização.
		/// </summary>
		internal WK.MesAno InicioVisualizacao
		{
			get
			{
				// Every read invokes LePeriodoMovimentacaoBloqueio again through reflection and
				// picks one property from the returned object by name. Nothing is cached, so this
				// property and each of its siblings, BloquearAte included, cost a separate call.
				object tempOBJ = LePeriodoMovimentacaoBloqueioMethodInfo.Invoke(
					CategoriaBiz, new object[] {});
				return (WK.MesAno)ReflectionHelper.GetPropertyValue(tempOBJ, "InicioVisualizacao");
			}
		}

		/// <summary>
		/// Data final do período de visualização.
		/// </summary>
		internal WK.MesAno TerminoVisualizacao
		{
			get
			{
				object tempOBJ = LePeriodoMovimentacaoBloqueioMethodInfo.Invoke(
					CategoriaBiz, new object[] {});
				return (WK.MesAno)ReflectionHelper.GetPropertyValue(tempOBJ, "TerminoVisualizacao");
			}
		}

        /// <summary>
        /// Data inicial do período de movimentação.
        /// </summary>
        internal WK.MesAno InicioMovimentacao
        {
            get
            {
                object tempOBJ = LePeriodoMovimentacaoBloqueioMethodInfo.Invoke(CategoriaBiz, new object[] { });
                return (WK.MesAno)ReflectionHelper.GetPropertyValue(tempOBJ, "InicioMovimentacao");
            }
        }

        /// <summary>
        /// Data final do período de movimentação.
        /// </summary>
        internal WK.MesAno TerminoMovimentacao
        {
            get
            {
                object tempOBJ = LePeriodoMovimentacaoBloqueioMethodInfo.Invoke(CategoriaBiz, new object[] { });
                return (WK.MesAno)ReflectionHelper.GetPropertyValue(tempOBJ, "TerminoMovimentacao");
            }
        }

        /// <summary>
        /// MesAno de bloqueio de lançamentos para todos os funcionários.
        /// </summary>
        internal WK.MesAno BloquearAte
        {
            get
            {
                object tempOBJ = LePeriodoMovimentacaoBloqueioMethodInfo.Invoke(CategoriaBiz, new object[] { });
                return (WK.MesAno)ReflectionHelper.GetPropertyValue(tempOBJ, "BloquearAte");
            }
        }

		internal Assembly AssemblyFolhaObjetos
		{
			get
			{
				// Loaded on first use and kept in the field for later calls.
				if (assemblyFolhaObjetos == null)
					assemblyFolhaObjetos = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Objetos", "FP");
				return assemblyFolhaObjetos;
			}
		}

		internal Assembly AssemblyFolhaBiz
		{
			get
			{
				if (assemblyFolhaBiz == null)
					assemblyFolhaBiz = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP");
				return assemblyFolhaBiz;
			}
		}

		internal BaseBiz CategoriaBiz
		{
			get
			{
				if (categoriaBiz == null)
				{
					// Passing true to GetType raises an exception if the type is missing instead
					// of returning null. The instance gets the current company, and 'as BaseBiz'
					// yields null if the created object does not derive from BaseBiz.
					Type tipoBizCategoria = 
						AssemblyFolhaBiz.GetType("WK.Radar.Folha.Biz.CategoriaBiz", true);
					categoriaBiz = 
						Activator.CreateInstance(tipoBizCategoria, new object[] { RadarInstance.EmpresaAtual }) as BaseBiz;
				}
				return categoriaBiz;
			}
		}

		/// <summary>
		/// Resolves the same type name as CategoriaBiz but caches it separately. Neither this field
		/// nor methodInfo is cleared on company close.
		/// </summary>
		private Type TipoBizCategoria
		{
			get
			{
				if (tipoBizCategoria == null)
					tipoBizCategoria = AssemblyFolhaBiz.GetType("WK.Radar.Folha.Biz.CategoriaBiz", true);
				return tipoBizCategoria;
			}
		}

		private MethodInfo LePeriodoMovimentacaoBloqueioMethodInfo
		{
			get
			{
				if (methodInfo == null)
					methodInfo = TipoBizCategoria.GetMethod("LePeriodoMovimentacaoBloqueio", new Type[] { });
				return methodInfo;
			}
		}

		/// <summary>
		/// Retorna a lista de afastamentos.
		/// </summary>
		public override object DataSource { get { return ArrayList.Synchronized(list); } }

		#region Private Fields
		//--Business Objects---------------------
		private AfastamentoBiz afastamentoBiz;
		private SituacaoBiz situacaoBiz;
		private HistoricoBiz historicoBiz;
		private CentroCustoBiz centroCustoBiz;
		private FuncionarioBiz funcionarioBiz;
		private FilialBiz filialBiz;
        //---------------------------------------
        private bool exibirDemitidos;
		/// <summary>
		/// Rows shown in the grid. Every access here goes through an ArrayList.Synchronized wrapper
		/// over this same instance.
		/// </summary>
		private ArrayList list = new ArrayList();
		private Assembly assemblyFolhaObjetos;
		private Assembly assemblyFolhaBiz;
		private BaseBiz categoriaBiz;
		private Type tipoBizCategoria;
		private MethodInfo methodInfo;
		// Lista de CAT para ser informada se a situação exigir
		private ArrayList catList = new ArrayList();
		/// <summary>
		/// Holds the last lock month read in Exclui. It is refreshed on each delete attempt before
		/// being compared.
		/// </summary>
		private WK.MesAno bloquearAte = WK.MesAno.MinValue;
		#endregion

		#region Private Methods

		/// <summary>
		/// Empties the grid rows so no absences remain from the previous company. The business
		/// objects are reset separately in OnFechouEmpresa.
		/// </summary>
		private void OnAbriuEmpresa(object sender, WK.Radar.EmpresaEventArgs e) 
		{ 
			ArrayList lista = ArrayList.Synchronized(list);
			lista.Clear();
		}

		private void OnFechouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
			// Nulling these fields makes the next property access recreate each object with the
			// new RadarInstance.EmpresaAtual.
			categoriaBiz = null;
			// Os objetos de negócio foram criados com a empresa que fechou
			afastamentoBiz = null;
			situacaoBiz = null;
			funcionarioBiz = null;
			historicoBiz = null;
			filialBiz = null;
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Exibe os afastamento no intervalo de tempo de acordo com os parametros globais do funcionário.
		/// </summary>
		/// <param name="funcionario">Funcionário que será mostrado os afastamentos de acordo com o 
		/// parametro informado.</param>
		public void MostraAfastamentosFuncionario(FuncionarioSimplificado funcionario)
		{
			// Limits the query to one employee, from InicioVisualizacao.DataInicial to
			// TerminoVisualizacao.DataFinal, using the current exibirDemitidos setting.
			AfastamentoFiltro filtro = new AfastamentoFiltro();
            filtro.AdicionaFuncionario(funcionario.Id);
            filtro.IncluirDemitidos = exibirDemitidos;
			filtro.DataInicial    = this.InicioVisualizacao.DataInicial;
			filtro.DataFinal      = this.TerminoVisualizacao.DataFinal;
			filtro.IncluirRetorno = true;
			filtro.IncluirTermino = true;

			Afastamento[] arrayAfastamentos = AfastamentoBiz.Busca(filtro);
			// Array.Sort relies on Afastamento's own comparison. The list is replaced only after
			// the query succeeds, so a failing Busca leaves the previous rows in place.
			Array.Sort(arrayAfastamentos);

			ArrayList lista = ArrayList.Synchronized(list);
			lista.Clear();
			lista.AddRange(arrayAfastamentos);
		}

        /// <summary>
        /// Public overload that keeps the current demitidos setting.
        /// </summary>
        public void MostraAfastamentosData(DateTime inicial, DateTime final)
        {
            MostraAfastamentosData(inicial, final, exibirDemitidos);
        }

		/// <summary>
		/// Exibe os afastamento no período selecionado.
		/// </summary>
		/// <param name="inicial">Data Inicial.</param>
        /// <param name="final">Data final.</param>
        /// <param name="exibirDemitidos">Flag que irá informar se deseja exibir ou não funcinários demitidos.</param>
        private void MostraAfastamentosData(DateTime inicial, DateTime final, bool exibirDemitidos)
        {
            // The list is cleared before querying, so if Busca or SituacaoBiz.Le throws, the grid
            // is left empty.
            ArrayList lista = ArrayList.Synchronized(list);
            lista.Clear();

            AfastamentoFiltro filtro = new AfastamentoFiltro();
            filtro.DataInicial = inicial;
            filtro.DataFinal = final;
			filtro.TipoPeriodo = AfastamentoFiltro.TipoPeriodoAfastamento.Inicio;
            filtro.IncluirTermino = true;
            filtro.IncluirDemitidos = exibirDemitidos;
            // On top of the filter, the loop below checks company-vacation situations against the
            // range again, by start date.
            filtro.DesconsiderarPeriodo = true;
            filtro.ConsiderarHora = false;

            Afastamento[] arrayAfastamentos = AfastamentoBiz.Busca(filtro);
            Array.Sort(arrayAfastamentos);
           
            foreach (Afastamento afast in arrayAfastamentos)
            {
                // Example: with inicial on 1 March and final on 31 March, an EmpresaEmFerias
                // absence starting on 20 February is skipped. An absence of any other situation
                // starting on the same day is kept. Each row costs one SituacaoBiz.Le call.
                if (SituacaoBiz.Le(afast.IdSituacao).TipoSituacao == TipoSituacao.EmpresaEmFerias && (afast.Inicio < inicial || afast.Inicio > final))
                    continue;
                lista.Add(afast);
            }
        }

		/// <summary>
		/// Adiciona uma CAT na linha correspondente ao afastamento.
		/// </summary>
		/// <param name="cat">CAT referente ao Afastamento.</param>
		/// <param name="index">Linha correspondente ao Afastamento.</param>
		public void AdicionaCAT(CAT cat, int index)
		{
			// Insert shifts every CAT at or after index down by one position. The index must lie
			// between 0 and Count, or ArrayList throws ArgumentOutOfRangeException.
			catList.Insert(index, cat);
		}

		/// <summary>
		/// Retorna se existe alguma CAT associada a linha do Afastamento informado.
		/// </summary>
		/// <param name="index">Índice do afastamento na grid.</param>
		/// <returns>Retorna se existe alguma CAT associada a linha do Afastamento informado.</returns>
		public bool ExisteCAT(int index)
		{
			// Indexes past the end count as having no CAT, so a row with no staged entry returns
			// false.
			if (index < catList.Count)
				if (catList[index] != null)
					return true;
			return false;
		}

        /// <summary>
        /// Verifica se deve ser gerada uma CAT para esse afastamento.
        /// </summary>
        /// <param name="afastamento"></param>
        /// <returns>Retorna se esse afastamento deve gerar CAT.</returns>
		public bool GeraCAT(Afastamento afastamento)
		{
			// An IdSituacao of 0 returns false without reading SituacaoBiz. A non-zero id that
			// cannot be read raises WKBizException instead of returning false.
			if (afastamento.IdSituacao == 0)
				return false;
			else
			{
				Situacao situacao = SituacaoBiz.Le(afastamento.IdSituacao);
				if (situacao == null)
					throw new WKBizException("Não foi possível carregar as informações da situação do afastamento informado.");
				else
					return situacao.GerarCAT;
			}
		}

		#endregion Public Methods

		void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			// Saved results are collected here and then replace e.Registros. Each one pairs the
			// original object with the object Grava left in the ref variable.
			RegistroCollection registroResult = new RegistroCollection();

			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			for (int i = 0; i < editados.Length; i++)
			{
				Afastamento afastamento = (Afastamento)editados[i];
				CAT cat = null;
				// catList is read by the same index as the edited array. A CAT is passed only when
				// one is staged at that position and the situation requires it; otherwise a plain
				// save runs. Example: with two edited rows and only one staged entry, the second
				// row always saves without a CAT.
				if ((i < catList.Count) && this.GeraCAT(afastamento))
					cat = catList[i] as CAT;
				if (cat == null)
					AfastamentoBiz.Grava(ref afastamento);
				else
					AfastamentoBiz.Grava(ref afastamento, ref cat);
				// The log key is the saved object's hash code.
				base.LogInclusao(afastamento.GetHashCode(), RadarLog.TipoProcessoLog.AfastamentoEmpregado,
					"Afastamento "+afastamento.Codigo+" do empregado de ID "+afastamento.IdFuncionario);

				// Assumes iniciais has the same length and order as editados, so that each saved
				// object pairs with its own original.
				registroResult.Add(new Registro(iniciais[i], afastamento));
				
				// Informa que uam situação foi gravada ou alterada
				RadarInstance.GeAutoBaixar(1003);
			}

			// Limpa a coleção atual e seta as informação do novo objeto
			e.Registros.Clear();
			// The collection now holds the saved objects, the shape OnRegistrosGravados reads:
			// Inicial is used for lookup and Editado for the stored row.
			e.Registros.AddRange(registroResult);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			// Deletes and logs each edited object. The grid list is updated separately in
			// OnRegistrosExcluidos.
			object[] editados = e.Registros.GetEditados();
			for (int i = 0; i < editados.Length; i++)
			{
                Afastamento afastamento = (Afastamento)editados[i];
				AfastamentoBiz.Exclui(afastamento);
				base.LogExclusao(afastamento.GetHashCode(), RadarLog.TipoProcessoLog.AfastamentoEmpregado, 
					"Afastamento "+afastamento.Codigo+" do empregado de ID "+afastamento.IdFuncionario);
			}
		}

		public override bool Exclui()
		{
			// Only the first selected record is checked, so at least one row must be selected.
			Afastamento afastamento = this.Selecionados[0].Editado as Afastamento;
            bloquearAte = this.BloquearAte;
            // A start date on or before the lock month's DataFinal is refused with a warning and
            // nothing is deleted. Otherwise the user must confirm before base.Exclui runs.
            if (afastamento.Inicio <= bloquearAte.DataFinal)
            {
                string msgExclusaoNaoPermitida2 = string.Format("Não é permitido excluir afastamentos com data de início igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloquearAte.ToString());
                MessageBox.Show(msgExclusaoNaoPermitida2, "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
			DialogResult dr = MessageBox.Show("Tem certeza que deseja excluir este afastamento?", "Confirmação de exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if(dr.Equals(DialogResult.Yes))
				return base.Exclui();
			return false;
		}

		void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList lista = ArrayList.Synchronized(list);
			foreach (Registro registro in e.Registros)
			{
				Afastamento afastamento = (Afastamento)registro.Inicial;
				// Rows are matched through IndexOf, which uses Afastamento's Equals. Records not
				// found in the list are ignored.
				int index = lista.IndexOf(afastamento);
				if (index != -1)
				{
					lista.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Merges saved records into the grid list, then clears all staged CATs, so each staged CAT
		/// serves a single save.
		/// </summary>
		void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList lista = ArrayList.Synchronized(list);
			foreach (Registro registro in e.Registros)
			{
				Afastamento afastamento = (Afastamento)registro.Inicial;
				// An Inicial with Id 0 is treated as new and its saved object is appended.
				// Otherwise the saved object replaces the old row at the same index, keeping its
				// grid position.
				if (afastamento.Id == 0)
				{
					lista.Add(registro.Editado);
				}
				else
				{
					int index = lista.IndexOf(registro.Inicial);
					if (index != -1)
					{
						lista[index] = registro.Editado;
					}
				}
			}
			// Limpa as CATs inseridas
			if (catList != null)
				catList.Clear();
		}
	}
}
