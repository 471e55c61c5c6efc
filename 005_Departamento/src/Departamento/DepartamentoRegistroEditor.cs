/*
 * Keeps an in-memory list of departments for the record editor. The list is reloaded from the
 * business layer when a company opens, and served through a synchronized wrapper as the data
 * source. Saving happens in two steps. OnGravaRegistros persists each edited department and
 * rebuilds the records as pairs of initial and saved objects. OnRegistrosGravados then uses those
 * pairs to add or replace entries in the list.
 */
using System;
using System.Collections;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Biz;

namespace DFDepto
{
	[RegistroType(typeof(Departamento))]
	public class DepartamentoRegistroEditor : RadarRegistroEditor
	{
		private ArrayList list = new ArrayList();
		private DepartamentoBiz biz = new DepartamentoBiz();

		public DepartamentoRegistroEditor()
		{
			RadarInstance.AbriuEmpresa +=new EmpresaEventHandler(OnAbriuEmpresa);
			GravaRegistros +=new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados +=new RegistroEventHandler(OnRegistrosGravados);
		}

		public DepartamentoBiz Biz
		{
			get
			{
				return biz;
			}
		}

		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			// The wrapper works on the same list, so Clear and AddRange replace the field's
			// contents with the opened company's departments.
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

			// Both arrays are read by the same index i, so edited and initial records are paired
			// by position.
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			for (int i = 0;i < editados.Length;i++)
			{
				Departamento edit = (Departamento) editados[i];

				// Grava takes the department by ref and may hand back another object; that
				// returned object is the one stored in the new record.
				biz.Grava(ref edit);
				novos.Add(new Registro(iniciais[i], edit));
			}
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList lst = ArrayList.Synchronized(list);

			foreach (Registro reg in e.Registros)
			{
				Departamento cmp = (Departamento) reg.Inicial;

				// An initial Id of 0 marks a new department, which is appended. Any other Id is
				// located with IndexOf and replaced; if it is not found, nothing changes.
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
	}
}
