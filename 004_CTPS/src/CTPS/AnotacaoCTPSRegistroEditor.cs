/*
 * Keeps an in-memory list of employees for the editor's grid, refilled when departments are
 * selected and emptied when another company is opened. Business objects are built on first use
 * with the company open at that moment and are repointed when a company opens. After records are
 * deleted, their initial values are taken out of the same list.
 */
namespace DFCTPS
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using WK.Windows;
	using WK.Windows.Forms;
	using WK.XBase;
	using WK.XBase.Windows;
	using WK.Radar;
	using WK.Radar.Biz;
	using WK.Radar.Objetos;
	using WK.Radar.Windows;

	[RegistroType( typeof( AnotacaoCTPS ) )]
	public class AnotacaoCTPSRegistroEditor : RadarRegistroEditor
	{
		private AnotacaoCTPSBiz anotacaoCTPSBiz = null;
		/// <summary>
		/// Created on first access with the current company; OnAbriuEmpresa later switches its
		/// company instead of recreating it.
		/// </summary>
		internal AnotacaoCTPSBiz AnotacaoCTPSBiz
		{
			get
			{
				if( anotacaoCTPSBiz == null )
					anotacaoCTPSBiz = new AnotacaoCTPSBiz( RadarInstance.EmpresaAtual );
				return anotacaoCTPSBiz;
			}
		}
		
		private FuncionarioBiz funcionarioBiz = null;
		internal FuncionarioBiz FuncionarioBiz
		{
			get
			{
				if( funcionarioBiz == null )
					funcionarioBiz = new FuncionarioBiz( RadarInstance.EmpresaAtual );
				return funcionarioBiz;
			}
		}

		private WK.Radar.Biz.CargoBiz cargoBiz = null;
		internal WK.Radar.Biz.CargoBiz CargoBiz
		{
			get
			{
				if( cargoBiz == null )
					cargoBiz = new WK.Radar.Biz.CargoBiz( RadarInstance.EmpresaAtual );
				return cargoBiz;
			}
		}

		private SituacaoBiz situacaoBiz = null;
		internal SituacaoBiz SituacaoBiz
		{
			get
			{
				if( situacaoBiz == null )
					situacaoBiz = new SituacaoBiz( RadarInstance.EmpresaAtual );
				return situacaoBiz;
			}
		}

		private HistoricoBiz historicoBiz = null;
		internal HistoricoBiz HistoricoBiz
		{
			get
			{
				if( historicoBiz == null )
					historicoBiz = new HistoricoBiz( RadarInstance.EmpresaAtual );
				return historicoBiz;
			}
		}

		private ArrayList list = new ArrayList();

		public AnotacaoCTPSRegistroEditor()
		{
			// The company-open subscription keeps the cached business objects and the list in step
			// with the active company.
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler( OnAbriuEmpresa );
			RegistroType = typeof( AnotacaoCTPSReajusteSalarial );
			GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
			ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
			RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
		}

		public void SelecionouDepartamento( Departamento [] departamentos )
		{
			// The synchronized wrapper shares storage with list, so clearing and filling it
			// changes what DataSource exposes.
			ArrayList aux = ArrayList.Synchronized( list );
			aux.Clear();
			FuncionarioFiltro regra = new FuncionarioFiltro();
			// A null or empty array adds no department to the filter.
			if( departamentos != null && departamentos.Length > 0 )
			{
				for( ushort i = 0; i < departamentos.Length; i++ )
					regra.AdicionaDepartamento( departamentos[i].Id );
			}
			// Dismissed employees are included in the search.
			regra.IncluirDemitidos = true;
			aux.AddRange( FuncionarioBiz.BuscaSimplificado( regra ) );
		}

		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			// Only objects already created need updating; ones created later read the new company
			// themselves.
			if( anotacaoCTPSBiz != null ) anotacaoCTPSBiz.Empresa = e.Empresa;
			if( funcionarioBiz != null ) funcionarioBiz.Empresa = e.Empresa;
			if( cargoBiz != null ) cargoBiz.Empresa = e.Empresa;
			if( situacaoBiz != null ) situacaoBiz.Empresa = e.Empresa;
			if( historicoBiz != null ) historicoBiz.Empresa = e.Empresa;
			ArrayList aux = ArrayList.Synchronized( list);
			// Employees of the previous company are dropped until departments are selected again.
			aux.Clear();
		}

		public override object DataSource 
		{
			get{ return ArrayList.Synchronized( list ); }
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList aux = ArrayList.Synchronized( list );
			foreach (Registro reg in e.Registros)
			{
				// Matching uses the record's initial value through IndexOf, so only the first
				// equal entry is removed and absent ones are skipped.
				AnotacaoCTPS ctps = (AnotacaoCTPS)reg.Inicial;
				int i = aux.IndexOf( ctps );
				if( i != -1 )
				{
					aux.RemoveAt( i );
				}
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
		}
	}
}
