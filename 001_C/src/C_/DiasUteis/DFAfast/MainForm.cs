/*
 * Edits absence records: the top panel chooses which absences the grid lists (one employee, or a
 * date range), and the bottom panel shows the selected record or a blank one for insertion. Data
 * flows through the editor's events. MostraRegistros copies a record into the controls, and
 * RecuperaRegistros copies the controls back into the edited records. okButton_Click runs the
 * validators, pulls the fields, attaches a CAT when the chosen situation requires one, saves, and
 * returns to insertion. Company open and close events enable or disable filtering and reload the
 * situation list.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFAfast
{
	/// <summary>
	/// Cadastro de Afastamentos: a lista mostra os afastamentos de um empregado ou de um período;
	/// o painel de dados inclui e altera afastamentos (com a CAT quando a situação a exige).
	/// </summary>
	public class MainForm : RadarDataForm
	{
		/// <summary>
		/// Dates are typed and parsed in pt-BR format, so the day comes before the month; LeData
		/// depends on this culture.
		/// </summary>
		private static readonly CultureInfo cultura = new CultureInfo("pt-BR");

		/// <summary>
		/// Owns the components created with it (the command list and the main menu) and is disposed
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn situacaoGridColumn;
		private WK.Windows.Forms.WKGridColumn inicioGridColumn;
		private WK.Windows.Forms.WKGridColumn terminoGridColumn;
		private WK.Windows.Forms.WKGridColumn retornoGridColumn;
		private WK.Windows.Forms.WKGridColumn catGridColumn;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		/// <summary>
		/// Enabled only while a company is open, so filters never query without one.
		/// </summary>
		private Panel filtroPanel;
		private Label funcionarioFiltroLabel;
		private WK.Radar.Windows.FuncionarioTextBox funcionarioFiltroTextBox;
		private Label funcionarioFiltroDescricaoLabel;
		private Label periodoLabel;
		private WK.Windows.Forms.WKTextBox inicioPeriodoTextBox;
		private Label aLabel;
		private WK.Windows.Forms.WKTextBox fimPeriodoTextBox;
		private Button mostrarPeriodoButton;
		private CheckBox exibirDemitidosCheckBox;
		private Panel dataPanel;
		private Label acaoLabel;
		private Label funcionarioLabel;
		private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
		private Label funcionarioDescricaoLabel;
		private Label situacaoLabel;
		private ComboBox situacaoComboBox;
		private Label inicioLabel;
		private WK.Windows.Forms.WKTextBox inicioTextBox;
		private Label terminoLabel;
		private WK.Windows.Forms.WKTextBox terminoTextBox;
		private Label retornoLabel;
		private WK.Windows.Forms.WKTextBox retornoTextBox;
		/// <summary>
		/// Its Enabled state doubles as the "this situation requires a CAT" flag read by
		/// numeroCatCustomValidator.
		/// </summary>
		private GroupBox catGroupBox;
		private Label numeroCatLabel;
		private WK.Windows.Forms.WKTextBox numeroCatTextBox;
		private Label dataAcidenteLabel;
		private WK.Windows.Forms.WKTextBox dataAcidenteTextBox;
		private Label dataEmissaoLabel;
		private WK.Windows.Forms.WKTextBox dataEmissaoTextBox;
		private Button okButton;
		private Button cancelarButton;
		/// <summary>
		/// Checked in okButton_Click before any field is read; all nine validators must pass.
		/// </summary>
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.CustomValidator funcionarioCustomValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator situacaoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator inicioRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator inicioCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator terminoCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator retornoCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator numeroCatCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator dataAcidenteCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator dataEmissaoCustomValidator;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem separator1MenuItem;
		private MenuItem arquivoImprimirMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarRecortarMenuItem;
		private MenuItem editarCopiarMenuItem;
		private MenuItem editarColarMenuItem;
		private MenuItem separator3MenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separator4MenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		/// <summary>
		/// An empty child that lets the item open as a submenu before the grid fills in the real
		/// entries.
		/// </summary>
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator6MenuItem;
		private MenuItem ajudaSobreMenuItem;

		/// <summary>
		/// WKInitializeForm needs both the editor and the designer-created controls, so it runs
		/// last.
		/// </summary>
		public MainForm()
		{
			//
			// EditForm editor
			//
			base.Editor = new AfastamentoRegistroEditor();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			WKInitializeForm();
		}

		/// <summary>
		/// Typed view of the base editor; the cast yields null if the base holds an editor of
		/// another type.
		/// </summary>
		internal AfastamentoRegistroEditor Editor
		{
			get { return base.Editor as AfastamentoRegistroEditor; }
		}

		private void WKInitializeForm()
		{
			this.radarCommandList.ToolBar = this.radarToolBar;
			this.Editor.StatusBar = this.radarStatusBar;
			this.wkGrid.Editor = this.Editor;

			// These two handlers are the only bridge between the editor's records and the data
			// panel controls.
			this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(OnMostraRegistros);
			this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnRecuperaRegistros);

			// Relaciona o grid com a lista de comandos
			this.radarCommandList.Grid = this.wkGrid;
			// Um afastamento por vez: a CAT e o bloqueio valem para o registro em edição
			this.wkGrid.GridControl.MultiSelect = false;

			// Relaciona a matriz de comandos
			this.radarCommandList.SetCommand(this, null);
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.editarRecortarMenuItem, this.radarCommandList.RecortarCommand);
			this.radarCommandList.SetCommand(this.editarCopiarMenuItem, this.radarCommandList.CopiarCommand);
			this.radarCommandList.SetCommand(this.editarColarMenuItem, this.radarCommandList.ColarCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			// Gets no real command because its submenu is rebuilt on each Select by
			// exibirConfigurarListaMenuItem_Select.
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

			// Detached again in Dispose, so this form is not kept reachable through these events
			// after it closes.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnEmpresaInicializada);
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnEmpresaFechada);
			this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.FiltroToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
			this.filtroPanel.Enabled = RadarInstance.TemEmpresaAberta;
			// A company opened before this form existed raised no event here, so the handler is
			// run by hand to enable the filters and load situations.
			if (RadarInstance.TemEmpresaAberta)
				OnEmpresaInicializada(this, new EmpresaEventArgs(RadarInstance.EmpresaAtual));
			// The form starts in insertion mode with a blank record.
			this.Editor.OnInclusao();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing a fresh delegate works because delegates compare equal by target and
				// method.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnEmpresaInicializada);
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnEmpresaFechada);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.situacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.inicioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.terminoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.retornoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.catGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.filtroPanel = new System.Windows.Forms.Panel();
			this.funcionarioFiltroLabel = new System.Windows.Forms.Label();
			this.funcionarioFiltroTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.funcionarioFiltroDescricaoLabel = new System.Windows.Forms.Label();
			this.periodoLabel = new System.Windows.Forms.Label();
			this.inicioPeriodoTextBox = new WK.Windows.Forms.WKTextBox();
			this.aLabel = new System.Windows.Forms.Label();
			this.fimPeriodoTextBox = new WK.Windows.Forms.WKTextBox();
			this.mostrarPeriodoButton = new System.Windows.Forms.Button();
			this.exibirDemitidosCheckBox = new System.Windows.Forms.CheckBox();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.funcionarioLabel = new System.Windows.Forms.Label();
			this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.funcionarioDescricaoLabel = new System.Windows.Forms.Label();
			this.situacaoLabel = new System.Windows.Forms.Label();
			this.situacaoComboBox = new System.Windows.Forms.ComboBox();
			this.inicioLabel = new System.Windows.Forms.Label();
			this.inicioTextBox = new WK.Windows.Forms.WKTextBox();
			this.terminoLabel = new System.Windows.Forms.Label();
			this.terminoTextBox = new WK.Windows.Forms.WKTextBox();
			this.retornoLabel = new System.Windows.Forms.Label();
			this.retornoTextBox = new WK.Windows.Forms.WKTextBox();
			this.catGroupBox = new System.Windows.Forms.GroupBox();
			this.numeroCatLabel = new System.Windows.Forms.Label();
			this.numeroCatTextBox = new WK.Windows.Forms.WKTextBox();
			this.dataAcidenteLabel = new System.Windows.Forms.Label();
			this.dataAcidenteTextBox = new WK.Windows.Forms.WKTextBox();
			this.dataEmissaoLabel = new System.Windows.Forms.Label();
			this.dataEmissaoTextBox = new WK.Windows.Forms.WKTextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.funcionarioCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.situacaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.inicioRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.inicioCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.terminoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.retornoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.numeroCatCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.dataAcidenteCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.dataEmissaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.separator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarRecortarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarColarMenuItem = new System.Windows.Forms.MenuItem();
			this.separator3MenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.separator4MenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator6MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.filtroPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.catGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(700, 27);
			this.radarToolBar.TabIndex = 4;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.Location = new System.Drawing.Point(0, 598);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(700, 22);
			this.radarStatusBar.TabIndex = 5;
			// 
			// filtroPanel
			// 
			this.filtroPanel.Controls.Add(this.funcionarioFiltroLabel);
			this.filtroPanel.Controls.Add(this.funcionarioFiltroTextBox);
			this.filtroPanel.Controls.Add(this.funcionarioFiltroDescricaoLabel);
			this.filtroPanel.Controls.Add(this.exibirDemitidosCheckBox);
			this.filtroPanel.Controls.Add(this.periodoLabel);
			this.filtroPanel.Controls.Add(this.inicioPeriodoTextBox);
			this.filtroPanel.Controls.Add(this.aLabel);
			this.filtroPanel.Controls.Add(this.fimPeriodoTextBox);
			this.filtroPanel.Controls.Add(this.mostrarPeriodoButton);
			this.filtroPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.filtroPanel.Location = new System.Drawing.Point(0, 27);
			this.filtroPanel.Name = "filtroPanel";
			this.filtroPanel.Size = new System.Drawing.Size(700, 60);
			this.filtroPanel.TabIndex = 0;
			// 
			// funcionarioFiltroLabel
			// 
			this.funcionarioFiltroLabel.AutoSize = true;
			this.funcionarioFiltroLabel.Location = new System.Drawing.Point(10, 10);
			this.funcionarioFiltroLabel.Name = "funcionarioFiltroLabel";
			this.funcionarioFiltroLabel.TabIndex = 0;
			this.funcionarioFiltroLabel.Text = "Empregado:";
			// 
			// funcionarioFiltroTextBox
			// 
			this.funcionarioFiltroTextBox.DescricaoLabel = this.funcionarioFiltroDescricaoLabel;
			this.funcionarioFiltroTextBox.Location = new System.Drawing.Point(80, 7);
			this.funcionarioFiltroTextBox.Name = "funcionarioFiltroTextBox";
			this.funcionarioFiltroTextBox.Size = new System.Drawing.Size(60, 20);
			this.funcionarioFiltroTextBox.TabIndex = 1;
			this.funcionarioFiltroTextBox.RegistroChanged += new System.EventHandler(this.funcionarioFiltroTextBox_RegistroChanged);
			// 
			// funcionarioFiltroDescricaoLabel
			// 
			this.funcionarioFiltroDescricaoLabel.Location = new System.Drawing.Point(146, 10);
			this.funcionarioFiltroDescricaoLabel.Name = "funcionarioFiltroDescricaoLabel";
			this.funcionarioFiltroDescricaoLabel.Size = new System.Drawing.Size(300, 16);
			this.funcionarioFiltroDescricaoLabel.TabIndex = 2;
			// 
			// exibirDemitidosCheckBox
			// 
			this.exibirDemitidosCheckBox.AutoSize = true;
			this.exibirDemitidosCheckBox.Location = new System.Drawing.Point(480, 9);
			this.exibirDemitidosCheckBox.Name = "exibirDemitidosCheckBox";
			this.exibirDemitidosCheckBox.TabIndex = 3;
			this.exibirDemitidosCheckBox.Text = "Exibir demitidos";
			this.exibirDemitidosCheckBox.CheckedChanged += new System.EventHandler(this.exibirDemitidosCheckBox_CheckedChanged);
			// 
			// periodoLabel
			// 
			this.periodoLabel.AutoSize = true;
			this.periodoLabel.Location = new System.Drawing.Point(10, 37);
			this.periodoLabel.Name = "periodoLabel";
			this.periodoLabel.TabIndex = 4;
			this.periodoLabel.Text = "Período:";
			// 
			// inicioPeriodoTextBox
			// 
			this.inicioPeriodoTextBox.Location = new System.Drawing.Point(80, 34);
			this.inicioPeriodoTextBox.Name = "inicioPeriodoTextBox";
			this.inicioPeriodoTextBox.Size = new System.Drawing.Size(80, 20);
			this.inicioPeriodoTextBox.TabIndex = 5;
			// 
			// aLabel
			// 
			this.aLabel.AutoSize = true;
			this.aLabel.Location = new System.Drawing.Point(166, 37);
			this.aLabel.Name = "aLabel";
			this.aLabel.TabIndex = 6;
			this.aLabel.Text = "a";
			// 
			// fimPeriodoTextBox
			// 
			this.fimPeriodoTextBox.Location = new System.Drawing.Point(184, 34);
			this.fimPeriodoTextBox.Name = "fimPeriodoTextBox";
			this.fimPeriodoTextBox.Size = new System.Drawing.Size(80, 20);
			this.fimPeriodoTextBox.TabIndex = 7;
			// 
			// mostrarPeriodoButton
			// 
			this.mostrarPeriodoButton.Location = new System.Drawing.Point(272, 32);
			this.mostrarPeriodoButton.Name = "mostrarPeriodoButton";
			this.mostrarPeriodoButton.Size = new System.Drawing.Size(75, 23);
			this.mostrarPeriodoButton.TabIndex = 8;
			this.mostrarPeriodoButton.Text = "Mostrar";
			this.mostrarPeriodoButton.Click += new System.EventHandler(this.mostrarPeriodoButton_Click);
			// 
			// wkGrid
			// 
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.funcionarioGridColumn,
			this.codigoGridColumn,
			this.situacaoGridColumn,
			this.inicioGridColumn,
			this.terminoGridColumn,
			this.retornoGridColumn,
			this.catGridColumn});
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 87);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(700, 150);
			this.wkGrid.TabIndex = 1;
			this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
			// 
			// funcionarioGridColumn
			// 
			this.funcionarioGridColumn.DefaultWidth = 200;
			this.funcionarioGridColumn.Text = "Empregado";
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 50;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// situacaoGridColumn
			// 
			this.situacaoGridColumn.DefaultWidth = 150;
			this.situacaoGridColumn.Text = "Situação";
			// 
			// inicioGridColumn
			// 
			this.inicioGridColumn.DefaultWidth = 75;
			this.inicioGridColumn.Text = "Início";
			// 
			// terminoGridColumn
			// 
			this.terminoGridColumn.DefaultWidth = 75;
			this.terminoGridColumn.Text = "Término";
			// 
			// retornoGridColumn
			// 
			this.retornoGridColumn.DefaultWidth = 75;
			this.retornoGridColumn.Text = "Retorno";
			// 
			// catGridColumn
			// 
			this.catGridColumn.DefaultWidth = 40;
			this.catGridColumn.Text = "CAT";
			// 
			// horzSplitter
			// 
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 237);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(700, 3);
			this.horzSplitter.TabIndex = 2;
			this.horzSplitter.TabStop = false;
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 320);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.funcionarioLabel);
			this.dataPanel.Controls.Add(this.funcionarioTextBox);
			this.dataPanel.Controls.Add(this.funcionarioDescricaoLabel);
			this.dataPanel.Controls.Add(this.situacaoLabel);
			this.dataPanel.Controls.Add(this.situacaoComboBox);
			this.dataPanel.Controls.Add(this.inicioLabel);
			this.dataPanel.Controls.Add(this.inicioTextBox);
			this.dataPanel.Controls.Add(this.terminoLabel);
			this.dataPanel.Controls.Add(this.terminoTextBox);
			this.dataPanel.Controls.Add(this.retornoLabel);
			this.dataPanel.Controls.Add(this.retornoTextBox);
			this.dataPanel.Controls.Add(this.catGroupBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(0, 240);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(700, 358);
			this.dataPanel.TabIndex = 3;
			// 
			// acaoLabel
			// 
			this.acaoLabel.Location = new System.Drawing.Point(10, 11);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// funcionarioLabel
			// 
			this.funcionarioLabel.AutoSize = true;
			this.funcionarioLabel.Location = new System.Drawing.Point(10, 39);
			this.funcionarioLabel.Name = "funcionarioLabel";
			this.funcionarioLabel.TabIndex = 1;
			this.funcionarioLabel.Text = "Empregado:";
			// 
			// funcionarioTextBox
			// 
			this.funcionarioTextBox.DescricaoLabel = this.funcionarioDescricaoLabel;
			this.funcionarioTextBox.Location = new System.Drawing.Point(120, 36);
			this.funcionarioTextBox.Name = "funcionarioTextBox";
			this.funcionarioTextBox.Size = new System.Drawing.Size(60, 20);
			this.funcionarioTextBox.TabIndex = 2;
			// 
			// funcionarioDescricaoLabel
			// 
			this.funcionarioDescricaoLabel.Location = new System.Drawing.Point(186, 39);
			this.funcionarioDescricaoLabel.Name = "funcionarioDescricaoLabel";
			this.funcionarioDescricaoLabel.Size = new System.Drawing.Size(300, 16);
			this.funcionarioDescricaoLabel.TabIndex = 3;
			// 
			// situacaoLabel
			// 
			this.situacaoLabel.AutoSize = true;
			this.situacaoLabel.Location = new System.Drawing.Point(10, 66);
			this.situacaoLabel.Name = "situacaoLabel";
			this.situacaoLabel.TabIndex = 4;
			this.situacaoLabel.Text = "Situação:";
			// 
			// situacaoComboBox
			// 
			this.situacaoComboBox.DisplayMember = "Descricao";
			this.situacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.situacaoComboBox.Location = new System.Drawing.Point(120, 63);
			this.situacaoComboBox.Name = "situacaoComboBox";
			this.situacaoComboBox.Size = new System.Drawing.Size(250, 21);
			this.situacaoComboBox.TabIndex = 5;
			this.situacaoComboBox.SelectedIndexChanged += new System.EventHandler(this.situacaoComboBox_SelectedIndexChanged);
			// 
			// inicioLabel
			// 
			this.inicioLabel.AutoSize = true;
			this.inicioLabel.Location = new System.Drawing.Point(10, 93);
			this.inicioLabel.Name = "inicioLabel";
			this.inicioLabel.TabIndex = 6;
			this.inicioLabel.Text = "Início:";
			// 
			// inicioTextBox
			// 
			this.inicioTextBox.Location = new System.Drawing.Point(120, 90);
			this.inicioTextBox.Name = "inicioTextBox";
			this.inicioTextBox.Size = new System.Drawing.Size(80, 20);
			this.inicioTextBox.TabIndex = 7;
			// 
			// terminoLabel
			// 
			this.terminoLabel.AutoSize = true;
			this.terminoLabel.Location = new System.Drawing.Point(10, 120);
			this.terminoLabel.Name = "terminoLabel";
			this.terminoLabel.TabIndex = 8;
			this.terminoLabel.Text = "Término:";
			// 
			// terminoTextBox
			// 
			this.terminoTextBox.Location = new System.Drawing.Point(120, 117);
			this.terminoTextBox.Name = "terminoTextBox";
			this.terminoTextBox.Size = new System.Drawing.Size(80, 20);
			this.terminoTextBox.TabIndex = 9;
			// 
			// retornoLabel
			// 
			this.retornoLabel.AutoSize = true;
			this.retornoLabel.Location = new System.Drawing.Point(10, 147);
			this.retornoLabel.Name = "retornoLabel";
			this.retornoLabel.TabIndex = 10;
			this.retornoLabel.Text = "Retorno:";
			// 
			// retornoTextBox
			// 
			this.retornoTextBox.Location = new System.Drawing.Point(120, 144);
			this.retornoTextBox.Name = "retornoTextBox";
			this.retornoTextBox.Size = new System.Drawing.Size(80, 20);
			this.retornoTextBox.TabIndex = 11;
			// 
			// catGroupBox
			// 
			this.catGroupBox.Controls.Add(this.numeroCatLabel);
			this.catGroupBox.Controls.Add(this.numeroCatTextBox);
			this.catGroupBox.Controls.Add(this.dataAcidenteLabel);
			this.catGroupBox.Controls.Add(this.dataAcidenteTextBox);
			this.catGroupBox.Controls.Add(this.dataEmissaoLabel);
			this.catGroupBox.Controls.Add(this.dataEmissaoTextBox);
			this.catGroupBox.Enabled = false;
			this.catGroupBox.Location = new System.Drawing.Point(10, 174);
			this.catGroupBox.Name = "catGroupBox";
			this.catGroupBox.Size = new System.Drawing.Size(400, 100);
			this.catGroupBox.TabIndex = 12;
			this.catGroupBox.TabStop = false;
			this.catGroupBox.Text = "Comunicação de Acidente de Trabalho (CAT)";
			// 
			// numeroCatLabel
			// 
			this.numeroCatLabel.AutoSize = true;
			this.numeroCatLabel.Location = new System.Drawing.Point(10, 23);
			this.numeroCatLabel.Name = "numeroCatLabel";
			this.numeroCatLabel.TabIndex = 0;
			this.numeroCatLabel.Text = "Número:";
			// 
			// numeroCatTextBox
			// 
			this.numeroCatTextBox.Location = new System.Drawing.Point(110, 20);
			this.numeroCatTextBox.Name = "numeroCatTextBox";
			this.numeroCatTextBox.Size = new System.Drawing.Size(120, 20);
			this.numeroCatTextBox.TabIndex = 1;
			// 
			// dataAcidenteLabel
			// 
			this.dataAcidenteLabel.AutoSize = true;
			this.dataAcidenteLabel.Location = new System.Drawing.Point(10, 49);
			this.dataAcidenteLabel.Name = "dataAcidenteLabel";
			this.dataAcidenteLabel.TabIndex = 2;
			this.dataAcidenteLabel.Text = "Data do acidente:";
			// 
			// dataAcidenteTextBox
			// 
			this.dataAcidenteTextBox.Location = new System.Drawing.Point(110, 46);
			this.dataAcidenteTextBox.Name = "dataAcidenteTextBox";
			this.dataAcidenteTextBox.Size = new System.Drawing.Size(80, 20);
			this.dataAcidenteTextBox.TabIndex = 3;
			// 
			// dataEmissaoLabel
			// 
			this.dataEmissaoLabel.AutoSize = true;
			this.dataEmissaoLabel.Location = new System.Drawing.Point(10, 75);
			this.dataEmissaoLabel.Name = "dataEmissaoLabel";
			this.dataEmissaoLabel.TabIndex = 4;
			this.dataEmissaoLabel.Text = "Data de emissão:";
			// 
			// dataEmissaoTextBox
			// 
			this.dataEmissaoTextBox.Location = new System.Drawing.Point(110, 72);
			this.dataEmissaoTextBox.Name = "dataEmissaoTextBox";
			this.dataEmissaoTextBox.Size = new System.Drawing.Size(80, 20);
			this.dataEmissaoTextBox.TabIndex = 5;
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(530, 325);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 13;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(610, 325);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 14;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.sairCommand_CommandExecute);
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
			this.funcionarioCustomValidator,
			this.situacaoRequiredFieldValidator,
			this.inicioRequiredFieldValidator,
			this.inicioCustomValidator,
			this.terminoCustomValidator,
			this.retornoCustomValidator,
			this.numeroCatCustomValidator,
			this.dataAcidenteCustomValidator,
			this.dataEmissaoCustomValidator});
			// 
			// funcionarioCustomValidator
			// 
			this.funcionarioCustomValidator.ControlToValidate = this.funcionarioTextBox;
			this.funcionarioCustomValidator.ErrorMessage = "É necessário informar um empregado cadastrado";
			this.funcionarioCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.funcionarioCustomValidator_CustomValidation);
			// 
			// situacaoRequiredFieldValidator
			// 
			this.situacaoRequiredFieldValidator.ControlToValidate = this.situacaoComboBox;
			this.situacaoRequiredFieldValidator.ErrorMessage = "É necessário informar uma situação";
			// 
			// inicioRequiredFieldValidator
			// 
			this.inicioRequiredFieldValidator.ControlToValidate = this.inicioTextBox;
			this.inicioRequiredFieldValidator.ErrorMessage = "É necessário informar a data de início";
			// 
			// inicioCustomValidator
			// 
			this.inicioCustomValidator.ControlToValidate = this.inicioTextBox;
			this.inicioCustomValidator.ErrorMessage = "Data de início inválida (dd/mm/aaaa)";
			this.inicioCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataCustomValidator_CustomValidation);
			// 
			// terminoCustomValidator
			// 
			this.terminoCustomValidator.ControlToValidate = this.terminoTextBox;
			this.terminoCustomValidator.ErrorMessage = "Data de término inválida (dd/mm/aaaa)";
			this.terminoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataCustomValidator_CustomValidation);
			// 
			// retornoCustomValidator
			// 
			this.retornoCustomValidator.ControlToValidate = this.retornoTextBox;
			this.retornoCustomValidator.ErrorMessage = "Data de retorno inválida (dd/mm/aaaa)";
			this.retornoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataCustomValidator_CustomValidation);
			// 
			// numeroCatCustomValidator
			// 
			this.numeroCatCustomValidator.ControlToValidate = this.numeroCatTextBox;
			this.numeroCatCustomValidator.ErrorMessage = "Esta situação gera CAT: é necessário informar o número da CAT";
			this.numeroCatCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.numeroCatCustomValidator_CustomValidation);
			// 
			// dataAcidenteCustomValidator
			// 
			this.dataAcidenteCustomValidator.ControlToValidate = this.dataAcidenteTextBox;
			this.dataAcidenteCustomValidator.ErrorMessage = "Data do acidente inválida (dd/mm/aaaa)";
			this.dataAcidenteCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataCustomValidator_CustomValidation);
			// 
			// dataEmissaoCustomValidator
			// 
			this.dataEmissaoCustomValidator.ControlToValidate = this.dataEmissaoTextBox;
			this.dataEmissaoCustomValidator.ErrorMessage = "Data de emissão inválida (dd/mm/aaaa)";
			this.dataEmissaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataCustomValidator_CustomValidation);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoMenuItem,
			this.editarMenuItem,
			this.exibirMenuItem,
			this.ajudaMenuItem});
			// 
			// arquivoMenuItem
			// 
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoAbrirEmpresaMenuItem,
			this.arquivoFecharEmpresaMenuItem,
			this.separator1MenuItem,
			this.arquivoImprimirMenuItem,
			this.separator2MenuItem,
			this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.separator1MenuItem.Index = 2;
			this.separator1MenuItem.Text = "-";
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "I&mprimir...";
			this.separator2MenuItem.Index = 4;
			this.separator2MenuItem.Text = "-";
			this.arquivoSairMenuItem.Index = 5;
			this.arquivoSairMenuItem.Text = "&Sair";
			// 
			// editarMenuItem
			// 
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.editarRecortarMenuItem,
			this.editarCopiarMenuItem,
			this.editarColarMenuItem,
			this.separator3MenuItem,
			this.editarIncluirMenuItem,
			this.editarExcluirMenuItem,
			this.editarLimparMenuItem});
			this.editarMenuItem.Text = "&Editar";
			this.editarRecortarMenuItem.Index = 0;
			this.editarRecortarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.editarRecortarMenuItem.Text = "&Recortar";
			this.editarCopiarMenuItem.Index = 1;
			this.editarCopiarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.editarCopiarMenuItem.Text = "&Copiar";
			this.editarColarMenuItem.Index = 2;
			this.editarColarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.editarColarMenuItem.Text = "Co&lar";
			this.separator3MenuItem.Index = 3;
			this.separator3MenuItem.Text = "-";
			this.editarIncluirMenuItem.Index = 4;
			this.editarIncluirMenuItem.Text = "&Incluir";
			this.editarExcluirMenuItem.Index = 5;
			this.editarExcluirMenuItem.Text = "&Excluir";
			this.editarLimparMenuItem.Index = 6;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// exibirMenuItem
			// 
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.exibirBarraFerramentasMenuItem,
			this.exibirBarraStatusMenuItem,
			this.separator4MenuItem,
			this.exibirAtualizarMenuItem,
			this.separator5MenuItem,
			this.exibirConfigurarListaMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirBarraFerramentasMenuItem.Index = 0;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.exibirBarraStatusMenuItem.Index = 1;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.separator4MenuItem.Index = 2;
			this.separator4MenuItem.Text = "-";
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.separator5MenuItem.Index = 4;
			this.separator5MenuItem.Text = "-";
			this.exibirConfigurarListaMenuItem.Index = 5;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.exibirConfigurarListaPlaceHolderMenuItem});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			// 
			// ajudaMenuItem
			// 
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.ajudaAjudaRadarMenuItem,
			this.ajudaConteudoIndiceMenuItem,
			this.separator6MenuItem,
			this.ajudaSobreMenuItem});
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaAjudaRadarMenuItem.Index = 0;
			this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
			this.ajudaConteudoIndiceMenuItem.Index = 1;
			this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
			this.separator6MenuItem.Index = 2;
			this.separator6MenuItem.Text = "-";
			this.ajudaSobreMenuItem.Index = 3;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(700, 620);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.filtroPanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.DataControlsParent = this.dataPanel;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Cadastro de Afastamentos";
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.filtroPanel.ResumeLayout(false);
			this.filtroPanel.PerformLayout();
			this.catGroupBox.ResumeLayout(false);
			this.catGroupBox.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Datas

		/// <summary>Data digitada (dd/mm/aaaa); vazia é DateTime.MinValue.</summary>
		private static DateTime LeData(Control controle)
		{
			// Blank or whitespace-only text means "no date" and returns MinValue. Other text that
			// does not parse throws FormatException, which callers catch.
			string texto = controle.Text.Trim();
			return texto.Length == 0 ? DateTime.MinValue : DateTime.Parse(texto, cultura);
		}

		#endregion

		private void OnEmpresaInicializada(object sender, EmpresaEventArgs e)
		{
			this.filtroPanel.Enabled = true;
			// Cleared first, so reopening a company does not duplicate the situations.
			this.situacaoComboBox.Items.Clear();
			foreach (Situacao situacao in this.Editor.SituacaoBiz.Busca())
				this.situacaoComboBox.Items.Add(situacao);
		}

		private void OnEmpresaFechada(object sender, EmpresaEventArgs e)
		{
			this.filtroPanel.Enabled = false;
		}

		private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			// Only the first record is shown; the grid allows a single selection.
			Afastamento afastamento = (Afastamento)e.Registros[0].Editado;
			this.funcionarioTextBox.IdFuncionario = afastamento.IdFuncionario;
			// Reset first, so a record whose situation is not in the list leaves the combo empty.
			// Each selection change also toggles the CAT group through SelectedIndexChanged.
			this.situacaoComboBox.SelectedIndex = -1;
			foreach (Situacao situacao in this.situacaoComboBox.Items)
				if (situacao.Id == afastamento.IdSituacao)
					this.situacaoComboBox.SelectedItem = situacao;
			this.inicioTextBox.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Inicio);
			this.terminoTextBox.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Termino);
			this.retornoTextBox.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Retorno);

			// CAT gravada com o afastamento
			CAT cat = this.Editor.EmInclusao ? null : this.Editor.AfastamentoBiz.LeCAT(afastamento);
			this.numeroCatTextBox.Text = cat != null ? cat.Numero : "";
			this.dataAcidenteTextBox.Text = cat != null ? WK.StringHelper.FormatDateTimeToString(cat.DataAcidente) : "";
			this.dataEmissaoTextBox.Text = cat != null ? WK.StringHelper.FormatDateTimeToString(cat.DataEmissao) : "";

			// In insertion, the grid highlight is cleared so no listed row looks like the one
			// being edited.
			if (this.Editor.EmInclusao)
			{
				this.wkGrid.Selections.Clear();
				this.SetFocusIn(this.funcionarioTextBox);
			}
		}

		/// <summary>
		/// Relies on the validators having passed: a situation is selected and every date box is
		/// blank or parseable. Blank dates are stored as MinValue.
		/// </summary>
		private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			foreach (Afastamento afastamento in e.Registros.GetEditados())
			{
				afastamento.IdFuncionario = this.funcionarioTextBox.IdFuncionario;
				afastamento.IdSituacao = (ushort)((Situacao)this.situacaoComboBox.SelectedItem).Id;
				afastamento.Inicio = LeData(this.inicioTextBox);
				afastamento.Termino = LeData(this.terminoTextBox);
				afastamento.Retorno = LeData(this.retornoTextBox);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (this.formValidator.IsValid)
			{
				Cursor = Cursors.WaitCursor;
				try
				{
					// Recupera must come first: it fills the record from the controls through
					// OnRecuperaRegistros, and GeraCAT then reads that record.
					Editor.Recupera();
					// A situação exige a CAT: vai com o afastamento (linha 0 da gravação)
					Afastamento afastamento = (Afastamento)Editor.Selecionados[0].Editado;
					// ExisteCAT(0) keeps a second CAT from being attached to row 0 when one is
					// already there.
					if (Editor.GeraCAT(afastamento) && !Editor.ExisteCAT(0))
					{
						CAT cat = new CAT();
						cat.Numero = this.numeroCatTextBox.Text.Trim();
						cat.DataAcidente = LeData(this.dataAcidenteTextBox);
						cat.DataEmissao = LeData(this.dataEmissaoTextBox);
						Editor.AdicionaCAT(cat, 0);
					}
					Editor.Grava();
					// After saving, the panel returns to a blank insertion.
					Editor.OnInclusao();
				}
				finally
				{
					// In finally, so the cursor is restored even if Grava throws.
					Cursor = Cursors.Arrow;
				}
			}
		}

		private void situacaoComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Situacao situacao = this.situacaoComboBox.SelectedItem as Situacao;
			// A null selection (index -1) disables the group, which also switches off the CAT
			// number requirement.
			this.catGroupBox.Enabled = situacao != null && situacao.GerarCAT;
		}

		private void funcionarioCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Zero is the value meaning no employee was found for the typed code.
			e.IsValid = this.funcionarioTextBox.IdFuncionario != 0;
		}

		private void numeroCatCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Example: a situation with GerarCAT true and a blank number fails; with GerarCAT
			// false, any number passes.
			e.IsValid = !this.catGroupBox.Enabled || this.numeroCatTextBox.Text.Trim().Length > 0;
		}

		private void dataCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			try
			{
				// Shared by all five date validators. Only a FormatException marks the value
				// invalid, so a blank box passes; inicioRequiredFieldValidator handles an empty
				// start.
				LeData((Control)sender);
			}
			catch (FormatException)
			{
				e.IsValid = false;
			}
		}

		private void funcionarioFiltroTextBox_RegistroChanged(object sender, EventArgs e)
		{
			FuncionarioSimplificado funcionario = this.funcionarioFiltroTextBox.FuncionarioSimplificadoSelecionado;
			// No selected employee (for example a cleared or unknown code) leaves the current list
			// as it is.
			if (funcionario == null)
				return;
			Cursor = Cursors.WaitCursor;
			this.Editor.MostraAfastamentosFuncionario(funcionario);
			// The editor only changes which records it holds; Reload makes the grid show them.
			this.wkGrid.Reload();
			Cursor = Cursors.Arrow;
		}

		private void mostrarPeriodoButton_Click(object sender, EventArgs e)
		{
			DateTime inicial, final;
			try
			{
				// Both dates are parsed before anything is queried, so one bad entry shows the
				// message and changes nothing. A blank start stays MinValue, meaning no lower
				// limit.
				inicial = LeData(this.inicioPeriodoTextBox);
				final = LeData(this.fimPeriodoTextBox);
			}
			catch (FormatException)
			{
				MessageBox("Período inválido: informe as datas como dd/mm/aaaa.");
				return;
			}
			// Período sem fim: até a última data
			if (final == DateTime.MinValue)
				final = DateTime.MaxValue;
			Cursor = Cursors.WaitCursor;
			this.Editor.MostraAfastamentosData(inicial, final);
			this.wkGrid.Reload();
			Cursor = Cursors.Arrow;
		}

		private void exibirDemitidosCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// The editor applies the flag; the reload redraws the list with it.
			this.Editor.ExibirDemitidos = this.exibirDemitidosCheckBox.Checked;
			this.wkGrid.Reload();
			Cursor = Cursors.Arrow;
		}

		private void wkGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
		{
			// Rows whose data source is not an Afastamento keep their default text.
			Afastamento afastamento = e.DataSource as Afastamento;
			if (afastamento == null)
				return;

			// Runs per cell, so employee, situation and CAT are looked up for every row drawn.
			// Codigo is absent because its column binds through MappingName.
			if (e.Column == this.funcionarioGridColumn)
			{
				Funcionario funcionario = this.Editor.FuncionarioBiz.Le(afastamento.IdFuncionario);
				if (funcionario != null)
					e.Style.Text = funcionario.Codigo + " - " + funcionario.Nome;
			}
			else if (e.Column == this.situacaoGridColumn)
			{
				Situacao situacao = this.Editor.SituacaoBiz.Le(afastamento.IdSituacao);
				if (situacao != null)
					e.Style.Text = situacao.Descricao;
			}
			else if (e.Column == this.inicioGridColumn)
				e.Style.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Inicio);
			else if (e.Column == this.terminoGridColumn)
				e.Style.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Termino);
			else if (e.Column == this.retornoGridColumn)
				e.Style.Text = WK.StringHelper.FormatDateTimeToString(afastamento.Retorno);
			else if (e.Column == this.catGridColumn)
				e.Style.Text = this.Editor.AfastamentoBiz.LeCAT(afastamento) != null ? "Sim" : "";
		}

		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			// Rebuilt on every Select; Clear also removes the placeholder, so the grid's current
			// column options are always fresh.
			exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
			// Wires the newly created entries to the command list, because they did not exist when
			// the other commands were set.
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		private void sairCommand_CommandExecute(object sender, System.EventArgs e)
		{
			// Reached from the Cancel button, which is also the form's CancelButton, so Escape
			// ends the whole application rather than only the edit.
			Application.Exit();
		}
	}
}
