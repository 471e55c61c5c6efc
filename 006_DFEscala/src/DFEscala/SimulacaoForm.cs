/*
 * Dialog that shows the day-by-day simulation of a schedule. The caller sets Escala, Inicio and
 * Fim before showing it, because Load uses them to fill the header label and the grid from
 * DocumentoSimulacaoEscala.Simula. The Relatório button builds a filter from the same three values
 * and generates the report file for the current company. It then opens that file in a read-only
 * text window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace DFEscala
{
	/// <summary>
	/// Simulação de Escala: os dias do período, cada um com o horário e as horas que a escala dá
	/// (a escala da tela, mesmo ainda não gravada); Relatório gera o relatório da simulação e o mostra.
	/// </summary>
	public class SimulacaoForm : Form
	{
		/// <summary>
		/// Must be set before the form loads; Load and the report button both read its fields.
		/// </summary>
		private Escala escala;
		private DateTime inicio;
		private DateTime fim;

		private Label escalaLabel;
		private WKGrid simulacaoGrid;
		private WKGridColumn dataGridColumn;
		private WKGridColumn diaSemanaGridColumn;
		private WKGridColumn codHorarioGridColumn;
		private WKGridColumn descHorarioGridColumn;
		private WKGridColumn horasGridColumn;
		private Button relatorioButton;
		private Button fecharButton;

		public SimulacaoForm()
		{
			InitializeComponent();
		}

		public Escala Escala
		{
			get { return escala; }
			set { escala = value; }
		}

		public DateTime Inicio
		{
			get { return inicio; }
			set { inicio = value; }
		}

		public DateTime Fim
		{
			get { return fim; }
			set { fim = value; }
		}

		private void InitializeComponent()
		{
			this.escalaLabel = new Label();
			this.simulacaoGrid = new WKGrid();
			this.dataGridColumn = Coluna("Data", 75);
			this.diaSemanaGridColumn = Coluna("Dia Semana", 95);
			this.codHorarioGridColumn = Coluna("Código", 45);
			this.descHorarioGridColumn = Coluna("Descrição", 160);
			this.horasGridColumn = Coluna("Horas", 55);
			this.relatorioButton = new Button();
			this.fecharButton = new Button();
			// 
			// escalaLabel
			// 
			this.escalaLabel.Location = new Point(8, 8);
			this.escalaLabel.Name = "escalaLabel";
			this.escalaLabel.Size = new Size(460, 16);
			// 
			// simulacaoGrid
			// 
			this.simulacaoGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.codHorarioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.codHorarioGridColumn.MappingName = "Codigo";
			this.descHorarioGridColumn.MappingName = "Descricao";
			this.diaSemanaGridColumn.MappingName = "DiaSemana";
			this.horasGridColumn.MappingName = "Horas";
			this.horasGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.simulacaoGrid.Columns.AddRange(new WKGridColumn[] {
				this.dataGridColumn, this.diaSemanaGridColumn, this.codHorarioGridColumn, this.descHorarioGridColumn, this.horasGridColumn });
			this.simulacaoGrid.Location = new Point(8, 28);
			this.simulacaoGrid.Name = "simulacaoGrid";
			this.simulacaoGrid.Size = new Size(460, 300);
			this.simulacaoGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.simulacaoGrid_LoadCellStyle);
			// 
			// relatorioButton
			// 
			this.relatorioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.relatorioButton.Location = new Point(312, 336);
			this.relatorioButton.Name = "relatorioButton";
			this.relatorioButton.Size = new Size(75, 23);
			this.relatorioButton.Text = "&Relatório";
			this.relatorioButton.Click += new EventHandler(this.relatorioButton_Click);
			// 
			// fecharButton
			// 
			this.fecharButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.fecharButton.DialogResult = DialogResult.Cancel;
			this.fecharButton.Location = new Point(393, 336);
			this.fecharButton.Name = "fecharButton";
			this.fecharButton.Size = new Size(75, 23);
			this.fecharButton.Text = "&Fechar";
			// 
			// SimulacaoForm
			// 
			this.CancelButton = this.fecharButton;
			this.ClientSize = new Size(476, 367);
			this.Controls.AddRange(new Control[] { this.escalaLabel, this.simulacaoGrid, this.relatorioButton, this.fecharButton });
			this.MinimizeBox = false;
			this.Name = "SimulacaoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = DocumentoSimulacaoEscala.TITULO;
			this.Load += new EventHandler(this.SimulacaoForm_Load);
		}

		private static WKGridColumn Coluna(string texto, int largura)
		{
			WKGridColumn coluna = new WKGridColumn();
			coluna.Text = texto;
			// Default, minimum and maximum widths are the same value, so each column keeps a
			// single width, such as 75 for Data.
			coluna.DefaultWidth = coluna.MinimumWidth = coluna.MaximumWidth = largura;
			return coluna;
		}

		private void SimulacaoForm_Load(object sender, EventArgs e)
		{
			// A zeroed Inicio is shown as the escala's DataInicio, which is the same start date
			// Simula uses in that case.
			this.escalaLabel.Text = String.Format("Escala {0} - {1}, de {2} a {3}", escala.CodEscala, escala.Descricao,
				WK.Conversao.ParaString(WK.DateTimeHelper.EhDataZerada(inicio) ? escala.DataInicio : inicio), WK.Conversao.ParaString(fim));
			this.simulacaoGrid.DataSource = DocumentoSimulacaoEscala.Simula(escala, inicio, fim);
		}

		private void simulacaoGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			ItemSimulacaoEscala item = (ItemSimulacaoEscala)e.DataSource;
			if (e.Column == this.dataGridColumn) e.Style.Text = WK.Conversao.ParaString(item.DataSimulada);
			// A horario code of 0 is shown as an empty cell instead of "0".
			if (e.Column == this.codHorarioGridColumn && item.Codigo == 0) e.Style.Text = "";
		}

		#region Relatório
		private void relatorioButton_Click(object sender, EventArgs e)
		{
			// The filter holds only the escala's Id, so setting documento.Escala makes the report
			// simulate the escala on screen, even one not yet saved. Inicio is passed as is; a
			// zeroed date is resolved to DataInicio inside Simula.
			RelatorioSimulacaoEscalaFiltro filtro = new RelatorioSimulacaoEscalaFiltro();
			filtro.IdEscala = escala.Id;
			filtro.InicioPeriodo = inicio;
			filtro.TerminoPeriodo = fim;

			DocumentoSimulacaoEscala documento = new DocumentoSimulacaoEscala(filtro);
			documento.Escala = escala;
			// GeraRelatorio returns the path of the generated file, which is then read and
			// displayed.
			string arquivo = documento.GeraRelatorio(new AbreEmpresaResult(RadarInstance.EmpresaAtual, Modulo.Escala), DocumentoSimulacaoEscala.TITULO);

			MostraRelatorio(arquivo);
		}

		/// <summary>Mostra o arquivo do relatório, com o nome dele no título.</summary>
		private void MostraRelatorio(string arquivo)
		{
			// The using block disposes the temporary window once ShowDialog returns.
			using (Form relatorio = new Form())
			{
				TextBox texto = new TextBox();
				texto.Multiline = true;
				texto.ReadOnly = true;
				texto.WordWrap = false;
				texto.ScrollBars = ScrollBars.Both;
				texto.Font = new Font(FontFamily.GenericMonospace, 9);
				texto.Dock = DockStyle.Fill;
				// The whole file is read into the box; Select(0, 0) puts the caret at the start so
				// the text does not open selected.
				texto.Text = File.ReadAllText(arquivo);
				texto.Select(0, 0);
				Label arquivoLabel = new Label();
				arquivoLabel.Text = "Arquivo: " + arquivo;
				arquivoLabel.Dock = DockStyle.Top;
				Button fechar = new Button();
				fechar.Text = "Fechar";
				fechar.Dock = DockStyle.Bottom;
				fechar.DialogResult = DialogResult.Cancel;
				// The Fill text box is added first, so WinForms docks the Top label and the Bottom
				// button before it, and the text box fills the space left between them.
				relatorio.Controls.Add(texto);
				relatorio.Controls.Add(arquivoLabel);
				relatorio.Controls.Add(fechar);
				relatorio.CancelButton = fechar;
				relatorio.Text = DocumentoSimulacaoEscala.TITULO + " - " + arquivo;
				relatorio.ClientSize = new Size(960, 420);
				relatorio.StartPosition = FormStartPosition.CenterParent;
				relatorio.ShowInTaskbar = false;
				relatorio.ShowDialog(this);
			}
		}
		#endregion
	}
}
