/*
 * Shows an employee list filtered by a department tree, plus a panel whose five tabbed grids list
 * the work-card annotations of the selected employee. The grids cover union contributions,
 * vacations, salary changes, leaves and job changes. When the editor raises MostraRegistros, the
 * form binds the record and reloads every grid from Editor.AnotacaoCTPSBiz.Busca, splitting the
 * results by annotation type. Columns with no MappingName get their text from LoadCellStyle
 * handlers, which look up names through the editor's biz objects or through a union-name cache
 * that is reset whenever a company is initialized. The estouMostrandoRegistro flag keeps a record
 * being shown and the employee text box from re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace DFCTPS {
	public class MainForm : WK.Radar.Windows.RadarDataForm {
		/// <summary>
		/// Casts the base editor each time it is read; it returns null if base.Editor is ever
		/// replaced with a different editor type.
		/// </summary>
		internal AnotacaoCTPSRegistroEditor Editor {
			get { return base.Editor as AnotacaoCTPSRegistroEditor; }
		}
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.FuncionarioSimplificadoGrid wkGrid;
		private System.Windows.Forms.Splitter horzSplitter;
		private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.Panel dataPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelarButton;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarRecortarMenuItem;
		private System.Windows.Forms.MenuItem editarCopiarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem separator1MenuItem;
		private System.Windows.Forms.MenuItem separator2MenuItem;
		private System.Windows.Forms.MenuItem separator3MenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private Splitter vertSplitter;
		private WK.Radar.Windows.DepartamentoTreeView treeView;
		private ToolBarButton ToolBarButton;
		private MenuItem editarColarMenuItem;
		private WKTabControl ctpsTabControl;
		private TabPage contSindTabPage;
		private TabPage feriasTabPage;
		private TabPage altSalTabPage;
		private TabPage afastamentoTabPage;
		private WKGrid contSindicWKGrid;
		private WKGridColumn mesAnowContSindkGridColumn;
		private WKGridColumn valorContSindwkGridColumn;
		private WKGridColumn sindicatoContSindwkGridColumn;
		private WKGrid feriasWKGrid;
		private WKGridColumn periodoGozoGridColumn;
		private WKGridColumn periodoAbonoGridColumn;
		private WKGrid altSalWKGrid;
		private WKGridColumn dataAltSalGridColumn;
		private WKGridColumn valorAltSalGridColumn;
		private WKGrid afastamentosWKGrid;
		private WKGridColumn inicioAfastwkGridColumn;
		private WKGridColumn retornoAfastwkGridColumn;
		private WKGridColumn motivoAfastwkGridColumn;
		private WKGridColumn tipoAltSalGridColumn;
		private WKGridColumn periodoAquisitivoGridColumn;
		private WKGridColumn terminoAfastWkGridColumn;
		private WKGridColumn periodoConcessivoGridColumn;
		private WKGridColumn diasAbonoGridColumn;
		private WKGridColumn diasGozoGridColumn;
		private TabPage cargoTabPage;
		private WKGrid cargosGrid;
		private WKGridColumn cargoDataAlteracaoGridColumn;
		private WKGridColumn cargoDescricaoGridColumn;
		private WKGridColumn cargoCodigoGridColumn;
		private WKToolTipLabel descFuncionarioLabel;
		private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
		private Label empregadoLabel;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The five lists below are cleared and refilled on every employee shown, and each grid
		/// gets a ToArray snapshot of its list.
		/// </summary>
		private List<AnotacaoCTPSAfastamento> ctpsAftos;
		private List<AnotacaoCTPSCargo> ctpsCargos;
		private List<AnotacaoCTPSContribuicaoSindical> ctpsContrSind;
		private List<AnotacaoCTPSFerias> ctpsFerias;
		private List<AnotacaoCTPSReajusteSalarial> ctpsReaSal;
		private WKGridColumn historicoAltSalGridColumn;
		private WKTextBox contrFakeTextBox;
		private WKTextBox feriasFakeTextBox;
		private WKTextBox altSalFakeTextBox;
		private WKTextBox aftoFakeTextBox;
		private WKTextBox cargoFakeTextBox;

		/// <summary>
		/// The editor must be assigned before WKInitializeForm, which reads this.Editor to wire the
		/// status bar, the grid and the editor events.
		/// </summary>
		public MainForm() {
			AnotacaoCTPSRegistroEditor editor = new AnotacaoCTPSRegistroEditor();
			base.Editor = editor;

			this.ctpsAftos = new List<AnotacaoCTPSAfastamento>();
			this.ctpsCargos = new List<AnotacaoCTPSCargo>();
			this.ctpsContrSind = new List<AnotacaoCTPSContribuicaoSindical>();
			this.ctpsFerias = new List<AnotacaoCTPSFerias>();
			this.ctpsReaSal = new List<AnotacaoCTPSReajusteSalarial>();

			InitializeComponent();

			WKInitializeForm();
		}

		/// <summary>
		/// Only funcionarioTextBox is bound by the form binder (to "Id"); every other control gets
		/// a null bind property. Grid columns whose MappingName is null are filled in by the
		/// matching LoadCellStyle handler.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.wkGrid = new WK.Radar.Windows.FuncionarioSimplificadoGrid();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.horzSplitter = new System.Windows.Forms.Splitter();
			this.vertSplitter = new System.Windows.Forms.Splitter();
			this.treeView = new WK.Radar.Windows.DepartamentoTreeView();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.ToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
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
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.ctpsTabControl = new WK.Windows.Forms.WKTabControl();
			this.contSindTabPage = new System.Windows.Forms.TabPage();
			this.contrFakeTextBox = new WK.Windows.Forms.WKTextBox();
			this.contSindicWKGrid = new WK.Windows.Forms.WKGrid();
			this.mesAnowContSindkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.valorContSindwkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.sindicatoContSindwkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.feriasTabPage = new System.Windows.Forms.TabPage();
			this.feriasFakeTextBox = new WK.Windows.Forms.WKTextBox();
			this.feriasWKGrid = new WK.Windows.Forms.WKGrid();
			this.periodoAquisitivoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.periodoConcessivoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.diasGozoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.periodoGozoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.diasAbonoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.periodoAbonoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.altSalTabPage = new System.Windows.Forms.TabPage();
			this.altSalFakeTextBox = new WK.Windows.Forms.WKTextBox();
			this.altSalWKGrid = new WK.Windows.Forms.WKGrid();
			this.dataAltSalGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.valorAltSalGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.tipoAltSalGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.historicoAltSalGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.afastamentoTabPage = new System.Windows.Forms.TabPage();
			this.aftoFakeTextBox = new WK.Windows.Forms.WKTextBox();
			this.afastamentosWKGrid = new WK.Windows.Forms.WKGrid();
			this.inicioAfastwkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.terminoAfastWkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.retornoAfastwkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.motivoAfastwkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.cargoTabPage = new System.Windows.Forms.TabPage();
			this.cargoFakeTextBox = new WK.Windows.Forms.WKTextBox();
			this.cargosGrid = new WK.Windows.Forms.WKGrid();
			this.cargoDataAlteracaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.cargoCodigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.cargoDescricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.descFuncionarioLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.empregadoLabel = new System.Windows.Forms.Label();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.ctpsTabControl.SuspendLayout();
			this.contSindTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contSindicWKGrid)).BeginInit();
			this.feriasTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.feriasWKGrid)).BeginInit();
			this.altSalTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.altSalWKGrid)).BeginInit();
			this.afastamentoTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.afastamentosWKGrid)).BeginInit();
			this.cargoTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cargosGrid)).BeginInit();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wkGrid
			// 
			this.wkGrid.AllowDrop = true;
			this.wkGrid.AutoScroll = true;
			this.wkGrid.BackColor = System.Drawing.SystemColors.Window;
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.ExibirCargoFuncionario = true;
			this.wkGrid.ExibirDataAdmissaoFuncionario = true;
			this.wkGrid.ExibirDataDemissaoFuncionario = true;
			this.wkGrid.ExibirDepartamentoFuncionario = true;
			this.wkGrid.ExibirEscalaFuncionario = true;
			this.wkGrid.ExibirFilialFuncionario = true;
			this.wkGrid.Location = new System.Drawing.Point(163, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(579, 128);
			this.wkGrid.TabIndex = 4;
			this.wkGrid.TabStop = false;
			// 
			// exibirConfigurarListaMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(
					  new System.Windows.Forms.MenuItem[]{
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
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(163, 155);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(579, 3);
			this.horzSplitter.TabIndex = 6;
			this.horzSplitter.TabStop = false;
			// 
			// vertSplitter
			// 
			this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.vertSplitter, null);
			this.radarCommandList.SetCommand(this.vertSplitter, null);
			this.vertSplitter.Location = new System.Drawing.Point(160, 27);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(3, 447);
			this.vertSplitter.TabIndex = 5;
			this.vertSplitter.TabStop = false;
			// 
			// treeView
			// 
			this.formDataBinder.SetBindActions(this.treeView, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.treeView, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.treeView, null);
			this.radarCommandList.SetCommand(this.treeView, null);
			this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView.HideSelection = false;
			this.treeView.IncluirNodosFilhos = true;
			this.treeView.Location = new System.Drawing.Point(0, 27);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(160, 447);
			this.treeView.TabIndex = 3;
			this.treeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.treeView_SelecionouElementoRaiz);
			this.treeView.SelecionouDepartamento += new WK.Radar.Windows.DepartamentoTreeViewEventHandler(this.treeView_SelecionouDepartamento);
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.Buttons.AddRange(
					   new System.Windows.Forms.ToolBarButton[]{
                                                                   this.ToolBarButton});
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(742, 27);
			this.radarToolBar.TabIndex = 2;
			// 
			// ToolBarButton
			// 
			this.radarCommandList.SetCommand(this.ToolBarButton, null);
			this.ToolBarButton.Enabled = false;
			this.ToolBarButton.Name = "ToolBarButton";
			this.ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.ToolBarButton.Visible = false;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.Location = new System.Drawing.Point(0, 474);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(742, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(412, 279);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.cancelarButton.CausesValidation = false;
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(492, 279);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 6;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.radarCommandList.SetCommand(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(12, 8);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 2;
			this.acaoLabel.Text = "Inclusão";
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(
					 new System.Windows.Forms.MenuItem[]{
                                                             this.arquivoAbrirEmpresaMenuItem,
                                                             this.arquivoFecharEmpresaMenuItem,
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
			// separator1MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator1MenuItem, null);
			this.separator1MenuItem.Index = 2;
			this.separator1MenuItem.Text = "-";
			this.separator1MenuItem.Visible = false;
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "&Imprimir...";
			this.arquivoImprimirMenuItem.Visible = false;
			// 
			// separator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator2MenuItem, null);
			this.separator2MenuItem.Index = 4;
			this.separator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 5;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
			// 
			// editarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarMenuItem, null);
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(
					new System.Windows.Forms.MenuItem[]{
                                                            this.editarRecortarMenuItem,
                                                            this.editarCopiarMenuItem,
                                                            this.editarColarMenuItem,
                                                            this.separator3MenuItem,
                                                            this.editarIncluirMenuItem,
                                                            this.editarExcluirMenuItem,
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
			// editarExcluirMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
			this.editarExcluirMenuItem.Index = 5;
			this.editarExcluirMenuItem.Text = "&Excluir";
			// 
			// editarLimparMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
			this.editarLimparMenuItem.Index = 6;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// exibirMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirMenuItem, null);
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(
					new System.Windows.Forms.MenuItem[]{
                                                            this.exibirBarraStatusMenuItem,
                                                            this.separadorMenuItem4,
                                                            this.exibirBarraFerramentasMenuItem,
                                                            this.exibirAtualizarMenuItem,
                                                            this.menuItem2,
                                                            this.exibirFiltroMenuItem,
                                                            this.exibirConfigurarListaMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			// 
			// exibirBarraStatusMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
			this.exibirBarraStatusMenuItem.Index = 0;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			// 
			// separadorMenuItem4
			// 
			this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
			this.separadorMenuItem4.Index = 1;
			this.separadorMenuItem4.Text = "-";
			// 
			// exibirBarraFerramentasMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
			this.exibirBarraFerramentasMenuItem.Index = 2;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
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
			// exibirFiltroMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
			this.exibirFiltroMenuItem.Index = 5;
			this.exibirFiltroMenuItem.Text = "&Filtro...";
			this.exibirFiltroMenuItem.Visible = false;
			// 
			// ajudaMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(
					   new System.Windows.Forms.MenuItem[]{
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
			// ctpsTabControl
			// 
			this.ctpsTabControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.ctpsTabControl, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.ctpsTabControl, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.ctpsTabControl, null);
			this.radarCommandList.SetCommand(this.ctpsTabControl, null);
			this.ctpsTabControl.Controls.Add(this.contSindTabPage);
			this.ctpsTabControl.Controls.Add(this.feriasTabPage);
			this.ctpsTabControl.Controls.Add(this.altSalTabPage);
			this.ctpsTabControl.Controls.Add(this.afastamentoTabPage);
			this.ctpsTabControl.Controls.Add(this.cargoTabPage);
			this.ctpsTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.ctpsTabControl.Location = new System.Drawing.Point(14, 57);
			this.ctpsTabControl.Name = "ctpsTabControl";
			this.ctpsTabControl.SelectedIndex = 0;
			this.ctpsTabControl.Size = new System.Drawing.Size(553, 213);
			this.ctpsTabControl.TabIndex = 1;
			// 
			// contSindTabPage
			// 
			this.contSindTabPage.Controls.Add(this.contrFakeTextBox);
			this.contSindTabPage.Controls.Add(this.contSindicWKGrid);
			this.contSindTabPage.Location = new System.Drawing.Point(4, 22);
			this.contSindTabPage.Name = "contSindTabPage";
			this.contSindTabPage.Size = new System.Drawing.Size(545, 187);
			this.contSindTabPage.TabIndex = 1;
			this.contSindTabPage.Text = "Contribuições Sindicais";
			this.contSindTabPage.UseVisualStyleBackColor = true;
			// 
			// contrFakeTextBox
			// 
			this.formDataBinder.SetBindActions(this.contrFakeTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.contrFakeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.contrFakeTextBox, null);
			this.radarCommandList.SetCommand(this.contrFakeTextBox, null);
			this.contrFakeTextBox.Location = new System.Drawing.Point(8, 8);
			this.contrFakeTextBox.Name = "contrFakeTextBox";
			this.contrFakeTextBox.Size = new System.Drawing.Size(0, 20);
			this.contrFakeTextBox.TabIndex = 0;
			// 
			// contSindicWKGrid
			// 
			this.contSindicWKGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.contSindicWKGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.contSindicWKGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.contSindicWKGrid, null);
			this.contSindicWKGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.mesAnowContSindkGridColumn,
            this.valorContSindwkGridColumn,
            this.sindicatoContSindwkGridColumn});
			this.radarCommandList.SetCommand(this.contSindicWKGrid, null);
			this.contSindicWKGrid.Location = new System.Drawing.Point(16, 16);
			this.contSindicWKGrid.Name = "contSindicWKGrid";
			this.contSindicWKGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.contSindicWKGrid.Size = new System.Drawing.Size(512, 154);
			this.contSindicWKGrid.TabIndex = 1;
			this.contSindicWKGrid.TabStop = false;
			this.contSindicWKGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.contSindicWKGrid_LoadCellStyle);
			// 
			// mesAnowContSindkGridColumn
			// 
			this.mesAnowContSindkGridColumn.DefaultWidth = 90;
			this.mesAnowContSindkGridColumn.MappingName = null;
			this.mesAnowContSindkGridColumn.Text = "Mês/Ano";
			// 
			// valorContSindwkGridColumn
			// 
			this.valorContSindwkGridColumn.DefaultWidth = 80;
			this.valorContSindwkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.valorContSindwkGridColumn.MappingName = "ValorContribuicao";
			this.valorContSindwkGridColumn.Text = "Valor";
			// 
			// sindicatoContSindwkGridColumn
			// 
			this.sindicatoContSindwkGridColumn.DefaultWidth = 310;
			this.sindicatoContSindwkGridColumn.MappingName = null;
			this.sindicatoContSindwkGridColumn.Text = "Sindicato";
			// 
			// feriasTabPage
			// 
			this.feriasTabPage.Controls.Add(this.feriasFakeTextBox);
			this.feriasTabPage.Controls.Add(this.feriasWKGrid);
			this.feriasTabPage.Location = new System.Drawing.Point(4, 22);
			this.feriasTabPage.Name = "feriasTabPage";
			this.feriasTabPage.Size = new System.Drawing.Size(545, 187);
			this.feriasTabPage.TabIndex = 2;
			this.feriasTabPage.Text = "Férias  ";
			this.feriasTabPage.UseVisualStyleBackColor = true;
			// 
			// feriasFakeTextBox
			// 
			this.formDataBinder.SetBindActions(this.feriasFakeTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.feriasFakeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.feriasFakeTextBox, null);
			this.radarCommandList.SetCommand(this.feriasFakeTextBox, null);
			this.feriasFakeTextBox.Location = new System.Drawing.Point(8, 8);
			this.feriasFakeTextBox.Name = "feriasFakeTextBox";
			this.feriasFakeTextBox.Size = new System.Drawing.Size(0, 20);
			this.feriasFakeTextBox.TabIndex = 0;
			// 
			// feriasWKGrid
			// 
			this.feriasWKGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.feriasWKGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.feriasWKGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.feriasWKGrid, null);
			this.feriasWKGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.periodoAquisitivoGridColumn,
            this.periodoConcessivoGridColumn,
            this.diasGozoGridColumn,
            this.periodoGozoGridColumn,
            this.diasAbonoGridColumn,
            this.periodoAbonoGridColumn});
			this.radarCommandList.SetCommand(this.feriasWKGrid, null);
			this.feriasWKGrid.Location = new System.Drawing.Point(16, 16);
			this.feriasWKGrid.Name = "feriasWKGrid";
			this.feriasWKGrid.Size = new System.Drawing.Size(512, 154);
			this.feriasWKGrid.TabIndex = 1;
			this.feriasWKGrid.TabStop = false;
			this.feriasWKGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.feriasWKGrid_LoadCellStyle);
			// 
			// periodoAquisitivoGridColumn
			// 
			this.periodoAquisitivoGridColumn.DefaultWidth = 137;
			this.periodoAquisitivoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.periodoAquisitivoGridColumn.MappingName = null;
			this.periodoAquisitivoGridColumn.Text = "Período Aquisitivo";
			// 
			// periodoConcessivoGridColumn
			// 
			this.periodoConcessivoGridColumn.DefaultWidth = 137;
			this.periodoConcessivoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.periodoConcessivoGridColumn.MappingName = null;
			this.periodoConcessivoGridColumn.Text = "Período Concessivo";
			// 
			// diasGozoGridColumn
			// 
			this.diasGozoGridColumn.DefaultWidth = 70;
			this.diasGozoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.diasGozoGridColumn.MappingName = null;
			this.diasGozoGridColumn.Text = "Dias Gozo";
			// 
			// periodoGozoGridColumn
			// 
			this.periodoGozoGridColumn.DefaultWidth = 137;
			this.periodoGozoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.periodoGozoGridColumn.MappingName = null;
			this.periodoGozoGridColumn.Text = "Período Gozo";
			// 
			// diasAbonoGridColumn
			// 
			this.diasAbonoGridColumn.DefaultWidth = 70;
			this.diasAbonoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.diasAbonoGridColumn.MappingName = null;
			this.diasAbonoGridColumn.Text = "Dias Abono";
			// 
			// periodoAbonoGridColumn
			// 
			this.periodoAbonoGridColumn.DefaultWidth = 137;
			this.periodoAbonoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.periodoAbonoGridColumn.MappingName = null;
			this.periodoAbonoGridColumn.Text = "Período Abono";
			// 
			// altSalTabPage
			// 
			this.altSalTabPage.Controls.Add(this.altSalFakeTextBox);
			this.altSalTabPage.Controls.Add(this.altSalWKGrid);
			this.altSalTabPage.Location = new System.Drawing.Point(4, 22);
			this.altSalTabPage.Name = "altSalTabPage";
			this.altSalTabPage.Size = new System.Drawing.Size(545, 187);
			this.altSalTabPage.TabIndex = 3;
			this.altSalTabPage.Text = "Alterações Salariais";
			this.altSalTabPage.UseVisualStyleBackColor = true;
			// 
			// altSalFakeTextBox
			// 
			this.formDataBinder.SetBindActions(this.altSalFakeTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.altSalFakeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.altSalFakeTextBox, null);
			this.radarCommandList.SetCommand(this.altSalFakeTextBox, null);
			this.altSalFakeTextBox.Location = new System.Drawing.Point(8, 8);
			this.altSalFakeTextBox.Name = "altSalFakeTextBox";
			this.altSalFakeTextBox.Size = new System.Drawing.Size(0, 20);
			this.altSalFakeTextBox.TabIndex = 0;
			// 
			// altSalWKGrid
			// 
			this.altSalWKGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.altSalWKGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.altSalWKGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.altSalWKGrid, null);
			this.altSalWKGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.dataAltSalGridColumn,
            this.valorAltSalGridColumn,
            this.tipoAltSalGridColumn,
            this.historicoAltSalGridColumn});
			this.radarCommandList.SetCommand(this.altSalWKGrid, null);
			this.altSalWKGrid.Location = new System.Drawing.Point(16, 16);
			this.altSalWKGrid.Name = "altSalWKGrid";
			this.altSalWKGrid.Size = new System.Drawing.Size(512, 154);
			this.altSalWKGrid.TabIndex = 1;
			this.altSalWKGrid.TabStop = false;
			this.altSalWKGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.altSalWKGrid_LoadCellStyle);
			// 
			// dataAltSalGridColumn
			// 
			this.dataAltSalGridColumn.DefaultWidth = 90;
			this.dataAltSalGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.dataAltSalGridColumn.MappingName = "DataReajuste";
			this.dataAltSalGridColumn.Text = "Data";
			// 
			// valorAltSalGridColumn
			// 
			this.valorAltSalGridColumn.DefaultWidth = 80;
			this.valorAltSalGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.valorAltSalGridColumn.MappingName = null;
			this.valorAltSalGridColumn.Text = "Valor";
			// 
			// tipoAltSalGridColumn
			// 
			this.tipoAltSalGridColumn.MappingName = "TipoSalario";
			this.tipoAltSalGridColumn.Text = "Tipo Salário";
			// 
			// historicoAltSalGridColumn
			// 
			this.historicoAltSalGridColumn.DefaultWidth = 200;
			this.historicoAltSalGridColumn.MappingName = null;
			this.historicoAltSalGridColumn.Text = "Histórico";
			// 
			// afastamentoTabPage
			// 
			this.afastamentoTabPage.Controls.Add(this.aftoFakeTextBox);
			this.afastamentoTabPage.Controls.Add(this.afastamentosWKGrid);
			this.afastamentoTabPage.Location = new System.Drawing.Point(4, 22);
			this.afastamentoTabPage.Name = "afastamentoTabPage";
			this.afastamentoTabPage.Size = new System.Drawing.Size(545, 187);
			this.afastamentoTabPage.TabIndex = 4;
			this.afastamentoTabPage.Text = "Afastamentos  ";
			this.afastamentoTabPage.UseVisualStyleBackColor = true;
			// 
			// aftoFakeTextBox
			// 
			this.formDataBinder.SetBindActions(this.aftoFakeTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.aftoFakeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.aftoFakeTextBox, null);
			this.radarCommandList.SetCommand(this.aftoFakeTextBox, null);
			this.aftoFakeTextBox.Location = new System.Drawing.Point(8, 8);
			this.aftoFakeTextBox.Name = "aftoFakeTextBox";
			this.aftoFakeTextBox.Size = new System.Drawing.Size(0, 20);
			this.aftoFakeTextBox.TabIndex = 0;
			// 
			// afastamentosWKGrid
			// 
			this.afastamentosWKGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.afastamentosWKGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.afastamentosWKGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.afastamentosWKGrid, null);
			this.afastamentosWKGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.inicioAfastwkGridColumn,
            this.terminoAfastWkGridColumn,
            this.retornoAfastwkGridColumn,
            this.motivoAfastwkGridColumn});
			this.radarCommandList.SetCommand(this.afastamentosWKGrid, null);
			this.afastamentosWKGrid.Location = new System.Drawing.Point(16, 16);
			this.afastamentosWKGrid.Name = "afastamentosWKGrid";
			this.afastamentosWKGrid.Size = new System.Drawing.Size(512, 154);
			this.afastamentosWKGrid.TabIndex = 1;
			this.afastamentosWKGrid.TabStop = false;
			this.afastamentosWKGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.afastamentosWKGrid_LoadCellStyle);
			// 
			// inicioAfastwkGridColumn
			// 
			this.inicioAfastwkGridColumn.DefaultWidth = 90;
			this.inicioAfastwkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.inicioAfastwkGridColumn.MappingName = "DataInicio";
			this.inicioAfastwkGridColumn.Text = "Início";
			// 
			// terminoAfastWkGridColumn
			// 
			this.terminoAfastWkGridColumn.DefaultWidth = 90;
			this.terminoAfastWkGridColumn.MappingName = "DataTermino";
			this.terminoAfastWkGridColumn.Text = "Término";
			// 
			// retornoAfastwkGridColumn
			// 
			this.retornoAfastwkGridColumn.DefaultWidth = 90;
			this.retornoAfastwkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.retornoAfastwkGridColumn.MappingName = "DataRetorno";
			this.retornoAfastwkGridColumn.Text = "Retorno";
			// 
			// motivoAfastwkGridColumn
			// 
			this.motivoAfastwkGridColumn.DefaultWidth = 220;
			this.motivoAfastwkGridColumn.MappingName = null;
			this.motivoAfastwkGridColumn.Text = "Motivo";
			// 
			// cargoTabPage
			// 
			this.cargoTabPage.Controls.Add(this.cargoFakeTextBox);
			this.cargoTabPage.Controls.Add(this.cargosGrid);
			this.cargoTabPage.Location = new System.Drawing.Point(4, 22);
			this.cargoTabPage.Name = "cargoTabPage";
			this.cargoTabPage.Size = new System.Drawing.Size(545, 187);
			this.cargoTabPage.TabIndex = 5;
			this.cargoTabPage.Text = "Alterações de Cargo";
			this.cargoTabPage.UseVisualStyleBackColor = true;
			// 
			// cargoFakeTextBox
			// 
			this.formDataBinder.SetBindActions(this.cargoFakeTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.cargoFakeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.cargoFakeTextBox, null);
			this.radarCommandList.SetCommand(this.cargoFakeTextBox, null);
			this.cargoFakeTextBox.Location = new System.Drawing.Point(8, 8);
			this.cargoFakeTextBox.Name = "cargoFakeTextBox";
			this.cargoFakeTextBox.Size = new System.Drawing.Size(0, 20);
			this.cargoFakeTextBox.TabIndex = 0;
			// 
			// cargosGrid
			// 
			this.cargosGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.formDataBinder.SetBindActions(this.cargosGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.cargosGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.cargosGrid, null);
			this.cargosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.cargoDataAlteracaoGridColumn,
            this.cargoCodigoGridColumn,
            this.cargoDescricaoGridColumn});
			this.radarCommandList.SetCommand(this.cargosGrid, null);
			this.cargosGrid.Location = new System.Drawing.Point(16, 16);
			this.cargosGrid.Name = "cargosGrid";
			this.cargosGrid.Size = new System.Drawing.Size(512, 154);
			this.cargosGrid.TabIndex = 1;
			this.cargosGrid.TabStop = false;
			this.cargosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.cargosGrid_LoadCellStyle);
			// 
			// cargoDataAlteracaoGridColumn
			// 
			this.cargoDataAlteracaoGridColumn.DefaultWidth = 90;
			this.cargoDataAlteracaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.cargoDataAlteracaoGridColumn.MappingName = "DataAlteracao";
			this.cargoDataAlteracaoGridColumn.Text = "Data";
			// 
			// cargoCodigoGridColumn
			// 
			this.cargoCodigoGridColumn.DefaultWidth = 90;
			this.cargoCodigoGridColumn.MappingName = null;
			this.cargoCodigoGridColumn.Text = "Código";
			// 
			// cargoDescricaoGridColumn
			// 
			this.cargoDescricaoGridColumn.DefaultWidth = 300;
			this.cargoDescricaoGridColumn.MappingName = null;
			this.cargoDescricaoGridColumn.Text = "Descrição";
			// 
			// funcionarioTextBox
			// 
			this.formDataBinder.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.funcionarioTextBox, "Id");
			this.radarCommandList.SetCommand(this.funcionarioTextBox, null);
			this.funcionarioTextBox.DescricaoLabel = this.descFuncionarioLabel;
			this.funcionarioTextBox.ExibirDemitidos = true;
			this.funcionarioTextBox.FilialTextBox = null;
			this.funcionarioTextBox.GeneroMasculino = true;
			this.funcionarioTextBox.Location = new System.Drawing.Point(81, 27);
			this.funcionarioTextBox.Name = "funcionarioTextBox";
			this.funcionarioTextBox.Numerico = true;
			this.funcionarioTextBox.ObjetosSelecionados = null;
			this.funcionarioTextBox.Size = new System.Drawing.Size(80, 20);
			this.funcionarioTextBox.TabIndex = 0;
			this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
			// 
			// descFuncionarioLabel
			// 
			this.descFuncionarioLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.descFuncionarioLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.descFuncionarioLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.descFuncionarioLabel, null);
			this.radarCommandList.SetCommand(this.descFuncionarioLabel, null);
			this.descFuncionarioLabel.Location = new System.Drawing.Point(167, 33);
			this.descFuncionarioLabel.Name = "descFuncionarioLabel";
			this.descFuncionarioLabel.Size = new System.Drawing.Size(400, 16);
			this.descFuncionarioLabel.TabIndex = 4;
			// 
			// empregadoLabel
			// 
			this.formDataBinder.SetBindActions(this.empregadoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.empregadoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this.empregadoLabel, null);
			this.empregadoLabel.Location = new System.Drawing.Point(15, 33);
			this.empregadoLabel.Name = "empregadoLabel";
			this.empregadoLabel.Size = new System.Drawing.Size(76, 16);
			this.empregadoLabel.TabIndex = 3;
			this.empregadoLabel.Text = "Empregado:";
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.funcionarioTextBox);
			this.dataPanel.Controls.Add(this.ctpsTabControl);
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Controls.Add(this.empregadoLabel);
			this.dataPanel.Controls.Add(this.descFuncionarioLabel);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(163, 158);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(579, 316);
			this.dataPanel.TabIndex = 0;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(
					  new System.Windows.Forms.MenuItem[]{
                                                              this.arquivoMenuItem,
                                                              this.editarMenuItem,
                                                              this.exibirMenuItem,
                                                              this.ajudaMenuItem});
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Nenhum);
			this.formDataBinder.SetBindProperty(this, null);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(742, 496);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "MainForm";
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.ctpsTabControl.ResumeLayout(false);
			this.contSindTabPage.ResumeLayout(false);
			this.contSindTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.contSindicWKGrid)).EndInit();
			this.feriasTabPage.ResumeLayout(false);
			this.feriasTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.feriasWKGrid)).EndInit();
			this.altSalTabPage.ResumeLayout(false);
			this.altSalTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.altSalWKGrid)).EndInit();
			this.afastamentoTabPage.ResumeLayout(false);
			this.afastamentoTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.afastamentosWKGrid)).EndInit();
			this.cargoTabPage.ResumeLayout(false);
			this.cargoTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cargosGrid)).EndInit();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The components container owns the command list, the main menu and the tooltip label, so
		/// disposing it releases them together with the form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (this.components != null) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs after InitializeComponent and overrides designer state: it hides print, filter,
		/// delete and search, enables OK (the designer leaves it disabled), and binds the menu
		/// items to the command list's commands.
		/// </summary>
		private void WKInitializeForm() {
			this.separator1MenuItem.Visible = false;

			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.None;
			this.arquivoImprimirMenuItem.Visible = false;

			// The filter, delete, search and about buttons are exposed by RadarToolBar itself
			// rather than created in this form, so they can only be hidden here.
			this.radarToolBar.FiltroToolBarButton.Visible = false;

			this.exibirFiltroMenuItem.Visible = false;

			this.radarToolBar.ExcluirToolBarButton.Visible = false;

			this.editarExcluirMenuItem.Visible = false;

			this.Editor.StatusBar = this.radarStatusBar;
			this.wkGrid.Editor = this.Editor;
			// These two subscriptions link the editor to the form binder: MostraRegistros pushes
			// records into the controls and RecuperaRegistros pulls control values back.
			this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnMostraRegistros);
			this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnRecuperaRegistros);

			// The command list has to know the grid before the commands are assigned, since
			// commands such as Atualizar and Incluir act on it.
			this.radarCommandList.Grid = this.wkGrid;
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			// The Sair menu item is also bound directly to OnSair by the designer, so it is
			// reached both through this command and through that Click handler.
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.editarCopiarMenuItem, this.radarCommandList.CopiarCommand);
			this.radarCommandList.SetCommand(this.editarColarMenuItem, this.radarCommandList.ColarCommand);
			this.radarCommandList.SetCommand(this.editarRecortarMenuItem, this.radarCommandList.RecortarCommand);

			this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.LocalizarToolBarButton.Visible = false;

			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;

			this.okButton.Enabled = true;

			this.empregadoLabel.Text = WK.StringHelper.FirstCharToUpper(WK.Radar.Objetos.Funcionario.DescricaoTela) + ":";

			// This subscribes to a static event on RadarInstance, so each time a company is
			// initialized this form rebuilds its tree and drops its union cache.
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
		}

		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e) {
			this.treeView.PopulateTree();
			// Setting the cache to null makes the next GetNomeSindicato call reload union names
			// for the company that was just opened.
			this.sindicatos = null;
		}

		#region Eventos
		/// <summary>
		/// Rebuilds the submenu each time the item is selected, so the list settings reflect the
		/// grid's current columns. Until the first rebuild, the designer's empty placeholder child
		/// is the only entry under the item.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e) {
			//
			// limpa os itens
			//
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();

			//
			// adiciona o menu de configuração
			//
			this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			//
			// atribui os menus ao comandlist
			//
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		/// <summary>
		/// When true, the next funcionarioTextBox RegistroChanged only resets the flag and does not
		/// start another edit.
		/// </summary>
		private bool estouMostrandoRegistro = false;

		/// <summary>
		/// The Cancelar button and the Sair menu item both end the whole application, not just this
		/// form.
		/// </summary>
		private void OnSair(object sender, EventArgs e) {
			Application.Exit();
		}

		private void okButton_Click(object sender, EventArgs e) {
			// Nothing happens when validation fails. On success the steps run in order: controls
			// are read back into the record, the record is saved, and the editor returns to
			// inclusion mode. The cursor is restored even if a step throws.
			if (this.formValidator.IsValid) {
				this.Cursor = Cursors.WaitCursor;
				try {
					this.Editor.Recupera();
					this.Editor.Grava();
					this.Editor.OnInclusao();
				}
				finally {
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e) {
			this.formDataBinder.Recupera(e.Registros);
		}

		/// <summary>
		/// The flag is raised before the binder writes into the controls, so the text-box change
		/// this may cause is consumed by funcionarioTextBox_RegistroChanged.
		/// </summary>
		private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e) {
			this.estouMostrandoRegistro = true;

			this.formDataBinder.Mostra(e.Registros);

			// Assumes the editor has at least one selected entry. A null cast result means the
			// entry is not a FuncionarioSimplificado, and the grids are then emptied through id 0.
			WK.Radar.Objetos.FuncionarioSimplificado funcSimples = this.Editor.Selecionados[0].Inicial as WK.Radar.Objetos.FuncionarioSimplificado;

			// With no employee there is nothing whose echo needs suppressing, so the flag is
			// cleared right away.
			if (funcSimples == null)
				this.estouMostrandoRegistro = false;

			MostraAnotacoesCTPSNasGrids(funcSimples != null ? funcSimples.Id : 0);

			// In inclusion mode the employee-list selection is cleared and focus goes to the first
			// input control so a new employee can be entered.
			if (this.Editor.EmInclusao) {
				this.wkGrid.Selections.Clear();
				base.SetFocusInPrimeiroControle();
			}
		}

		/// <summary>
		/// An id of 0 skips the lookup and leaves all five grids empty. Each annotation goes to
		/// exactly one list by its TipoAnotacaoCTPS, and a type not listed in the switch is
		/// ignored.
		/// </summary>
		private void MostraAnotacoesCTPSNasGrids(uint idFuncionario) {
			this.ctpsAftos.Clear();
			this.ctpsCargos.Clear();
			this.ctpsContrSind.Clear();
			this.ctpsFerias.Clear();
			this.ctpsReaSal.Clear();

			if (idFuncionario != 0) {
				WK.Radar.Objetos.AnotacaoCTPS[] rets = Editor.AnotacaoCTPSBiz.Busca(idFuncionario);

				foreach (WK.Radar.Objetos.AnotacaoCTPS ret in rets) {
					// The cast in each case depends on the type tag matching the runtime class. A
					// mismatch throws InvalidCastException.
					switch (ret.TipoAnotacaoCTPS) {
						case TipoAnotacao.Afastamento: this.ctpsAftos.Add((AnotacaoCTPSAfastamento)ret); break;
						case TipoAnotacao.Cargo: this.ctpsCargos.Add((AnotacaoCTPSCargo)ret); break;
						case TipoAnotacao.ContribuicaoSindical: this.ctpsContrSind.Add((AnotacaoCTPSContribuicaoSindical)ret); break;
						case TipoAnotacao.Ferias: this.ctpsFerias.Add((AnotacaoCTPSFerias)ret); break;
						case TipoAnotacao.ReajusteSalarial: this.ctpsReaSal.Add((AnotacaoCTPSReajusteSalarial)ret); break;
					}
				}
			}

			// Each grid gets a fresh array, is sorted ascending on grid column index 1 and is then
			// reloaded. The same three steps repeat for the other four grids.
			this.contSindicWKGrid.DataSource = this.ctpsContrSind.ToArray();
			this.contSindicWKGrid.GridControl.SortColumn(1, System.ComponentModel.ListSortDirection.Ascending);
			this.contSindicWKGrid.Reload();

			this.feriasWKGrid.DataSource = this.ctpsFerias.ToArray();
			this.feriasWKGrid.GridControl.SortColumn(1, System.ComponentModel.ListSortDirection.Ascending);
			this.feriasWKGrid.Reload();

			this.altSalWKGrid.DataSource = this.ctpsReaSal.ToArray();
			this.altSalWKGrid.GridControl.SortColumn(1, System.ComponentModel.ListSortDirection.Ascending);
			this.altSalWKGrid.Reload();

			this.afastamentosWKGrid.DataSource = this.ctpsAftos.ToArray();
			this.afastamentosWKGrid.GridControl.SortColumn(1, System.ComponentModel.ListSortDirection.Ascending);
			this.afastamentosWKGrid.Reload();

			this.cargosGrid.DataSource = this.ctpsCargos.ToArray();
			this.cargosGrid.GridControl.SortColumn(1, System.ComponentModel.ListSortDirection.Ascending);
			this.cargosGrid.Reload();
		}

		/// <summary>
		/// A null department list skips the editor call, but the employee grid is still reloaded
		/// with whatever filter the editor already holds.
		/// </summary>
		private void treeView_SelecionouDepartamento(object sender, WK.Radar.Windows.DepartamentoTreeViewEventArgs e) {
			this.Cursor = Cursors.WaitCursor;

			if (e.Departamentos != null)
				this.Editor.SelecionouDepartamento(e.Departamentos);

			this.wkGrid.Reload();

			this.Cursor = Cursors.Arrow;
		}

		private void treeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			// Selecting the root passes null, which the editor receives in place of a department
			// list before the grid is reloaded.
			this.Editor.SelecionouDepartamento(null);
			this.wkGrid.Reload();
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Maps union id to name for the current company. It is built lazily on first use and reset
		/// to null by OnInicializouEmpresa.
		/// </summary>
		private Dictionary<ushort, string> sindicatos;
		/// <summary>
		/// The first call loads every union through reflection: the biz type, built with the
		/// current company, has its parameterless Busca invoked. If the assembly is not found, the
		/// cache stays empty and every lookup returns an empty string until the next company
		/// initialization.
		/// </summary>
		private string GetNomeSindicato(ushort idSindicato) {
			if (this.sindicatos == null) {
				this.sindicatos = new Dictionary<ushort, string>();

				System.Reflection.Assembly asm = WK.ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP");
				if (asm != null) {
					// The true argument makes GetType throw if the assembly lacks the biz type,
					// rather than returning null.
					System.Type type = asm.GetType("WK.Radar.Folha.Biz.SindicatoBiz", true);

					WK.Radar.Biz.BaseBiz biz = Activator.CreateInstance(type, new object[] { WK.Radar.RadarInstance.EmpresaAtual }) as WK.Radar.Biz.BaseBiz;

					System.Reflection.MethodInfo met = type.GetMethod("Busca", new System.Type[0]);

					Object[] lista = (Object[])met.Invoke(biz, new object[] { });

					if (lista != null) {
						foreach (object registro in lista) {
							string nome = (string)WK.ReflectionHelper.GetPropertyValue(registro, "Nome");
							ushort id = (ushort)WK.ReflectionHelper.GetPropertyValue(registro, "Id");
							// Union ids are taken as unique, because Dictionary.Add throws on a
							// repeated key.
							this.sindicatos.Add(id, nome);
						}
					}
				}
			}

			// An unknown id gives an empty string. For example, if only unions 1 and 2 are cached,
			// id 3 shows a blank cell.
			return (this.sindicatos.ContainsKey(idSindicato)) ? this.sindicatos[idSindicato] : string.Empty;
		}

		/// <summary>
		/// Fills the two unmapped columns, month/year from DataContribuicao and union name via the
		/// cache. The value column uses its MappingName.
		/// </summary>
		private void contSindicWKGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
			AnotacaoCTPSContribuicaoSindical contrSind = (AnotacaoCTPSContribuicaoSindical)e.DataSource;
			if (contrSind != null) {
				if (e.Column == this.mesAnowContSindkGridColumn)
					e.Style.Text = WK.Conversao.ParaMesAno(contrSind.DataContribuicao).ToString(true);
				else if (e.Column == this.sindicatoContSindwkGridColumn) {
					e.Style.Text = this.GetNomeSindicato(contrSind.IdSindicato);
				}
			}
		}

		/// <summary>
		/// Each period column shows its start and end dates joined as "start à end", formatted by
		/// StringHelper. The day-count columns use the decimal formatter.
		/// </summary>
		private void feriasWKGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
			AnotacaoCTPSFerias ferias = (AnotacaoCTPSFerias)e.DataSource;
			if (ferias != null) {
				if (e.Column == this.periodoConcessivoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDateTimeToString(ferias.InicioPeriodo) + " à " + WK.StringHelper.FormatDateTimeToString(ferias.FinalPeriodo);
				}
				else if (e.Column == this.periodoAquisitivoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDateTimeToString(ferias.InicioPeriodoAquisitivo) + " à " + WK.StringHelper.FormatDateTimeToString(ferias.FinalPeriodoAquisitivo);
				}
				else if (e.Column == this.diasGozoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDecimalToString(ferias.DiasGozo);
				}
				else if (e.Column == this.periodoGozoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDateTimeToString(ferias.InicioFerias) + " à " + WK.StringHelper.FormatDateTimeToString(ferias.FinalFerias);
				}
				else if (e.Column == this.diasAbonoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDecimalToString(ferias.DiasAbono);
				}
				else if (e.Column == this.periodoAbonoGridColumn) {
					e.Style.Text = WK.StringHelper.FormatDateTimeToString(ferias.InicioAbonoPecuniario) + " à " + WK.StringHelper.FormatDateTimeToString(ferias.FinalAbonoPecuniario);
				}
			}
		}

		/// <summary>
		/// The value column stays blank only when the type is ValoresFinais and the value is 0; any
		/// other combination is formatted with two decimals. The history column is blank unless a
		/// history record or complements exist.
		/// </summary>
		private void altSalWKGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
			AnotacaoCTPSReajusteSalarial altSal = (AnotacaoCTPSReajusteSalarial)e.DataSource;
			if (altSal != null) {
				if (e.Column == this.valorAltSalGridColumn) {
					if (altSal.TipoSalario == TipoSalario.ValoresFinais && altSal.ValorSalario == 0)
						e.Style.Text = string.Empty;
					else
						e.Style.Text = WK.Conversao.ParaString(altSal.ValorSalario, 2);
				}
				else if (e.Column == this.historicoAltSalGridColumn) {
					string strHist = string.Empty;
					// A nonzero IdHistorico is read from HistoricoBiz. It is shown as "code -
					// description with complements" only when the record exists and both its code
					// and description are non-empty.
					if (altSal.IdHistorico != 0) {
						WK.Radar.Objetos.Historico hist = this.Editor.HistoricoBiz.Le(altSal.IdHistorico);
						if (hist != null && hist.Codigo.Length > 0 && hist.Descricao.Length > 0) {
							strHist = hist.Codigo + " - " + WK.Texto.MontaComplemento(hist.Descricao, altSal.ComplementoHistorico);
						}
					}
					else {
						// Without a history id, the complements are built on a "*" base; with no
						// complements the cell is empty.
						strHist = altSal.ComplementoHistorico.TemComplementos ? WK.Texto.MontaComplemento("*", altSal.ComplementoHistorico) : string.Empty;
					}
					e.Style.Text = strHist;
				}
			}
		}

		/// <summary>
		/// Only the reason column is computed: the leave's IdSituacao is read through SituacaoBiz
		/// and its description is shown.
		/// </summary>
		private void afastamentosWKGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
			AnotacaoCTPSAfastamento afto = (AnotacaoCTPSAfastamento)e.DataSource;
			if (afto != null) {
				if (e.Column == this.motivoAfastwkGridColumn) {
					e.Style.Text = this.Editor.SituacaoBiz.Le(afto.IdSituacao).Descricao;
				}
			}
		}

		/// <summary>
		/// CargoBiz.Le is called separately for the code cell and for the description cell, so each
		/// row reads the job twice.
		/// </summary>
		private void cargosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
			AnotacaoCTPSCargo cargo = (AnotacaoCTPSCargo)e.DataSource;
			if (cargo != null) {
				if (e.Column == this.cargoCodigoGridColumn)
					e.Style.Text = this.Editor.CargoBiz.Le(cargo.IdCargo).Codigo;
				else if (e.Column == this.cargoDescricaoGridColumn)
					e.Style.Text = this.Editor.CargoBiz.Le(cargo.IdCargo).Descricao;
			}
		}

		/// <summary>
		/// A nonzero id typed by the user raises the flag and asks the editor to edit that
		/// employee. An id of 0 changes nothing. While the flag is already up, the event only
		/// lowers it.
		/// </summary>
		private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e) {
			if (!this.estouMostrandoRegistro) {
				if (funcionarioTextBox.IdFuncionario != 0) {
					this.estouMostrandoRegistro = true;
					this.Editor.EditaRegistros(funcionarioTextBox.FuncionarioSimplificadoSelecionado);
				}
			}
			else
				this.estouMostrandoRegistro = false;
		}
		#endregion
	}
}
