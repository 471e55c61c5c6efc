/*
 * Windows Forms screen for keeping "situação" records: a grid at the top lists them and the panel
 * below edits the selected record or a new one. The constructor installs a SituacaoRegistroEditor
 * as Editor, builds the controls, then WKInitializeForm wires menus, toolbar and editor events.
 * The editor's MostraRegistros event fills the panel through formDataBinder, RecuperaRegistros
 * copies it back, and OK validates, recovers, saves and returns to inclusion. situacaoList mirrors
 * the codes of the stored situations; it is reloaded when a company opens or a save completes and
 * feeds SetNewCode's suggested code. The chosen type decides which dependent controls are enabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WK.Radar.Windows;
using Syncfusion.Windows.Forms.Grid;

using WK.Windows.Forms.Validators;

namespace DFSituac
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : RadarDataForm
	{
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		private Panel dataPanel;
		private Button okButton;
		private Button cancelarButton;
		private Label acaoLabel;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem arquivoImprimirMenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarRecortarMenuItem;
		private MenuItem editarCopiarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separator1MenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem separator3MenuItem;
		private MenuItem separadorMenuItem4;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem menuItem2;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private MenuItem editarLimparMenuItem;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Windows.Forms.WKGridColumn tipoGridColumn;
		private WK.Windows.Forms.WKGridColumn perdaDSRGridColumn;
		private Label label1;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private Label label2;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private Label label3;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private Label label4;
		private WK.Radar.Windows.TipoSituacaoComboBox tipoSituacaoComboBox;
		private Label label5;
		private Label label6;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator tipoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CompareValidator tipoCompareValidator;
		private WK.Windows.Forms.WKGridColumn horasFaltaGridColumn;
		private WK.Windows.Forms.WKGridColumn gerarCatGridColumn;
		private WK.Windows.Forms.Validators.CustomValidator codigosCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator novoCodigoCustomValidator;
		private MenuItem editarColarMenuItem;

		private System.Windows.Forms.CheckBox CatCheckBox;
		private System.ComponentModel.IContainer components;
		private WK.Windows.Forms.Command importacaoCommand;
		private WK.Windows.Forms.Command exportacaoCommand;
		private MenuItem separador3MenuItem;
		private MenuItem exportacaoMenuItem;
		private MenuItem importacaoMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.CheckBox considerarHorasTrabalhadasCheckBox;
		private WK.Windows.Forms.HoraTextBox horasFaltasControl;
		private WK.Windows.Forms.HoraTextBox perdaHorasControl;
		private System.Windows.Forms.CheckBox considerarDSRHECheckBox;
		private WK.Windows.Forms.WKGridColumn considHorasTrabGridColumn;
		private WK.Windows.Forms.WKGridColumn considHorasDSRGridColumn;
		private System.Windows.Forms.Button changeColorButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.GroupBox estabilidadeGroupBox;
		private WK.Radar.Windows.EstabilidadeUserControl estabilidadeUserControl;

		/// <summary>
		/// Codes of the situations returned by editor.Biz.Busca(); SetNewCode looks for boxed
		/// ushort values in it to find the lowest unused code.
		/// </summary>
		private System.Collections.ArrayList situacaoList;

		/// <summary>
		/// Editor is assigned before the controls exist, and WKInitializeForm runs last because it
		/// needs both the editor and the designer-created controls.
		/// </summary>
		public MainForm()
		{
            //
            // EditForm editor
            //
            SituacaoRegistroEditor editor = new SituacaoRegistroEditor();
            this.Editor = editor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These alignments are applied after InitializeComponent so they replace whatever the
			// designer set.
			this.codigoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Left;
			this.horasFaltaGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
			this.perdaDSRGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
			this.gerarCatGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            // The stability control's validator exists only after InitializeComponent, so it joins
            // the five designer validators here and formValidator.IsValid in okButton_Click checks
            // it too.
            this.formValidator.Validators.Add(this.estabilidadeUserControl.EstabilidadeCustomValidator);

			WKInitializeForm();
		}


		/// <summary>
		/// Connects the command list, toolbar, status bar and grid to the editor and subscribes to
		/// the editor and company events; it finishes by putting the editor into inclusion mode.
		/// </summary>
		private void WKInitializeForm()
		{
			this.radarCommandList.ToolBar = this.radarToolBar;
			((WK.Radar.Windows.RadarRegistroEditor)(object)this.Editor).StatusBar = this.radarStatusBar;
			this.wkGrid.Editor = this.Editor;

			this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(OnMostraRegistros);
			this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnRecuperaRegistros);

			// Relaciona o grid com a lista de comandos
			this.radarCommandList.Grid = this.wkGrid;

			// Relaciona a matriz de comandos
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			// The "Configurar Lista" item gets an empty command because its submenu is built on
			// demand in exibirConfigurarListaMenuItem_Select.
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);

			this.radarCommandList.SetCommand(this.editarCopiarMenuItem, this.radarCommandList.CopiarCommand); 
			this.radarCommandList.SetCommand(this.editarRecortarMenuItem, this.radarCommandList.RecortarCommand);
			this.radarCommandList.SetCommand(this.editarColarMenuItem,this.radarCommandList.ColarCommand);
            // Import and export use this form's own Command components, not commands taken from
            // radarCommandList.
            this.radarCommandList.SetCommand(this.importacaoMenuItem, importacaoCommand);
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, exportacaoCommand);

			this.Editor.RegistrosGravados +=new WK.Windows.Forms.RegistroEventHandler(OnRegistroGravado);
			// AbriuEmpresa and NewInclusion are static events, so these subscriptions reach this
			// form from outside its own editor instance.
			WK.Radar.RadarInstance.AbriuEmpresa += new WK.Radar.EmpresaEventHandler(OnEmpresaInicializada);
			SituacaoRegistroEditor.NewInclusion +=new EventHandler(OnNewInclusion);
			this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.FiltroToolBarButton.Visible = false;
			this.radarToolBar.ExcluirToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
			// The list must exist before OnInclusao and before any event handler that clears or
			// reads it.
			situacaoList = new ArrayList();
			this.Editor.OnInclusao();

			// The CAT box stays disabled until HabilitarControles finds a type that allows it.
			this.CatCheckBox.Enabled = false;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing) 
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.perdaDSRGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horasFaltaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.gerarCatGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.considHorasTrabGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.considHorasDSRGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separador3MenuItem = new System.Windows.Forms.MenuItem();
            this.importacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoMenuItem = new System.Windows.Forms.MenuItem();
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
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CatCheckBox = new System.Windows.Forms.CheckBox();
            this.tipoSituacaoComboBox = new WK.Radar.Windows.TipoSituacaoComboBox();
            this.considerarHorasTrabalhadasCheckBox = new System.Windows.Forms.CheckBox();
            this.considerarDSRHECheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.changeColorButton = new System.Windows.Forms.Button();
            this.estabilidadeGroupBox = new System.Windows.Forms.GroupBox();
            this.estabilidadeUserControl = new WK.Radar.Windows.EstabilidadeUserControl();
            this.horasFaltasControl = new WK.Windows.Forms.HoraTextBox();
            this.perdaHorasControl = new WK.Windows.Forms.HoraTextBox();
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.novoCodigoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.estabilidadeGroupBox.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.tipoGridColumn,
            this.perdaDSRGridColumn,
            this.horasFaltaGridColumn,
            this.gerarCatGridColumn,
            this.considHorasTrabGridColumn,
            this.considHorasDSRGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(673, 120);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 45;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 180;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 200;
            this.tipoGridColumn.MappingName = "TipoSituacao";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // perdaDSRGridColumn
            // 
            this.perdaDSRGridColumn.DefaultWidth = 70;
            this.perdaDSRGridColumn.MappingName = null;
            this.perdaDSRGridColumn.Text = "Perda DSR";
            // 
            // horasFaltaGridColumn
            // 
            this.horasFaltaGridColumn.DefaultWidth = 75;
            this.horasFaltaGridColumn.MappingName = null;
            this.horasFaltaGridColumn.Text = "Horas Falta";
            // 
            // gerarCatGridColumn
            // 
            this.gerarCatGridColumn.DefaultWidth = 75;
            this.gerarCatGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.gerarCatGridColumn.MappingName = null;
            this.gerarCatGridColumn.Text = "Gerar CAT";
            // 
            // considHorasTrabGridColumn
            // 
            this.considHorasTrabGridColumn.DefaultWidth = 130;
            this.considHorasTrabGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.considHorasTrabGridColumn.MappingName = null;
            this.considHorasTrabGridColumn.Text = "Consid. Horas Trab.";
            // 
            // considHorasDSRGridColumn
            // 
            this.considHorasDSRGridColumn.DefaultWidth = 150;
            this.considHorasDSRGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.considHorasDSRGridColumn.MappingName = null;
            this.considHorasDSRGridColumn.Text = "Consid. Horas DSR s/ H.E.";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 5;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            // 
            // exibirConfigurarListaPlaceHolderMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            // 
            // horzSplitter
            // 
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 147);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(673, 3);
            this.horzSplitter.TabIndex = 4;
            this.horzSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(673, 27);
            this.radarToolBar.TabIndex = 2;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.Location = new System.Drawing.Point(0, 570);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(673, 22);
            this.radarStatusBar.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(505, 389);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 19;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(585, 389);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 20;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.sairCommand_CommandExecute);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(10, 11);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separador3MenuItem,
            this.importacaoMenuItem,
            this.exportacaoMenuItem,
            this.separator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // separador3MenuItem
            // 
            this.radarCommandList.SetCommand(this.separador3MenuItem, null);
            this.separador3MenuItem.Index = 2;
            this.separador3MenuItem.Text = "-";
            // 
            // importacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.importacaoMenuItem, null);
            this.importacaoMenuItem.Index = 3;
            this.importacaoMenuItem.Text = "&Importar...";
            // 
            // exportacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, null);
            this.exportacaoMenuItem.Index = 4;
            this.exportacaoMenuItem.Text = "&Exportar...";
            // 
            // separator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 5;
            this.separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 6;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "I&mprimir...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 7;
            this.separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 8;
            this.arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarRecortarMenuItem,
            this.editarCopiarMenuItem,
            this.editarColarMenuItem,
            this.separator3MenuItem,
            this.editarIncluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarRecortarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarRecortarMenuItem, null);
            this.editarRecortarMenuItem.Index = 0;
            this.editarRecortarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.editarRecortarMenuItem.Text = "&Recortar";
            // 
            // editarCopiarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarCopiarMenuItem, null);
            this.editarCopiarMenuItem.Index = 1;
            this.editarCopiarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.editarCopiarMenuItem.Text = "&Copiar";
            // 
            // editarColarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarColarMenuItem, null);
            this.editarColarMenuItem.Index = 2;
            this.editarColarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.editarColarMenuItem.Text = "Co&lar";
            // 
            // separator3MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator3MenuItem, null);
            this.separator3MenuItem.Index = 3;
            this.separator3MenuItem.Text = "-";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 4;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 5;
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 0;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 1;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // separadorMenuItem4
            // 
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 2;
            this.separadorMenuItem4.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // menuItem2
            // 
            this.radarCommandList.SetCommand(this.menuItem2, null);
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // separator5MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator5MenuItem, null);
            this.separator5MenuItem.Index = 2;
            this.separator5MenuItem.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(138, 32);
            this.codigoTextBox.MaxLength = 3;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(10, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(232, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Novo Código:";
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(310, 32);
            this.novoCodigoTextBox.MaxLength = 3;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(10, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Descrição:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(138, 58);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(528, 20);
            this.descricaoTextBox.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(10, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Tipo:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(10, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Tolerância Perda DSR:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(10, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tolerância Horas Faltas:";
            // 
            // CatCheckBox
            // 
            this.CatCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.CatCheckBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.CatCheckBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.CatCheckBox, "GerarCAT");
            this.radarCommandList.SetCommand(this.CatCheckBox, null);
            this.CatCheckBox.Enabled = false;
            this.CatCheckBox.Location = new System.Drawing.Point(10, 348);
            this.CatCheckBox.Name = "CatCheckBox";
            this.CatCheckBox.Size = new System.Drawing.Size(240, 17);
            this.CatCheckBox.TabIndex = 18;
            this.CatCheckBox.Text = "Gerar Comunicação de Acidente de Trabalho";
            // 
            // tipoSituacaoComboBox
            // 
            this.tipoSituacaoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoSituacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoSituacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoSituacaoComboBox, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.tipoSituacaoComboBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.tipoSituacaoComboBox, "TipoSituacao");
            this.radarCommandList.SetCommand(this.tipoSituacaoComboBox, null);
            this.tipoSituacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoSituacaoComboBox.Filtro = new string[0];
            this.tipoSituacaoComboBox.Location = new System.Drawing.Point(138, 84);
            this.tipoSituacaoComboBox.MaxDropDownItems = 20;
            this.tipoSituacaoComboBox.Name = "tipoSituacaoComboBox";
            this.tipoSituacaoComboBox.Size = new System.Drawing.Size(528, 21);
            this.tipoSituacaoComboBox.Sorted = true;
            this.tipoSituacaoComboBox.TabIndex = 8;
            this.tipoSituacaoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoSituacaoComboBox_SelectedIndexChanged);
            // 
            // considerarHorasTrabalhadasCheckBox
            // 
            this.considerarHorasTrabalhadasCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.considerarHorasTrabalhadasCheckBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.considerarHorasTrabalhadasCheckBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.considerarHorasTrabalhadasCheckBox, "ConsideraHorasTrabalhadasCalculo");
            this.radarCommandList.SetCommand(this.considerarHorasTrabalhadasCheckBox, null);
            this.considerarHorasTrabalhadasCheckBox.Enabled = false;
            this.considerarHorasTrabalhadasCheckBox.Location = new System.Drawing.Point(10, 296);
            this.considerarHorasTrabalhadasCheckBox.Name = "considerarHorasTrabalhadasCheckBox";
            this.considerarHorasTrabalhadasCheckBox.Size = new System.Drawing.Size(198, 17);
            this.considerarHorasTrabalhadasCheckBox.TabIndex = 16;
            this.considerarHorasTrabalhadasCheckBox.Text = "Considerar como Horas Trabalhadas";
            // 
            // considerarDSRHECheckBox
            // 
            this.considerarDSRHECheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.considerarDSRHECheckBox, WK.Windows.Forms.DataBindActions.Update | WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.considerarDSRHECheckBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.considerarDSRHECheckBox, "ConsideraHorasDSRCalculo");
            this.radarCommandList.SetCommand(this.considerarDSRHECheckBox, null);
            this.considerarDSRHECheckBox.Enabled = false;
            this.considerarDSRHECheckBox.Location = new System.Drawing.Point(10, 322);
            this.considerarDSRHECheckBox.Name = "considerarDSRHECheckBox";
            this.considerarDSRHECheckBox.Size = new System.Drawing.Size(261, 17);
            this.considerarDSRHECheckBox.TabIndex = 17;
            this.considerarDSRHECheckBox.Text = "Considerar no cálculo do DSR sobre Horas Extras";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(10, 169);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Cor do texto:";
            // 
            // changeColorButton
            // 
            this.formDataBinder.SetBindActions(this.changeColorButton, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.changeColorButton, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.changeColorButton, null);
            this.radarCommandList.SetCommand(this.changeColorButton, null);
            this.changeColorButton.Location = new System.Drawing.Point(138, 164);
            this.changeColorButton.Name = "changeColorButton";
            this.changeColorButton.Size = new System.Drawing.Size(42, 23);
            this.changeColorButton.TabIndex = 14;
            this.changeColorButton.UseVisualStyleBackColor = true;
            this.changeColorButton.Click += new System.EventHandler(this.changeColorButton_Click);
            // 
            // estabilidadeGroupBox
            // 
            this.estabilidadeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.estabilidadeGroupBox, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.estabilidadeGroupBox, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.estabilidadeGroupBox, null);
            this.radarCommandList.SetCommand(this.estabilidadeGroupBox, null);
            this.estabilidadeGroupBox.Controls.Add(this.estabilidadeUserControl);
            this.estabilidadeGroupBox.Location = new System.Drawing.Point(3, 193);
            this.estabilidadeGroupBox.Name = "estabilidadeGroupBox";
            this.estabilidadeGroupBox.Size = new System.Drawing.Size(663, 97);
            this.estabilidadeGroupBox.TabIndex = 15;
            this.estabilidadeGroupBox.TabStop = false;
            this.estabilidadeGroupBox.Text = "Estabilidade";
            // 
            // estabilidadeUserControl
            // 
            this.formDataBinder.SetBindActions(this.estabilidadeUserControl, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.estabilidadeUserControl, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.estabilidadeUserControl, null);
            this.radarCommandList.SetCommand(this.estabilidadeUserControl, null);
            this.estabilidadeUserControl.Location = new System.Drawing.Point(10, 11);
            this.estabilidadeUserControl.Name = "estabilidadeUserControl";
            this.estabilidadeUserControl.Size = new System.Drawing.Size(646, 80);
            this.estabilidadeUserControl.TabIndex = 16;
            // 
            // horasFaltasControl
            // 
            this.formDataBinder.SetBindActions(this.horasFaltasControl, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.horasFaltasControl, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.horasFaltasControl, "ToleranciaHorasFalta");
            this.radarCommandList.SetCommand(this.horasFaltasControl, null);
            this.horasFaltasControl.Location = new System.Drawing.Point(138, 138);
            this.horasFaltasControl.Mask = "00:00";
            this.horasFaltasControl.Name = "horasFaltasControl";
            this.horasFaltasControl.PromptChar = '0';
            this.horasFaltasControl.Size = new System.Drawing.Size(42, 20);
            this.horasFaltasControl.TabIndex = 12;
            this.horasFaltasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.horasFaltasControl.TextChanged += new System.EventHandler(this.horasFaltasControl_TextChanged);
            // 
            // perdaHorasControl
            // 
            this.formDataBinder.SetBindActions(this.perdaHorasControl, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this.perdaHorasControl, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this.perdaHorasControl, "ToleranciaPerdaDSR");
            this.radarCommandList.SetCommand(this.perdaHorasControl, null);
            this.perdaHorasControl.Location = new System.Drawing.Point(138, 111);
            this.perdaHorasControl.Mask = "00:00";
            this.perdaHorasControl.Name = "perdaHorasControl";
            this.perdaHorasControl.PromptChar = '0';
            this.perdaHorasControl.Size = new System.Drawing.Size(42, 20);
            this.perdaHorasControl.TabIndex = 10;
            this.perdaHorasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.perdaHorasControl.TextChanged += new System.EventHandler(this.perdaHorasControl_TextChanged);
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = "Importar situações";
            this.importacaoCommand.ToolTipText = "Importar situações";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = "Exportar situações";
            this.exportacaoCommand.ToolTipText = "Exportar situações";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.estabilidadeGroupBox);
            this.dataPanel.Controls.Add(this.changeColorButton);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.considerarDSRHECheckBox);
            this.dataPanel.Controls.Add(this.horasFaltasControl);
            this.dataPanel.Controls.Add(this.perdaHorasControl);
            this.dataPanel.Controls.Add(this.considerarHorasTrabalhadasCheckBox);
            this.dataPanel.Controls.Add(this.novoCodigoTextBox);
            this.dataPanel.Controls.Add(this.tipoSituacaoComboBox);
            this.dataPanel.Controls.Add(this.CatCheckBox);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.label6);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 150);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(673, 420);
            this.dataPanel.TabIndex = 0;
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigosCustomValidator,
            this.novoCodigoCustomValidator,
            this.descricaoRequiredFieldValidator,
            this.tipoRequiredFieldValidator,
            this.tipoCompareValidator});
            // 
            // codigosCustomValidator
            // 
            this.codigosCustomValidator.ControlToValidate = this.codigoTextBox;
            this.codigosCustomValidator.CustomMessage = false;
            this.codigosCustomValidator.Enabled = true;
            this.codigosCustomValidator.ErrorMessage = "\"\"";
            this.codigosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.codigosCustomValidator_CustomValidation);
            // 
            // novoCodigoCustomValidator
            // 
            this.novoCodigoCustomValidator.ControlToValidate = this.novoCodigoTextBox;
            this.novoCodigoCustomValidator.CustomMessage = false;
            this.novoCodigoCustomValidator.Enabled = true;
            this.novoCodigoCustomValidator.ErrorMessage = "\"\"";
            this.novoCodigoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.codigosCustomValidator_CustomValidation);
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.CustomMessage = false;
            this.descricaoRequiredFieldValidator.Enabled = true;
            this.descricaoRequiredFieldValidator.ErrorMessage = "É necessário informar uma descrição";
            // 
            // tipoRequiredFieldValidator
            // 
            this.tipoRequiredFieldValidator.ControlToValidate = this.tipoSituacaoComboBox;
            this.tipoRequiredFieldValidator.CustomMessage = false;
            this.tipoRequiredFieldValidator.Enabled = true;
            this.tipoRequiredFieldValidator.ErrorMessage = "É necessário informar um tipo";
            // 
            // tipoCompareValidator
            // 
            this.tipoCompareValidator.ControlToValidate = this.tipoSituacaoComboBox;
            this.tipoCompareValidator.CustomMessage = false;
            this.tipoCompareValidator.Enabled = true;
            this.tipoCompareValidator.ErrorMessage = "É necessário informar um tipo";
            this.tipoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Display);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Date);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(673, 592);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Cadastro de Situações";
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.estabilidadeGroupBox.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Only suggests a code when a company is open, since situacaoList is filled from the open
		/// company's situations.
		/// </summary>
		private void OnNewInclusion(object sender, EventArgs e)
		{
			if (WK.Radar.RadarInstance.TemEmpresaAberta)
				SetNewCode();
		}
		
		/// <summary>
		/// After a save the codes are reloaded so the one just saved counts as used; with stored
		/// codes 1, 2 and 4 the next suggestion is 3.
		/// </summary>
		private void OnRegistroGravado(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			this.situacaoList.Clear();
			SituacaoRegistroEditor editor = this.Editor as SituacaoRegistroEditor;		
			foreach(WK.Radar.Objetos.Situacao situacaoAtual in editor.Biz.Busca())
				this.situacaoList.Add( situacaoAtual.Codigo );
			SetNewCode();
		}

		/// <summary>
		/// The binder copies only the bound controls, so color and stability, which have no
		/// binding, are copied by hand into every edited record.
		/// </summary>
		private void OnRecuperaRegistros(object sender,WK.Windows.Forms.RegistroEventArgs e)
		{
			formDataBinder.Recupera(e.Registros);
			foreach(WK.Radar.Objetos.Situacao situacao in e.Registros.GetEditados())
			{
				situacao.Color = this.changeColorButton.BackColor;
                situacao.Estabilidade = estabilidadeUserControl.GetEstabilidade();
			}
		}

		private void OnEmpresaInicializada(object sender, WK.Radar.EmpresaEventArgs e)
		{
			this.situacaoList.Clear();
			SituacaoRegistroEditor editor = this.Editor as SituacaoRegistroEditor;		
			foreach(WK.Radar.Objetos.Situacao situacaoAtual in editor.Biz.Busca())
				this.situacaoList.Add( situacaoAtual.Codigo );
			this.wkGrid.Reload();
			SetNewCode();
		}

		/// <summary>
		/// Both code boxes are rebound to "Codigo" here because okButton_Click unbinds one of them
		/// before saving.
		/// </summary>
		private void OnMostraRegistros(object sender,WK.Windows.Forms.RegistroEventArgs e)
		{
			formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
			formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
			formDataBinder.Mostra(e.Registros);
			// Only the first record's initial values drive stability, control enabling and the
			// color button.
			WK.Radar.Objetos.Situacao situacao = (WK.Radar.Objetos.Situacao)e.Registros[0].Inicial;
            estabilidadeUserControl.SetEstabilidade(situacao.Estabilidade);
			HabilitarControles(situacao.TipoSituacao);
			// In inclusion the code is typed in codigoTextBox; in alteration that box is locked
			// and a changed code is typed in novoCodigoTextBox.
			this.codigoTextBox.Enabled = this.Editor.EmInclusao;
			this.novoCodigoTextBox.Enabled = !this.Editor.EmInclusao;
			this.changeColorButton.BackColor = situacao.Color;

			// A new record has no grid row, so the selection is cleared and the cursor goes to the
			// code box.
			if( this.Editor.EmInclusao)
			{
				this.wkGrid.Selections.Clear();
				this.SetFocusIn(this.codigoTextBox);
			}
		}

		/// <summary>
		/// Counts up from 1 to the first value not in situacaoList; with codes 1, 2, 3 and 5
		/// stored, the box gets "4".
		/// </summary>
		private void SetNewCode()
		{
			ushort newCode = 1;

			while (situacaoList.Contains(newCode))
				newCode++;
			
			this.codigoTextBox.Text = newCode.ToString();
		}

        /// <summary>
        /// Checks the CAT rule first, then the validators; on success it saves and starts a fresh
        /// inclusion.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // A checked but disabled CAT box means the selected type does not allow CAT, so the
            // type reverts to the first selected record's initial type and nothing is saved.
            if( this.CatCheckBox.Checked && !this.CatCheckBox.Enabled)
            {
                MessageBox("Este tipo de situação não pode gerar CAT");
                this.tipoSituacaoComboBox.SelectedEnumValue = ((WK.Radar.Objetos.Situacao)this.Editor.Selecionados[0].Inicial).TipoSituacao;
                this.tipoSituacaoComboBox.Focus();
                return;
            }

			if (this.formValidator.IsValid)
			{
                Cursor = Cursors.WaitCursor;
				try
				{
					// Both code boxes bind to "Codigo"; the one not in use for the current mode is
					// unbound so Recupera takes the code only from the active box.
					if (this.Editor.EmInclusao)
                        formDataBinder.SetBindProperty(this.novoCodigoTextBox, "");
					else
						formDataBinder.SetBindProperty(this.codigoTextBox, "");
                    Editor.Recupera();
                    Editor.Grava();
                    // Returning to inclusion after the save leaves the panel ready for the next
                    // record.
                    Editor.OnInclusao();
                }
                finally
                {
                    // The finally block restores the cursor even when Recupera or Grava throws.
                    Cursor = Cursors.Arrow;
                }
            }
		}

		/// <summary>
		/// The submenu is rebuilt every time the item is selected so it reflects the grid's current
		/// column setup, and the new items are then registered with the command list.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}


		/// <summary>
		/// During inclusion, typing the code of an existing situation switches the editor to
		/// editing that situation instead of creating a duplicate.
		/// </summary>
		private void codigoTextBox_Validating(object sender, CancelEventArgs e)
		{
			if(Editor.EmInclusao)
            {
                ushort codigoval = WK.Conversao.ParaUshort(this.codigoTextBox.Text);
                if (codigoval > 0)
                {
                    WK.Radar.Objetos.Situacao situacao = (WK.Radar.Objetos.Situacao)this.Editor.Selecionados[0].Inicial;

                    // Skips the lookup when the typed code is already the current record's code.
                    if (situacao.Codigo != codigoval)
                    {
                        SituacaoRegistroEditor edit = this.Editor as SituacaoRegistroEditor;
                        WK.Radar.Objetos.Situacao codigoEditado = edit.Biz.Existe(codigoval);
                        if (codigoEditado != null)
                            Editor.EditaRegistros(new object[] { codigoEditado }, true);
                    }
                }
            }
		}

		/// <summary>
		/// An empty field is reset to "0:00" so the masked time box never stays blank.
		/// </summary>
		private void perdaHorasControl_TextChanged(object sender, System.EventArgs e)
		{
			if (this.perdaHorasControl.Text.Length == 0)
				this.perdaHorasControl.Text = "0:00";
		}

		private void horasFaltasControl_TextChanged(object sender, System.EventArgs e)
		{
			if (this.horasFaltasControl.Text.Length == 0)
				this.horasFaltasControl.Text = "0:00";
		}

		/// <summary>
		/// The handler ignores any sender that is not a TipoSituacaoComboBox.
		/// </summary>
		private void tipoSituacaoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WK.Radar.Windows.TipoSituacaoComboBox combo = sender as WK.Radar.Windows.TipoSituacaoComboBox;
			if (combo == null)
				return;
			this.HabilitarControles(combo.TipoSituacaoSelecionada);
		}

		/// <summary>
		/// Enables each dependent control according to the situation type; layout is suspended so
		/// the changes apply together.
		/// </summary>
		private void HabilitarControles(WK.Radar.Objetos.TipoSituacao tipoSituacao)
		{
			this.SuspendLayout();
			this.CatCheckBox.Enabled = WK.Radar.Objetos.Situacao.SituacaoGeraCAT(tipoSituacao);
			// Unchecking a disabled CAT box keeps a type that cannot generate CAT from being saved
			// with GerarCAT set.
			if (!this.CatCheckBox.Enabled)
				this.CatCheckBox.Checked = false;
			// Both tolerance fields follow the same type predicate.
			this.perdaHorasControl.Enabled = WK.Radar.Objetos.Situacao.SituacaoConsideraToteranciaHorasFalta(tipoSituacao);
			this.horasFaltasControl.Enabled = WK.Radar.Objetos.Situacao.SituacaoConsideraToteranciaHorasFalta(tipoSituacao);
			// Type Nenhum disables both calculation checkboxes; any other type enables them.
			this.considerarHorasTrabalhadasCheckBox.Enabled = tipoSituacao != WK.Radar.Objetos.TipoSituacao.Nenhum;
			this.considerarDSRHECheckBox.Enabled = tipoSituacao != WK.Radar.Objetos.TipoSituacao.Nenhum;
			this.ResumeLayout();
		}

		/// <summary>
		/// Shared by the validators of both code boxes; a disabled box is skipped, so only the box
		/// in use for the current mode is checked.
		/// </summary>
		private void codigosCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			WK.Windows.Forms.WKTextBox fim = sender as WK.Windows.Forms.WKTextBox;
			ushort val;

			if (fim != null)
			{
				if (fim.Enabled)
				{
					if (fim.Text.Length == 0)
					{
						e.ErrorMessage = "É necessário informar um código";
						e.IsValid = false;
						return;
					}
				
					val = 0;
					try
					{
						// A conversion failure clears the box and reports an invalid format rather
						// than letting the exception escape.
						val = WK.Conversao.ParaUshort(fim.Text);
					}
					catch (Exception)
					{
						fim.Text = "";
						e.ErrorMessage = "Formato de código inválido";
						e.IsValid = false;
						return;
					}
					// Zero is rejected, so a valid code is at least 1, matching the lowest value
					// SetNewCode suggests.
					if (val > 65535 || val == 0)
					{
						e.ErrorMessage = "O código possui um valor que excede o tamanho permitido ou é 0(zero)";
						e.IsValid = false;
					}
				}
			}
		}

		/// <summary>
		/// Columns with no MappingName get their text here; rows whose data source is not a
		/// Situacao keep the default style.
		/// </summary>
		private void wkGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
		{
			WK.Radar.Objetos.Situacao situacao = e.DataSource as WK.Radar.Objetos.Situacao;
			if (situacao == null) 
				return;
			
			if (e.Column == this.perdaDSRGridColumn)
			{
				// Hora.MinValue leaves the cell with its default text; otherwise 8 hours and 5
				// minutes shows as "008:05".
				if (situacao.ToleranciaPerdaDSR != WK.Hora.MinValue) 
					e.Style.Text = string.Format("{0:000}:{1:00}", situacao.ToleranciaPerdaDSR.Horas, situacao.ToleranciaPerdaDSR.Minutos);				 
			}
			else
			{
				if (e.Column == this.horasFaltaGridColumn)   
				{
					if (situacao.ToleranciaHorasFalta != WK.Hora.MinValue) 
						e.Style.Text = string.Format("{0:000}:{1:00}", situacao.ToleranciaHorasFalta.Horas, situacao.ToleranciaHorasFalta.Minutos);				 				
				}
				else
				{
					if (e.Column == this.gerarCatGridColumn)
					{
						// Boolean columns show "Sim" or "Não".
						e.Style.Text = situacao.GerarCAT ? "Sim" : "Não";
					}
					else
					{
						if (e.Column == this.considHorasTrabGridColumn)
						{
							e.Style.Text = situacao.ConsideraHorasTrabalhadasCalculo ? "Sim" : "Não";
						}
						else
						{
							if (e.Column == this.considHorasDSRGridColumn)
							{
								e.Style.Text = situacao.ConsideraHorasDSRCalculo ? "Sim" : "Não";
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Wired to the Cancel button, which is also the form's CancelButton, so Esc ends the whole
		/// application instead of just the edit.
		/// </summary>
		private void sairCommand_CommandExecute(object sender, System.EventArgs e)
		{
			Application.Exit();				
		}

		/// <summary>
		/// Runs the import dialog modally for the "SituacaoImp" function and disposes it
		/// afterwards, since a form shown with ShowDialog is not disposed on close.
		/// </summary>
		private void importacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			RadarImportacaoForm frm = new RadarImportacaoForm();
			frm.Modulo = WK.Radar.Modulo.Aplicacoes;
			frm.Funcao = "SituacaoImp";
			frm.Controle = this;
			frm.Text = "Importação de Situações";
			frm.ShowDialog(this.FindForm());

			// The application is refreshed only when rows were actually imported.
			if (frm.ImportouRegistros)
			{
				WK.Radar.Windows.RadarWinApp.Current.Atualiza();
			}
			frm.Dispose();
		}

		/// <summary>
		/// Same modal pattern as the import, for the "SituacaoExp" function, with no refresh
		/// because export changes no records.
		/// </summary>
		private void exportacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			RadarExportacaoForm frm = new RadarExportacaoForm();
			frm.Modulo = WK.Radar.Modulo.Aplicacoes;
			frm.Funcao = "SituacaoExp";
			frm.Controle = this;
			frm.Text = "Exportação de Situações";
			frm.ShowDialog(this.FindForm());
			frm.Dispose();
		}

		/// <summary>
		/// The button's BackColor holds the chosen color; the dialog opens on it, and
		/// OnRecuperaRegistros copies it into the edited records.
		/// </summary>
		private void changeColorButton_Click(object sender, EventArgs e)
		{
			this.colorDialog.Color = this.changeColorButton.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
				changeColorButton.BackColor = colorDialog.Color;
		}
	}

}
