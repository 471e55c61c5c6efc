/*
 * Keeps an in-memory list of Situacao records in step with storage for a Radar editor. Opening a
 * company reloads the list from biz.Busca. Saving runs each edited record through biz.Grava and
 * replaces the event's records with pairs of initial and saved values, which then update the list.
 * Deleted records are removed by their initial value, and list access goes through a synchronized
 * wrapper.
 */
using System;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Biz;
using System.Collections;

namespace DFSituac
{
	[RegistroType(typeof(Situacao))]
	public class SituacaoRegistroEditor : RadarRegistroEditor
	{
		private ArrayList list = new ArrayList();
		private SituacaoBiz biz = new SituacaoBiz();

		public SituacaoRegistroEditor()
		{
			RadarInstance.AbriuEmpresa +=new EmpresaEventHandler(OnAbriuEmpresa);
			GravaRegistros +=new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados +=new RegistroEventHandler(OnRegistrosGravados);
			ExcluiRegistros +=new RegistroEventHandler(OnExcluiRegistros);
			RegistrosExcluidos +=new RegistroEventHandler(OnRegistrosExcluidos);
		}

		public SituacaoBiz Biz
		{
			get
			{
				return biz;
			}

		}

		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			// The wrapper shares the underlying list, so Clear and AddRange replace the contents
			// that DataSource exposes.
			ArrayList lst = ArrayList.Synchronized(list);

			lst.Clear();
			lst.AddRange(biz.Busca());
		}

		public override object DataSource
		{
			get
			{
				return ArrayList.Synchronized(list);
			}
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection novos = new RegistroCollection();

			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();
			
			for (int i = 0;i < editados.Length;i++)
			{
				Situacao edit = (Situacao) editados[i];

				// Grava takes the record by ref, so the saved instance, perhaps with a new Id, is
				// the one paired below.
				biz.Grava(ref edit);
				// Pairs by position, so editados and iniciais must have the same length and order.
				novos.Add(new Registro(iniciais[i], edit));
			}
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}
			
		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList lst = ArrayList.Synchronized(list);

			foreach (Registro reg in e.Registros)
			{
				Situacao cmp = (Situacao) reg.Inicial;
				// IndexOf matches with Equals; records not found are skipped.
				int index = lst.IndexOf(cmp);

				if (index != -1)
				{
					lst.RemoveAt(index);
				}
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList lst = ArrayList.Synchronized(list);
			
			foreach (Registro reg in e.Registros)
			{
				Situacao cmp = (Situacao) reg.Inicial;

				// An initial Id of 0 marks a new record, which is appended rather than replaced.
				if (cmp.Id == 0)
				{
					lst.Add(reg.Editado);
				}
				else
				{
					int index = lst.IndexOf(reg.Inicial);
				
					if (index != -1)
					{
						lst[index] = reg.Editado;
					}
				}
			}
		}
    
    public static event EventHandler NewInclusion;
    
    public override void OnInclusao()
    {
      base.OnInclusao ();
      // Copying to a local keeps the handler from turning null between the check and the call; the
      // event is static, so it is shared by all editors.
      EventHandler handler = NewInclusion;
      if (handler != null)
        handler (this, new EventArgs ());
    }
	}
}
