/*
 * Shows and edits the positions of an escala's cycle. SetHorariosEscala copies the positions into
 * the private array horarios, which becomes the grid's DataSource. Each row's date is the start
 * date plus that row's index in the array, and code, description and hours come from a table of
 * the company's horários keyed by Id, which Mostra reloads. Only the Horas column is writable, and
 * only on DsrCombinadoExtraFixo rows, where OnCellEndEdit parses the text back into the copy.
 * Delete removes the first selected position, redisplays the grid and raises RemoveuHorario.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Composição de uma escala: uma linha por posição do ciclo, com a data (a partir do início da escala),
	/// o dia da semana, o horário e as horas do dia. A grade trabalha com cópias das posições da escala.
	/// As horas de um DSR combinado extra fixo se digitam na coluna Horas; Delete retira a posição
	/// selecionada (RemoveuHorario). FormValidator confere a composição.
	/// </summary>
	public class HorariosSelecionadosGrid : WKGrid
	{
		/// <summary>
		/// Starting with an empty array lets RowCount, the validators and GetHorariosEscalas work
		/// before any escala is set.
		/// </summary>
		private Escala.HorarioEscala[] horarios = new Escala.HorarioEscala[0];
		private DateTime dataInicio;
		/// <summary>
		/// Maps horário Id to Horario. It is refilled on every Mostra and read by OnLoadCellStyle.
		/// </summary>
		private Hashtable horariosEmpresa = new Hashtable();
		private WKGridColumn dataColumn = Coluna("Data", 70, GridHorizontalAlignment.Left);
		private WKGridColumn diaSemanaColumn = Coluna("Dia Semana", 85, GridHorizontalAlignment.Left);
		private WKGridColumn codigoColumn = Coluna("Código", 50, GridHorizontalAlignment.Right);
		private WKGridColumn descricaoColumn = Coluna("Descrição", 160, GridHorizontalAlignment.Left);
		private WKGridColumn horasColumn = Coluna("Horas", 50, GridHorizontalAlignment.Right);
		private FormValidator formValidator = new FormValidator();

		/// <summary>O usuário retirou uma posição pela grade.</summary>
		public event EventHandler RemoveuHorario;

		public HorariosSelecionadosGrid()
		{
			Columns.AddRange(new WKGridColumn[] { dataColumn, diaSemanaColumn, codigoColumn, descricaoColumn, horasColumn });
			LoadCellStyle += new LoadCellStyleEventHandler(OnLoadCellStyle);
			// The grid must be writable for Horas editing. Mostra makes the other columns
			// read-only, and OnCellBeginEdit blocks every row except DsrCombinadoExtraFixo rows.
			GridControl.ReadOnly = false;
			GridControl.CellBeginEdit += new DataGridViewCellCancelEventHandler(OnCellBeginEdit);
			GridControl.CellEndEdit += new DataGridViewCellEventHandler(OnCellEndEdit);
			GridControl.KeyDown += new KeyEventHandler(OnGridKeyDown);

			CustomValidator horarioValidator = new CustomValidator();
			horarioValidator.ControlToValidate = this;
			horarioValidator.ErrorMessage = "Ao menos um horário deve ser selecionado para a escala!";
			horarioValidator.CustomValidation += delegate(object sender, CustomValidationEventArgs e)
			{
				// A position with IdHorario 0 is an empty slot, shown as "(vazia)". At least one
				// position must reference a real horário.
				e.IsValid = Array.Exists(horarios, delegate(Escala.HorarioEscala h) { return h.IdHorario > 0; });
			};
			CustomValidator horasValidator = new CustomValidator();
			horasValidator.ControlToValidate = this;
			horasValidator.ErrorMessage = "As horas do DSR combinado extra fixo devem ser informadas!";
			horasValidator.CustomValidation += delegate(object sender, CustomValidationEventArgs e)
			{
				// Hora.MinValue counts as hours not entered.
				e.IsValid = !Array.Exists(horarios, delegate(Escala.HorarioEscala h) { return h.TipoHorarioSistema == TipoHorarioSistema.DsrCombinadoExtraFixo && h.Horas == Hora.MinValue; });
			};
			formValidator.Validators.AddRange(new BaseValidator[] { horarioValidator, horasValidator });
		}

		public FormValidator FormValidator
		{
			get { return formValidator; }
		}

		/// <summary>Número de posições (linhas de dados).</summary>
		public int RowCount
		{
			get { return horarios.Length; }
		}

		/// <summary>Mostra cópias das posições da escala, datadas a partir do início dela.</summary>
		public void SetHorariosEscala(Escala escala)
		{
			Escala.HorarioEscala[] posicoes = escala.GetHorariosEscala();
			// Working on copies keeps edits and deletions out of the escala's own position
			// objects.
			horarios = new Escala.HorarioEscala[posicoes.Length];
			for (int i = 0; i < posicoes.Length; i++)
			{
				horarios[i] = new Escala.HorarioEscala();
				horarios[i].IdHorario = posicoes[i].IdHorario;
				horarios[i].TipoHorarioSistema = posicoes[i].TipoHorarioSistema;
				horarios[i].Horas = posicoes[i].Horas;
			}
			Mostra(escala.DataInicio);
		}

		/// <summary>As posições da grade, em ordem.</summary>
		public Escala.HorarioEscala[] GetHorariosEscalas()
		{
			// Clone copies the array but not its elements, so the returned positions are the same
			// objects the grid edits.
			return (Escala.HorarioEscala[])horarios.Clone();
		}

		/// <summary>A posição da linha (a partir de 1).</summary>
		public Escala.HorarioEscala GetHorarioEscala(int linha)
		{
			// Rows are numbered from 1, so linha 1 is horarios[0].
			return horarios[linha - 1];
		}

		/// <summary>Retira a posição; as seguintes passam um dia para trás, a partir do início dado.</summary>
		public void RemoveHorarioEscala(Escala.HorarioEscala horarioEscala, DateTime dataInicio)
		{
			ArrayList lista = new ArrayList(horarios);
			// Removing an element shifts every later position down one index. Since dates come
			// from the index, each of those positions moves one day earlier.
			lista.Remove(horarioEscala);
			horarios = (Escala.HorarioEscala[])lista.ToArray(typeof(Escala.HorarioEscala));
			Mostra(dataInicio);
		}

		private void Mostra(DateTime dataInicio)
		{
			this.dataInicio = dataInicio;
			horariosEmpresa.Clear();
			// The company's horários are queried only when some position references one. All-empty
			// positions skip the read, and their cells show blanks.
			if (Array.Exists(horarios, delegate(Escala.HorarioEscala h) { return h.IdHorario > 0; }))
				foreach (Horario horario in new HorarioBiz().Busca(null))
					horariosEmpresa[horario.Id] = horario;
			// Reassigning DataSource binds the grid to the array now held in horarios, which
			// RemoveHorarioEscala replaces.
			DataSource = horarios;
			foreach (WKGridColumn coluna in Columns)
				coluna.Coluna.ReadOnly = coluna != horasColumn;
		}

		private void OnLoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			Escala.HorarioEscala horarioEscala = (Escala.HorarioEscala)e.DataSource;
			// With dataInicio on 10 Jan, the row at index 2 shows 12 Jan. A zeroed start gives
			// every row DateTime.MinValue, and the weekday column shows blank.
			DateTime data = DateTimeHelper.EhDataZerada(dataInicio) ? DateTime.MinValue : dataInicio.AddDays(Array.IndexOf(horarios, horarioEscala));
			Horario horario = (Horario)horariosEmpresa[horarioEscala.IdHorario];
			if (e.Column == dataColumn)
				e.Style.Text = Conversao.ParaString(data);
			else if (e.Column == diaSemanaColumn)
				e.Style.Text = DateTimeHelper.EhDataZerada(data) ? "" : DateTimeHelper.GetDiaSemana(data);
			else if (e.Column == codigoColumn)
				e.Style.Text = horario == null ? "" : horario.Codigo.ToString();
			else if (e.Column == descricaoColumn)
				e.Style.Text = horario == null ? "(vazia)" : horario.Descricao;
			else if (e.Column == horasColumn)
				e.Style.Text = horarioEscala.EhDSR() ? horarioEscala.Horas.ToString() : (horario == null ? "" : horario.GetHoras().ToString());
		}

		private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Row indexes here start at 0 and address horarios directly. Editing is cancelled
			// before it starts on every row that is not a DsrCombinadoExtraFixo.
			e.Cancel = horarios[e.RowIndex].TipoHorarioSistema != TipoHorarioSistema.DsrCombinadoExtraFixo;
		}

		/// <summary>Horas digitadas ("hh:mm" ou só as horas); texto inválido mantém as horas anteriores.</summary>
		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Escala.HorarioEscala horarioEscala = horarios[e.RowIndex];
			// "08:30" gives 8 h 30 min, and "8" gives 8 h 0 min. "8:30:00" or "abc" fail the
			// checks, so the previous Horas remain.
			string[] partes = Convert.ToString(GridControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Trim().Split(':');
			int horas, minutos = 0;
			if (int.TryParse(partes[0], out horas) && (partes.Length == 1 || (partes.Length == 2 && int.TryParse(partes[1], out minutos))))
				horarioEscala.Horas = new Hora(horas, minutos);
			// Writing the cell back shows the normalized value, or restores the previous one when
			// the text was rejected.
			GridControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = horarioEscala.Horas.ToString();
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			int[] linhas = GetSelectedRows();
			// While a cell is being edited, Delete belongs to the editor. With no selection
			// nothing happens, and only the first selected row is removed.
			if (e.KeyCode != Keys.Delete || GridControl.IsCurrentCellInEditMode || linhas.Length == 0)
				return;
			// Passing the stored start date keeps the remaining dates anchored to the escala's
			// start.
			RemoveHorarioEscala(GetHorarioEscala(linhas[0]), dataInicio);
			e.Handled = true;
			if (RemoveuHorario != null)
				RemoveuHorario(this, EventArgs.Empty);
		}

		private static WKGridColumn Coluna(string texto, int largura, GridHorizontalAlignment alinhamento)
		{
			WKGridColumn coluna = new WKGridColumn();
			coluna.Text = texto;
			coluna.DefaultWidth = largura;
			coluna.HorizontalAlignment = alinhamento;
			return coluna;
		}
	}
}
