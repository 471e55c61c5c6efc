/*
 * Keeps an in-memory list of Horario records for an editor, loaded when a company opens and
 * patched after saves and deletes. Loading skips system schedules. Saves and deletes go through
 * HorarioBiz for each edited record, and the after-events then match each record's initial object
 * against the list.
 */
using System;
using System.Collections;

using WK.Radar;
using WK.Radar.Windows;
using WK.Windows.Forms;

using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace ObveVex {
	[WK.Windows.Forms.RegistroTypeAttribute( typeof( Horario ) )]
	internal sealed class HorarioRegistroEditor : RadarRegistroEditor {
		internal HorarioBiz HorarioBiz {
			get {
				// Created lazily on first access and reused afterwards.
				if ( horarioBiz == null ) { horarioBiz = new HorarioBiz(); }
				return horarioBiz;
			}
		}
		private HorarioBiz horarioBiz;

		private ArrayList list = new ArrayList();

		public HorarioRegistroEditor() {
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler( OnAbriuEmpresa );
			GravaRegistros += new RegistroEventHandler( OnGravaRegistros );
			RegistrosGravados += new RegistroEventHandler( OnRegistrosGravados );
			ExcluiRegistros += new RegistroEventHandler( OnExcluiRegistros );
			RegistrosExcluidos += new RegistroEventHandler( OnRegistrosExcluidos );
		}

		private void OnAbriuEmpresa( object sender, EmpresaEventArgs e ) {
			// The synchronized wrapper shares the same underlying list, so clearing and refilling
			// replaces any entries from a previously opened company.
			ArrayList synchronized = ArrayList.Synchronized( list );
			synchronized.Clear();
			HorarioFiltro filtro = new HorarioFiltro();
			filtro.TrazerHorarioSistema = false;
			synchronized.AddRange( (ICollection)HorarioBiz.Busca( filtro ) );
		}

		public override object DataSource {
			get { return ArrayList.Synchronized( list ); }
		}

		private void OnGravaRegistros( object sender, RegistroEventArgs e ) {
			RegistroCollection newRegs = new RegistroCollection();
			object[] editados = e.Registros.GetEditados();
			// Pairs by index, so iniciais must hold at least as many entries as editados.
			object[] iniciais = e.Registros.GetIniciais();
			for ( int i = 0; i < editados.Length; i++ ) {
				Horario horario = (Horario)editados[i];
				// Grava takes the object by ref and may replace it; the new Registro pairs the
				// original initial with that result.
				HorarioBiz.Grava( ref horario );
				newRegs.Add( new Registro( iniciais[i], horario ) );
			}
			// Swaps in the rebuilt records so later handlers see the saved objects.
			e.Registros.Clear();
			e.Registros.AddRange( newRegs );
		}

		private void OnExcluiRegistros( object sender, RegistroEventArgs e ) {
			object[] editados = e.Registros.GetEditados();
			for ( int i = 0; i < editados.Length; i++ ) {
				HorarioBiz.Exclui( (Horario)editados[i] );
			}
		}

		private void OnRegistrosExcluidos( object sender, RegistroEventArgs e ) {
			ArrayList synchronized = ArrayList.Synchronized( list );
			foreach ( Registro r in e.Registros ) {
				Horario horario = (Horario)r.Inicial;
				// Records not found in the list are skipped.
				int i = synchronized.IndexOf( horario );
				if ( i != -1 ) {
					synchronized.RemoveAt( i );
				}
			}
		}

		private void OnRegistrosGravados( object sender, RegistroEventArgs e ) {
			ArrayList synchronized = ArrayList.Synchronized( list );
			foreach ( Registro r in e.Registros ) {
				Horario horario = (Horario)r.Inicial;
				// An Id of 0 means the initial object had not been stored, so the edited one is
				// appended; otherwise it replaces the matching entry, if there is one.
				if ( horario.Id == 0 ) { // novo
					synchronized.Add( r.Editado );
				} else {
					int index = synchronized.IndexOf( r.Inicial );
					if ( index != -1 ) {
						synchronized[index] = r.Editado;
					}
				}
			}
		}
	}
}
