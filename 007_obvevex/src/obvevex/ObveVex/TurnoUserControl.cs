/*
 * Edits the shifts of one horario. OnMostraRegistros copies the record's shifts into a working
 * list, which is shown in the list view. The include, alter and delete buttons change that list
 * using the time and type fields. After each change, Alterou writes the list back to
 * horarioEmEdicao, redraws the rows and raises AlterouTurnos. OnRecuperaRegistros then copies the
 * list into every edited record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WK;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Objetos;

namespace ObveVex
{
	/// <summary>
	/// Turnos do horário em edição: a lista (início, fim, tipo e horas de cada turno) e os campos para
	/// incluir, alterar e excluir turnos. Cada mudança vale para HorarioEmEdicao e dispara AlterouTurnos;
	/// OnRecuperaRegistros põe os turnos nos horários editados.
	/// </summary>
	internal class TurnoUserControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView turnosListView;
		private System.Windows.Forms.ColumnHeader inicioColumnHeader;
		private System.Windows.Forms.ColumnHeader fimColumnHeader;
		private System.Windows.Forms.ColumnHeader tipoColumnHeader;
		private System.Windows.Forms.ColumnHeader horasColumnHeader;
		private System.Windows.Forms.Label inicioLabel;
		private System.Windows.Forms.Label fimLabel;
		private System.Windows.Forms.Label tipoLabel;
		private WK.Windows.Forms.HoraTextBox inicioHoraTextBox;
		private WK.Windows.Forms.HoraTextBox fimHoraTextBox;
		private WK.Windows.Forms.EnumComboBox tipoTurnoComboBox;
		private System.Windows.Forms.Button incluirButton;
		private System.Windows.Forms.Button alterarButton;
		private System.Windows.Forms.Button excluirButton;

		/// <summary>
		/// Starts as an empty Horario so edits made before any record is shown still have a target;
		/// OnMostraRegistros replaces it.
		/// </summary>
		private Horario horarioEmEdicao = new Horario();
		/// <summary>
		/// Working copy of the shifts. Row i in the list view is turnos[i], because MostraTurnos
		/// rebuilds the rows in list order.
		/// </summary>
		private List<TurnoHorario> turnos = new List<TurnoHorario>();

		/// <summary>Um turno foi incluído, alterado ou excluído.</summary>
		public event EventHandler AlterouTurnos;

		public TurnoUserControl()
		{
			InitializeComponent();
			this.LimpaCampos();
		}

		/// <summary>Horário em edição, com os turnos como estão na lista.</summary>
		public Horario HorarioEmEdicao
		{
			get { return horarioEmEdicao; }
		}

		#region Designer
		private void InitializeComponent()
		{
			this.turnosListView = new System.Windows.Forms.ListView();
			this.inicioColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.fimColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.tipoColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.horasColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.inicioLabel = new System.Windows.Forms.Label();
			this.fimLabel = new System.Windows.Forms.Label();
			this.tipoLabel = new System.Windows.Forms.Label();
			this.inicioHoraTextBox = new WK.Windows.Forms.HoraTextBox();
			this.fimHoraTextBox = new WK.Windows.Forms.HoraTextBox();
			this.tipoTurnoComboBox = new WK.Windows.Forms.EnumComboBox(typeof(TipoTurnoHorario));
			this.incluirButton = new System.Windows.Forms.Button();
			this.alterarButton = new System.Windows.Forms.Button();
			this.excluirButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// turnosListView
			// 
			this.turnosListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.turnosListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.inicioColumnHeader,
				this.fimColumnHeader,
				this.tipoColumnHeader,
				this.horasColumnHeader});
			this.turnosListView.FullRowSelect = true;
			this.turnosListView.HideSelection = false;
			this.turnosListView.Location = new System.Drawing.Point(0, 0);
			this.turnosListView.MultiSelect = false;
			this.turnosListView.Name = "turnosListView";
			this.turnosListView.Size = new System.Drawing.Size(272, 188);
			this.turnosListView.TabIndex = 0;
			this.turnosListView.View = System.Windows.Forms.View.Details;
			this.turnosListView.SelectedIndexChanged += new System.EventHandler(this.turnosListView_SelectedIndexChanged);
			this.inicioColumnHeader.Text = "Início";
			this.inicioColumnHeader.Width = 60;
			this.fimColumnHeader.Text = "Fim";
			this.fimColumnHeader.Width = 60;
			this.tipoColumnHeader.Text = "Tipo";
			this.tipoColumnHeader.Width = 80;
			this.horasColumnHeader.Text = "Horas";
			this.horasColumnHeader.Width = 60;
			// 
			// inicioLabel, fimLabel, tipoLabel
			// 
			this.inicioLabel.Location = new System.Drawing.Point(284, 8);
			this.inicioLabel.Size = new System.Drawing.Size(44, 16);
			this.inicioLabel.Text = "Início:";
			this.fimLabel.Location = new System.Drawing.Point(284, 36);
			this.fimLabel.Size = new System.Drawing.Size(44, 16);
			this.fimLabel.Text = "Fim:";
			this.tipoLabel.Location = new System.Drawing.Point(284, 64);
			this.tipoLabel.Size = new System.Drawing.Size(44, 16);
			this.tipoLabel.Text = "Tipo:";
			// 
			// inicioHoraTextBox
			// 
			this.inicioHoraTextBox.Location = new System.Drawing.Point(332, 5);
			this.inicioHoraTextBox.Mask = "00:00";
			this.inicioHoraTextBox.Name = "inicioHoraTextBox";
			this.inicioHoraTextBox.PromptChar = '0';
			this.inicioHoraTextBox.Size = new System.Drawing.Size(42, 20);
			this.inicioHoraTextBox.TabIndex = 1;
			this.inicioHoraTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// fimHoraTextBox
			// 
			this.fimHoraTextBox.Location = new System.Drawing.Point(332, 33);
			this.fimHoraTextBox.Mask = "00:00";
			this.fimHoraTextBox.Name = "fimHoraTextBox";
			this.fimHoraTextBox.PromptChar = '0';
			this.fimHoraTextBox.Size = new System.Drawing.Size(42, 20);
			this.fimHoraTextBox.TabIndex = 2;
			this.fimHoraTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tipoTurnoComboBox
			// 
			this.tipoTurnoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoTurnoComboBox.Location = new System.Drawing.Point(332, 61);
			this.tipoTurnoComboBox.Name = "tipoTurnoComboBox";
			this.tipoTurnoComboBox.Size = new System.Drawing.Size(140, 21);
			this.tipoTurnoComboBox.TabIndex = 3;
			// 
			// incluirButton, alterarButton, excluirButton
			// 
			this.incluirButton.Location = new System.Drawing.Point(284, 96);
			this.incluirButton.Name = "incluirButton";
			this.incluirButton.Size = new System.Drawing.Size(60, 23);
			this.incluirButton.TabIndex = 4;
			this.incluirButton.Text = "Incluir";
			this.incluirButton.Click += new System.EventHandler(this.incluirButton_Click);
			this.alterarButton.Location = new System.Drawing.Point(348, 96);
			this.alterarButton.Name = "alterarButton";
			this.alterarButton.Size = new System.Drawing.Size(60, 23);
			this.alterarButton.TabIndex = 5;
			this.alterarButton.Text = "Alterar";
			this.alterarButton.Click += new System.EventHandler(this.alterarButton_Click);
			this.excluirButton.Location = new System.Drawing.Point(412, 96);
			this.excluirButton.Name = "excluirButton";
			this.excluirButton.Size = new System.Drawing.Size(60, 23);
			this.excluirButton.TabIndex = 6;
			this.excluirButton.Text = "Excluir";
			this.excluirButton.Click += new System.EventHandler(this.excluirButton_Click);
			// 
			// TurnoUserControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.turnosListView,
				this.inicioLabel, this.inicioHoraTextBox,
				this.fimLabel, this.fimHoraTextBox,
				this.tipoLabel, this.tipoTurnoComboBox,
				this.incluirButton, this.alterarButton, this.excluirButton});
			this.Name = "TurnoUserControl";
			this.Size = new System.Drawing.Size(544, 213);
			this.ResumeLayout(false);
		}
		#endregion

		#region Editor de registros

		/// <summary>Mostra os turnos do horário editado.</summary>
		public void OnMostraRegistros(RegistroEventArgs e)
		{
			// Only the first record is shown. Its shifts are copied into a new list, so adding or
			// removing entries does not change the array GetTurnosHorario returned.
			this.horarioEmEdicao = (Horario)e.Registros[0].Editado;
			this.turnos = new List<TurnoHorario>(this.horarioEmEdicao.GetTurnosHorario());
			this.MostraTurnos();
			this.LimpaCampos();
		}

		/// <summary>Põe os turnos da lista nos horários editados.</summary>
		public void OnRecuperaRegistros(RegistroEventArgs e)
		{
			// Every edited record receives the same shifts, each through its own ToArray copy.
			foreach (Registro registro in e.Registros)
				((Horario)registro.Editado).SetTurnosHorario(this.turnos.ToArray());
		}

		#endregion

		public void SetFoucusTipoTurno()
		{
			this.tipoTurnoComboBox.Select();
		}

		private void MostraTurnos()
		{
			// Clearing the rows also clears the selection, so AtualizaBotoes disables Alterar and
			// Excluir after every redraw.
			this.turnosListView.Items.Clear();
			foreach (TurnoHorario turno in this.turnos)
			{
				ListViewItem item = new ListViewItem(turno.HoraInicio.HorasMinutos);
				item.SubItems.Add(turno.HoraFim.HorasMinutos);
				item.SubItems.Add(EnumHelper.GetDescricao(turno.TipoTurnoHorario));
				item.SubItems.Add(turno.GetHoras().HorasMinutos);
				this.turnosListView.Items.Add(item);
			}
			this.AtualizaBotoes();
		}

		private void LimpaCampos()
		{
			// Also called from the constructor, so the fields start at Hora.MinValue with the type
			// set to Diurno.
			this.inicioHoraTextBox.HoraValue = Hora.MinValue;
			this.fimHoraTextBox.HoraValue = Hora.MinValue;
			this.tipoTurnoComboBox.SelectedEnumValue = TipoTurnoHorario.Diurno;
		}

		private int Selecionado
		{
			// MultiSelect is false, so there is at most one index; -1 means no row is selected.
			get { return this.turnosListView.SelectedIndices.Count == 0 ? -1 : this.turnosListView.SelectedIndices[0]; }
		}

		private void AtualizaBotoes()
		{
			this.alterarButton.Enabled = this.excluirButton.Enabled = this.Selecionado != -1;
		}

		/// <summary>Turno dos campos; null (com aviso) se uma hora passa de 23:59.</summary>
		private TurnoHorario TurnoDosCampos()
		{
			// 24:00 is the first rejected value. For example, 23:59 passes, while 24:00 or 25:30
			// shows the notice and returns null.
			Hora dia = new Hora(24, 0);
			if (this.inicioHoraTextBox.HoraValue >= dia || this.fimHoraTextBox.HoraValue >= dia)
			{
				MessageBox.Show(this.FindForm(), "As horas do turno vão de 00:00 a 23:59", WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.inicioHoraTextBox.Focus();
				return null;
			}
			TurnoHorario turno = new TurnoHorario();
			turno.HoraInicio = this.inicioHoraTextBox.HoraValue;
			turno.HoraFim = this.fimHoraTextBox.HoraValue;
			turno.TipoTurnoHorario = (TipoTurnoHorario)this.tipoTurnoComboBox.SelectedEnumValue;
			return turno;
		}

		private void Alterou()
		{
			// The list is written back before the event is raised, so handlers that read
			// HorarioEmEdicao see the new shifts.
			this.horarioEmEdicao.SetTurnosHorario(this.turnos.ToArray());
			this.MostraTurnos();
			if (this.AlterouTurnos != null)
				this.AlterouTurnos(this, EventArgs.Empty);
		}

		private void turnosListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = this.Selecionado;
			// Selecting a row loads its shift into the fields, so Alterar starts from the current
			// values. Deselecting leaves the fields unchanged.
			if (i != -1)
			{
				this.inicioHoraTextBox.HoraValue = this.turnos[i].HoraInicio;
				this.fimHoraTextBox.HoraValue = this.turnos[i].HoraFim;
				this.tipoTurnoComboBox.SelectedEnumValue = this.turnos[i].TipoTurnoHorario;
			}
			this.AtualizaBotoes();
		}

		private void incluirButton_Click(object sender, EventArgs e)
		{
			TurnoHorario turno = this.TurnoDosCampos();
			if (turno == null)
				return;
			// The new shift is appended last. The fields are then cleared and focus returns to the
			// start time, ready for the next entry.
			this.turnos.Add(turno);
			this.Alterou();
			this.LimpaCampos();
			this.inicioHoraTextBox.Focus();
		}

		private void alterarButton_Click(object sender, EventArgs e)
		{
			int i = this.Selecionado;
			TurnoHorario turno = this.TurnoDosCampos();
			if (i == -1 || turno == null)
				return;
			// The shift keeps its position. Because the rows are rebuilt, the row ends up
			// deselected and Alterar is disabled until a row is chosen again.
			this.turnos[i] = turno;
			this.Alterou();
		}

		private void excluirButton_Click(object sender, EventArgs e)
		{
			int i = this.Selecionado;
			if (i == -1)
				return;
			// Later shifts move up one index. The rebuilt rows follow the same order, so row and
			// list indexes still match.
			this.turnos.RemoveAt(i);
			this.Alterou();
			this.LimpaCampos();
		}
	}
}
