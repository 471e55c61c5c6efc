/*
 * Lets the user choose a file and a field layout, edit it and run the import or export that the
 * derived class provides, then shows the report. OnLoad loads the function's definition from
 * Funcao and then the layouts saved for the open company, so Funcao must be set before the form is
 * shown. The combo always starts with the default layout at index 0; index i > 0 maps to
 * leiautes[i - 1]. The two list boxes, the delimiter and the combo text together form the layout
 * that GetLeiaute rebuilds for saving and for Executa.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WK.Importacao;
using WK.Radar.Importacao;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Parte comum das janelas de importação e de exportação: o arquivo, o leiaute (o padrão da
	/// função ou um gravado na empresa, editável: campos na ordem e delimitador), o botão que executa
	/// e o relatório do resultado.
	/// </summary>
	public abstract class RadarLeiauteForm : Form
	{
		/// <summary>
		/// Reserved as item 0 of the combo, so a saved layout can never use this name.
		/// </summary>
		private const string LeiautePadrao = "(Padrão)";

		private string funcao;
		private Modulo modulo;
		private Control controle;
		/// <summary>
		/// Stays null when FuncaoImportacao.Carrega throws; OnLoad then disables execute and save
		/// and does not fill the combo.
		/// </summary>
		private FuncaoImportacao definicao;
		private List<Leiaute> leiautes;	// os gravados na empresa, na ordem da lista (depois do padrão)

		private Label arquivoLabel;
		private TextBox arquivoTextBox;
		private Button procurarButton;
		private Label leiauteLabel;
		private ComboBox leiauteComboBox;
		private Button salvarLeiauteButton;
		private Label delimitadorLabel;
		private EnumComboBox delimitadorComboBox;
		private Label disponiveisLabel;
		private ListBox disponiveisListBox;
		private Label selecionadosLabel;
		private ListBox selecionadosListBox;
		private Button incluirButton;
		private Button retirarButton;
		private Button acimaButton;
		private Button abaixoButton;
		private TextBox resultadoTextBox;
		private Button executarButton;
		private Button fecharButton;

		protected RadarLeiauteForm()
		{
			InitializeComponent();
		}

		#region Propriedades

		/// <summary>Chave da função no catálogo de importação/exportação (ex. "SituacaoImp").</summary>
		public string Funcao
		{
			get { return funcao; }
			set { funcao = value; }
		}

		/// <summary>Módulo do programa: a janela de arquivo abre na pasta dele na empresa.</summary>
		public Modulo Modulo
		{
			get { return modulo; }
			set { modulo = value; }
		}

		/// <summary>Janela que chamou (dá o ícone).</summary>
		public Control Controle
		{
			get { return controle; }
			set { controle = value; }
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Double-clicking a list moves a field just as the arrow buttons do. The Fechar button is
		/// CancelButton, so Esc closes with DialogResult.Cancel. The execute button's text is left
		/// for the derived constructor to set.
		/// </summary>
		private void InitializeComponent()
		{
			this.arquivoLabel = new Label();
			this.arquivoTextBox = new TextBox();
			this.procurarButton = new Button();
			this.leiauteLabel = new Label();
			this.leiauteComboBox = new ComboBox();
			this.salvarLeiauteButton = new Button();
			this.delimitadorLabel = new Label();
			this.delimitadorComboBox = new EnumComboBox(typeof(TipoDelimitador));
			this.disponiveisLabel = new Label();
			this.disponiveisListBox = new ListBox();
			this.selecionadosLabel = new Label();
			this.selecionadosListBox = new ListBox();
			this.incluirButton = new Button();
			this.retirarButton = new Button();
			this.acimaButton = new Button();
			this.abaixoButton = new Button();
			this.resultadoTextBox = new TextBox();
			this.executarButton = new Button();
			this.fecharButton = new Button();
			this.SuspendLayout();

			this.arquivoLabel.Text = "Arquivo:";
			this.arquivoLabel.SetBounds(12, 15, 76, 20);
			this.arquivoTextBox.Name = "arquivoTextBox";
			this.arquivoTextBox.SetBounds(92, 12, 436, 20);
			this.procurarButton.Name = "procurarButton";
			this.procurarButton.Text = "...";
			this.procurarButton.SetBounds(534, 10, 54, 24);
			this.procurarButton.Click += new EventHandler(this.procurarButton_Click);

			this.leiauteLabel.Text = "Leiaute:";
			this.leiauteLabel.SetBounds(12, 47, 76, 20);
			this.leiauteComboBox.Name = "leiauteComboBox";
			this.leiauteComboBox.SetBounds(92, 44, 236, 21);
			this.leiauteComboBox.SelectedIndexChanged += new EventHandler(this.leiauteComboBox_SelectedIndexChanged);
			this.salvarLeiauteButton.Name = "salvarLeiauteButton";
			this.salvarLeiauteButton.Text = "Salvar leiaute";
			this.salvarLeiauteButton.SetBounds(334, 42, 110, 24);
			this.salvarLeiauteButton.Click += new EventHandler(this.salvarLeiauteButton_Click);

			this.delimitadorLabel.Text = "Delimitador:";
			this.delimitadorLabel.SetBounds(12, 79, 76, 20);
			this.delimitadorComboBox.Name = "delimitadorComboBox";
			this.delimitadorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.delimitadorComboBox.SetBounds(92, 76, 236, 21);

			this.disponiveisLabel.Text = "Campos disponíveis:";
			this.disponiveisLabel.SetBounds(12, 108, 250, 18);
			this.disponiveisListBox.Name = "disponiveisListBox";
			this.disponiveisListBox.SetBounds(12, 128, 250, 210);
			this.disponiveisListBox.DoubleClick += new EventHandler(this.incluirButton_Click);
			this.selecionadosLabel.Text = "Campos do leiaute, na ordem do arquivo:";
			this.selecionadosLabel.SetBounds(338, 108, 250, 18);
			this.selecionadosListBox.Name = "selecionadosListBox";
			this.selecionadosListBox.SetBounds(338, 128, 250, 210);
			this.selecionadosListBox.DoubleClick += new EventHandler(this.retirarButton_Click);
			this.incluirButton.Name = "incluirButton";
			this.incluirButton.Text = ">";
			this.incluirButton.SetBounds(270, 150, 60, 24);
			this.incluirButton.Click += new EventHandler(this.incluirButton_Click);
			this.retirarButton.Name = "retirarButton";
			this.retirarButton.Text = "<";
			this.retirarButton.SetBounds(270, 180, 60, 24);
			this.retirarButton.Click += new EventHandler(this.retirarButton_Click);
			this.acimaButton.Name = "acimaButton";
			this.acimaButton.Text = "Acima";
			this.acimaButton.SetBounds(270, 240, 60, 24);
			this.acimaButton.Click += new EventHandler(this.acimaButton_Click);
			this.abaixoButton.Name = "abaixoButton";
			this.abaixoButton.Text = "Abaixo";
			this.abaixoButton.SetBounds(270, 270, 60, 24);
			this.abaixoButton.Click += new EventHandler(this.abaixoButton_Click);

			this.resultadoTextBox.Name = "resultadoTextBox";
			this.resultadoTextBox.Multiline = true;
			this.resultadoTextBox.ReadOnly = true;
			this.resultadoTextBox.ScrollBars = ScrollBars.Vertical;
			this.resultadoTextBox.SetBounds(12, 348, 576, 130);

			this.executarButton.Name = "executarButton";
			this.executarButton.SetBounds(412, 488, 85, 26);
			this.executarButton.Click += new EventHandler(this.executarButton_Click);
			this.fecharButton.Name = "fecharButton";
			this.fecharButton.Text = "Fechar";
			this.fecharButton.DialogResult = DialogResult.Cancel;
			this.fecharButton.SetBounds(503, 488, 85, 26);

			this.ClientSize = new Size(600, 526);
			this.Controls.AddRange(new Control[] {
				this.arquivoLabel, this.arquivoTextBox, this.procurarButton,
				this.leiauteLabel, this.leiauteComboBox, this.salvarLeiauteButton,
				this.delimitadorLabel, this.delimitadorComboBox,
				this.disponiveisLabel, this.disponiveisListBox, this.selecionadosLabel, this.selecionadosListBox,
				this.incluirButton, this.retirarButton, this.acimaButton, this.abaixoButton,
				this.resultadoTextBox, this.executarButton, this.fecharButton});
			this.CancelButton = this.fecharButton;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		#endregion

		#region O que muda entre importação e exportação

		/// <summary>Texto do botão que executa ("Importar", "Exportar").</summary>
		protected string TextoExecutar
		{
			// Reads and writes the button directly; this works in derived constructors because the
			// base constructor has already created the button.
			get { return executarButton.Text; }
			set { executarButton.Text = value; }
		}

		/// <summary>Janela de escolha do arquivo (abrir ou salvar).</summary>
		protected abstract FileDialog CriaFileDialog();

		/// <summary>Executa com o leiaute e devolve o relatório.</summary>
		protected abstract string Executa(FuncaoImportacao definicao, Leiaute leiaute, string arquivo, Empresa empresa);

		#endregion

		#region Leiaute

		/// <summary>
		/// base.OnLoad runs first so the caller's Load handlers see the empty form. The definition
		/// must exist before CarregaLeiautes, because selecting an item there calls MostraLeiaute,
		/// which reads definicao.Campos.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (controle != null && controle.FindForm() != null)
				this.Icon = controle.FindForm().Icon;
			try
			{
				definicao = FuncaoImportacao.Carrega(funcao);
			}
			catch (Exception ex)
			{
				resultadoTextBox.Text = ex.Message;
				executarButton.Enabled = salvarLeiauteButton.Enabled = false;
				return;
			}
			// Even with no company open, the default layout is shown so its fields can be seen;
			// only the actions are disabled.
			CarregaLeiautes(null);
			if (!RadarInstance.TemEmpresaAberta)
			{
				resultadoTextBox.Text = "Nenhuma empresa aberta.";
				executarButton.Enabled = salvarLeiauteButton.Enabled = false;
			}
		}

		private void CarregaLeiautes(string selecionado)
		{
			// Without an open company there are no saved layouts, so the combo holds only the
			// default.
			leiautes = RadarInstance.TemEmpresaAberta ? FuncaoImportacao.GetLeiautes(RadarInstance.EmpresaAtual, funcao) : new List<Leiaute>();
			leiauteComboBox.Items.Clear();
			leiauteComboBox.Items.Add(LeiautePadrao);
			foreach (Leiaute leiaute in leiautes)
				leiauteComboBox.Items.Add(leiaute.Nome);
			// FindStringExact gives -1 when the name is missing, and Math.Max turns that into the
			// default. After saving "Mensal" as the second saved layout, indice is 2, which
			// selects leiautes[1].
			int indice = selecionado == null ? -1 : leiauteComboBox.FindStringExact(selecionado);
			leiauteComboBox.SelectedIndex = Math.Max(indice, 0);
		}

		private void leiauteComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// -1 means no item is selected, for example while the items are being cleared.
			if (leiauteComboBox.SelectedIndex < 0)
				return;
			if (leiauteComboBox.SelectedIndex == 0)
				MostraLeiaute(definicao.LeiautePadrao);
			else
				MostraLeiaute(leiautes[leiauteComboBox.SelectedIndex - 1]);
		}

		/// <summary>
		/// The selected list follows the layout's order, and codes missing from the definition are
		/// dropped. Every other field goes to the available list in definition order. With layout
		/// codes {3, 1} and fields 1, 2, 3, the result is selected 3, 1 and available 2.
		/// </summary>
		private void MostraLeiaute(Leiaute leiaute)
		{
			disponiveisListBox.Items.Clear();
			selecionadosListBox.Items.Clear();
			foreach (int codigo in leiaute.Campos)
			{
				CampoDisponivelReflection campo = Array.Find(definicao.Campos, delegate(CampoDisponivelReflection c) { return c.Codigo == codigo; });
				if (campo != null)
					selecionadosListBox.Items.Add(campo);
			}
			foreach (CampoDisponivelReflection campo in definicao.Campos)
				if (!selecionadosListBox.Items.Contains(campo))
					disponiveisListBox.Items.Add(campo);
			delimitadorComboBox.SelectedEnumValue = leiaute.Delimitador;
		}

		/// <summary>
		/// The name comes from the combo's text, so a name typed there becomes the name of the
		/// saved layout. Field codes follow the selected list's current order.
		/// </summary>
		private Leiaute GetLeiaute()
		{
			Leiaute leiaute = new Leiaute();
			leiaute.Nome = leiauteComboBox.Text.Trim();
			leiaute.Delimitador = (TipoDelimitador)delimitadorComboBox.SelectedEnumValue;
			List<int> campos = new List<int>();
			foreach (CampoDisponivelReflection campo in selecionadosListBox.Items)
				campos.Add(campo.Codigo);
			leiaute.Campos = campos.ToArray();
			return leiaute;
		}

		private void salvarLeiauteButton_Click(object sender, EventArgs e)
		{
			Leiaute leiaute = GetLeiaute();
			// An empty name or the default's name is refused, because index 0 must stay the
			// built-in layout.
			if (leiaute.Nome.Length == 0 || leiaute.Nome == LeiautePadrao)
			{
				MessageBox.Show(this, "Digite no campo Leiaute o nome com que o leiaute será salvo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				leiauteComboBox.Focus();
				return;
			}
			FuncaoImportacao.SalvaLeiaute(RadarInstance.EmpresaAtual, funcao, leiaute);
			// Reloading selects the saved layout again, which redraws the lists from what was
			// stored.
			CarregaLeiautes(leiaute.Nome);
			resultadoTextBox.Text = string.Format("Leiaute \"{0}\" salvo.", leiaute.Nome);
		}

		/// <summary>
		/// The moved item goes to the end of the destination list and is selected there. The source
		/// keeps a selection at the same position, or at its last item. For example, removing index
		/// 3 of 4 selects index 2.
		/// </summary>
		private static void PassaCampo(ListBox de, ListBox para)
		{
			object item = de.SelectedItem;
			if (item == null)
				return;
			int indice = de.SelectedIndex;
			de.Items.Remove(item);
			para.SelectedIndex = para.Items.Add(item);
			if (de.Items.Count > 0)
				de.SelectedIndex = Math.Min(indice, de.Items.Count - 1);
		}

		private void incluirButton_Click(object sender, EventArgs e)
		{
			PassaCampo(disponiveisListBox, selecionadosListBox);
		}

		private void retirarButton_Click(object sender, EventArgs e)
		{
			PassaCampo(selecionadosListBox, disponiveisListBox);
		}

		/// <summary>
		/// passo is -1 (up) or +1 (down). The bounds check turns it into a no-op when nothing is
		/// selected or when the item is already at that end. For example, index 2 with passo -1 is
		/// reinserted and selected at 1.
		/// </summary>
		private void MoveNaOrdem(int passo)
		{
			int indice = selecionadosListBox.SelectedIndex;
			if (indice < 0 || indice + passo < 0 || indice + passo >= selecionadosListBox.Items.Count)
				return;
			object item = selecionadosListBox.Items[indice];
			selecionadosListBox.Items.RemoveAt(indice);
			selecionadosListBox.Items.Insert(indice + passo, item);
			selecionadosListBox.SelectedIndex = indice + passo;
		}

		private void acimaButton_Click(object sender, EventArgs e)
		{
			MoveNaOrdem(-1);
		}

		private void abaixoButton_Click(object sender, EventArgs e)
		{
			MoveNaOrdem(1);
		}

		#endregion

		#region Arquivo e execução

		/// <summary>
		/// The derived class chooses an open or a save dialog. The starting folder is the module's
		/// data folder only when a company is open.
		/// </summary>
		private void procurarButton_Click(object sender, EventArgs e)
		{
			using (FileDialog dialogo = CriaFileDialog())
			{
				dialogo.Filter = "Arquivos de texto (*.txt;*.csv)|*.txt;*.csv|Todos os arquivos (*.*)|*.*";
				if (RadarInstance.TemEmpresaAberta)
					dialogo.InitialDirectory = RadarInstalacao.GetDiretorioDados(modulo, RadarInstance.EmpresaAtual);
				dialogo.FileName = arquivoTextBox.Text;
				if (dialogo.ShowDialog(this) == DialogResult.OK)
					arquivoTextBox.Text = dialogo.FileName;
			}
		}

		/// <summary>
		/// Both checks run before any work starts. Errors from Executa are written to the report
		/// rather than raised, and the cursor is restored in every case.
		/// </summary>
		private void executarButton_Click(object sender, EventArgs e)
		{
			string arquivo = arquivoTextBox.Text.Trim();
			if (arquivo.Length == 0)
			{
				MessageBox.Show(this, "Informe o arquivo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				arquivoTextBox.Focus();
				return;
			}
			if (selecionadosListBox.Items.Count == 0)
			{
				MessageBox.Show(this, "Escolha os campos do leiaute.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				// The layout on screen is used even if it has not been saved.
				resultadoTextBox.Text = Executa(definicao, GetLeiaute(), arquivo, RadarInstance.EmpresaAtual);
			}
			catch (Exception ex)
			{
				resultadoTextBox.Text = "Erro: " + ReflexaoCampo.GetMensagem(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		#endregion
	}
}
