/*
 * Holds the open company's cost centres in one list that serves as the editor's data source.
 * Opening a company reloads the list. Saves go through a lazily built business object, and the
 * results are appended to or replaced in the list. Removed records are dropped from it.
 */
using System;
using System.Collections;

using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Importacao;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFCentCusto
{
	[RegistroType( typeof(CentroCusto) ) ]
	public class CentroCustoRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Shared store; every access wraps it with ArrayList.Synchronized, so single calls lock on
		/// one common root.
		/// </summary>
		ArrayList		list = new ArrayList(); 
		private object registroAtual = null;		
		private CentroCustoBiz centroCustoBiz = null;

		public object RegistroAtual
		{
			get
			{
				return registroAtual;
			}
			set
			{
				registroAtual = value;
			}
		}

		public CentroCustoBiz CentroCustoBiz
		{
			get 
			{ 
				// Built with the company that is current on first use; OnAbriuEmpresa repoints an
				// existing instance rather than recreating it.
				if (centroCustoBiz == null)
					centroCustoBiz = new CentroCustoBiz(RadarInstance.EmpresaAtual); 
				
				return centroCustoBiz;
			}
		}

		public CentroCustoRegistroEditor() 
		{
			RadarInstance.AbriuEmpresa +=new EmpresaEventHandler(OnAbriuEmpresa);
			GravaRegistros +=new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados +=new RegistroEventHandler(OnRegistrosGravados);
			ExcluiRegistros +=new RegistroEventHandler(OnExcluiRegistros);
			RegistrosExcluidos +=new RegistroEventHandler(OnRegistrosExcluidos);            
		}

		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e) 
		{
			if (centroCustoBiz != null)
				centroCustoBiz.Empresa = e.Empresa;

			ArrayList list = ArrayList.Synchronized(this.list);
			list.Clear();
			list.AddRange(CentroCustoBiz.Busca());
		}

		public override object DataSource 
		{
			get { return  ArrayList.Synchronized(list); }
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e) 
		{
			RegistroCollection newRegistros = new RegistroCollection();			
				
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			for (int i = 0; i < editados.Length ; i++)
			{
				CentroCusto ccontas = (CentroCusto)editados[i];

				CentroCustoBiz.Grava(ref ccontas);				

				// Pairs each saved record with the initial at the same index; Grava may replace
				// the instance through ref.
				newRegistros.Add(new Registro(iniciais[i], ccontas));
			}

			e.Registros.Clear();
			e.Registros.AddRange(newRegistros);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e) 
		{
		}
        
		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e) 
		{
			ArrayList list = ArrayList.Synchronized(this.list);

			foreach (Registro registro in e.Registros) 
			{
				CentroCusto ccontas = (CentroCusto)registro.Inicial;

				// Lookup uses Equals on the initial record; records not found in the list are
				// ignored.
				int index = list.IndexOf(ccontas);
				if (index != -1) 
				{
					list.RemoveAt(index);
				}
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e) 
		{
			ArrayList list = ArrayList.Synchronized(this.list);					
			
			foreach (Registro registro in e.Registros) 
			{
				CentroCusto ccontas = (CentroCusto)registro.Inicial;
				bool inserido;				
				int index;

				// An Id of 0 on the initial means the record was new, so it is appended; otherwise
				// the old entry is found by Equals and replaced, or skipped if absent.
				inserido = (ccontas.Id == 0);

				if (inserido)	{
					list.Add(registro.Editado);
				}
				else 
				{
					index = list.IndexOf(registro.Inicial);
					if (index != -1) {
						list[index] = registro.Editado;
					}
				}
			}
		}

		
	}
}
