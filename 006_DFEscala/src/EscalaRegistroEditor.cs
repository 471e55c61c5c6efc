/*
 * Editor for Escala records that keeps an in-memory list in step with saves and deletions. The
 * list is reloaded from EscalaBiz.Busca each time a company is opened and is exposed through
 * DataSource as a synchronized wrapper. Saving passes through two events. First, OnGravaRegistros
 * persists each edited record and replaces the event's records with (initial, saved) pairs. Then
 * OnRegistrosGravados uses those pairs to add or replace entries in the list.
 */
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows.Forms;
using System.Collections;
using WK.Radar.DataBases;
using WK.Radar.Objetos;
using WK.Radar.Biz;

namespace DFEscala
{
	[RegistroType(typeof(WK.Radar.Objetos.Escala))]
	public class EscalaRegistroEditor : RadarRegistroEditor
	{
		private EscalaBiz escalaBiz;
		public EscalaBiz EscalaBiz
		{
			get 
			{
				return escalaBiz;
			}
		}

		private HorarioBiz horarioBiz;
		public HorarioBiz HorarioBiz
		{
			get
			{
				return horarioBiz;
			}
		}

		/// <summary>
		/// All access goes through ArrayList.Synchronized wrappers over this list, which share its
		/// contents.
		/// </summary>
		private ArrayList list = new ArrayList();

		public EscalaRegistroEditor()
		{
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler(OnAbriuEmpresa);

			escalaBiz = new EscalaBiz();
			horarioBiz = new HorarioBiz();

			base.GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
			base.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);

			base.ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
			base.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
		}

		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			ArrayList lListaSynchronized = ArrayList.Synchronized(list);
			// The list is cleared first so that it holds only the scales of the newly opened
			// company.
			lListaSynchronized.Clear();
			lListaSynchronized.AddRange(EscalaBiz.Busca());
		}

		public override object DataSource
		{
			get 
			{
				return ArrayList.Synchronized(list);
			}
		}

		private void OnGravaRegistros( object sender, RegistroEventArgs e )
		{
			RegistroCollection registrosGravados = new RegistroCollection();
			object[] registrosEditados = e.Registros.GetEditados();
			object[] registrosIniciais = e.Registros.GetIniciais();

			// Edited and initial arrays are paired by index, so they must have the same length and
			// order.
			for (int i = 0; i < registrosEditados.Length; i++)
			{
				Escala Escala = (Escala)registrosEditados[i];

				// Grava takes the record by ref, and the object it leaves there becomes the edited
				// side of the pair.
				escalaBiz.Grava( ref Escala);

				registrosGravados.Add(new Registro(registrosIniciais[i], Escala));
			}

			e.Registros.Clear();
		    e.Registros.AddRange(registrosGravados);
		}

		private void OnExcluiRegistros( object sender, RegistroEventArgs e )
		{
		}

		private void OnRegistrosExcluidos( object sender, RegistroEventArgs e )
		{
			ArrayList lListaSynchronized = ArrayList.Synchronized(this.list);

			foreach (Registro r in e.Registros)
			{
				Escala regra = (Escala)r.Inicial;

				// Records that are not in the list are ignored.
				int indice = lListaSynchronized.IndexOf( regra );

				if (indice != -1)
				{
					lListaSynchronized.RemoveAt(indice);
				}
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList lListaSynchronized = ArrayList.Synchronized(this.list);

			foreach (Registro r in e.Registros)
			{
				Escala regra = (Escala)r.Inicial;

				// An initial Id of 0 marks a record that did not exist before the save, so the
				// saved one is appended. Otherwise the old entry is found with IndexOf, which uses
				// Equals, and replaced in place; if it is not found, the list stays unchanged.
				if ( regra.Id == 0)
				{
					lListaSynchronized.Add(r.Editado);
				}
				else
				{
					int indice = lListaSynchronized.IndexOf(r.Inicial);

					if ( indice != -1 )
					{
						lListaSynchronized[indice] = r.Editado;
					}
				}
			}
		}
	}
}
