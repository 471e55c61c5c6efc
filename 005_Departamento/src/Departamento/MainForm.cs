/*
 * Edits departments arranged in a dotted classification hierarchy. A tree shows the hierarchy, a
 * grid lists the children of the selected node, and a panel of bound text boxes edits one record
 * through the Editor. Departments are read from the business object into listaDeptos, and the tree
 * is rebuilt from WKClassification. Selecting a node fills the grid and proposes a classification,
 * and OK validates, copies control values back into the editor's records and saves them. The
 * editor's inclusion or alteration mode decides which box of each code and classification pair is
 * enabled and validated, and each save rebuilds the list and tree and returns to inclusion.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

using WK.Core;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFDepto
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : WK.Radar.Windows.RadarDataForm
	{

		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKSplitter horzSplitter;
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
		private System.Windows.Forms.MenuItem editarColarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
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
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private WK.Windows.Forms.WKGridColumn classificacaoWkGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoWkGridColumn;
		private WK.Windows.Forms.WKGridColumn minFuncionariosWkGridColumn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private WK.Windows.Forms.WKTextBox descricaoWkTextBox;
		private WK.Windows.Forms.Validators.RequiredFieldValidator classificacaoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private System.ComponentModel.IContainer components;
		private WK.Windows.Forms.ClassificacaoTextBox classificacaoMascaraTextBox;
		private WK.Windows.Forms.WKTextBox classificacaoWkTextBox;
		private WK.Windows.Forms.WKTextBox minFuncionariosWkTextBox;
		private WK.Windows.Forms.ClassificacaoTextBox novaClassificacaoMascaraTextBox;
		private WK.Windows.Forms.Validators.CustomValidator classificacaoCustomValidator;
		/// <summary>
		/// Classification text shown in the new-classification box when a record was loaded in
		/// alteration mode; VerificaMudanca compares the edited value against it.
		/// </summary>
		private string testaEdicao = null;
		private WK.Windows.Forms.Validators.CustomValidator novaClassificacaoCustomValidator;
		/// <summary>
		/// Access settings read when a company is initialized or properties are accepted; they
		/// supply the classification mask and the code entry rule. While null, HabilitaCampos
		/// applies no code rule.
		/// </summary>
		private WK.Radar.Objetos.FormasAcesso frmAcesso = null;
		private WK.Radar.Windows.DepartamentoTreeView departamentoTreeView;
		/// <summary>
		/// Flat list of every department, used to check parent classifications and to find a
		/// department by code when the code box loses focus; ListReload clears and refills the same
		/// instance.
		/// </summary>
		private System.Collections.ArrayList listaDeptos = null;
		private System.Windows.Forms.Label novoCodigoLabel;
		private System.Windows.Forms.Label codigoLabel;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// Built in okButton_Click as classification, two spaces, description, the same layout the
		/// code later parses node texts with.
		/// </summary>
		private System.Windows.Forms.TreeNode newTreeNode = null;
		private WK.Windows.Forms.WKGridColumn codigoWkGridColumn;
		private System.Windows.Forms.MenuItem propriedadesMenuItem;
		private WK.Windows.Forms.Validators.NumericValidator minFuncionariosNumericValidator;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private WK.Windows.Forms.Validators.CustomValidator codigoCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator novoCodigoCustomValidator;
		private WK.Windows.Forms.Command propriedadesCommand;
		private WK.Windows.Forms.Command importacaoCommand;
		private WK.Windows.Forms.Command exportacaoCommand;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem importacaoMenuItem;
		private System.Windows.Forms.MenuItem exportacaoMenuItem;
		/// <summary>
		/// Created in MainForm_Load; departamentoTreeView_AfterSelect does nothing with the tree
		/// until it exists.
		/// </summary>
		private WKClassification wkClassification = null;

		/// <summary>
		/// The editor is created before InitializeComponent and WKInitializeForm, which attach it
		/// to the grid, the status bar and the record events.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			Editor = new DepartamentoRegistroEditor();
			InitializeComponent();
			codigoWkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			minFuncionariosWkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			WKInitializeForm();
		}

		/// <summary>
		/// Binds menu items and the action label to commands of the shared command list, hides
		/// toolbar buttons and the print item, and subscribes to editor and company events.
		/// </summary>
		private void WKInitializeForm()
		{
			((RadarRegistroEditor) Editor).StatusBar = radarStatusBar;
			wkGrid.Editor = Editor;
			// MostraRegistros pushes records into the bound controls; RecuperaRegistros pulls
			// control values back into records before a save.
			Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnRecuperaRegistros);
			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
			
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			radarToolBar.FiltroToolBarButton.Visible = false;
			radarToolBar.ExcluirToolBarButton.Visible = false;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.SobreToolBarButton.Visible = false;
			radarToolBar.AcoesSeparatorToolBarButton.Visible = false;


			radarCommandList.SetCommand(editarCopiarMenuItem, radarCommandList.CopiarCommand);
			radarCommandList.SetCommand(editarColarMenuItem, radarCommandList.ColarCommand);
			radarCommandList.SetCommand(editarRecortarMenuItem, radarCommandList.RecortarCommand);


			arquivoImprimirMenuItem.Visible = false;
			separator2MenuItem.Visible = false;
			// The form opens in inclusion mode.
			Editor.OnInclusao();

			Editor.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(OnRegistroGravado);
			// Each time a company is initialized, OnInicializada reloads access settings, list and
			// selection.
			RadarInstance.InicializouEmpresa +=new WK.Radar.EmpresaEventHandler(OnInicializada);
		}

		/// <summary>
		/// If reading the access settings fails, the message is shown and the method continues with
		/// whatever frmAcesso held before, possibly null.
		/// </summary>
		private void OnInicializada(object sender, WK.Radar.EmpresaEventArgs e)
		{
			try
			{
				frmAcesso = ((DepartamentoRegistroEditor) Editor).Biz.LeFormasAcesso();
				novaClassificacaoMascaraTextBox.Mascara = frmAcesso.MascaraClassificacao;
				// Both classification boxes share one mask, because the classification validator
				// checks either box against its own Mascara.
				classificacaoMascaraTextBox.Mascara = novaClassificacaoMascaraTextBox.Mascara;
			}
			catch(Exception ex)
			{
				MessageBox(ex.Message.ToString());
			}
			HabilitaCampos();
			ListReload(false);
			// Setting the selection raises AfterSelect when the node changes, which fills the grid
			// and proposes a classification.
			departamentoTreeView.SelectedNode = departamentoTreeView.Nodes[0];
		}

		/// <summary>
		/// Runs after every save. The selected node is captured first because TreeViewReload
		/// repopulates the tree and then expands back along that node's classification.
		/// </summary>
		private void OnRegistroGravado(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			System.Windows.Forms.TreeNode node = (departamentoTreeView.SelectedNode != null ? departamentoTreeView.SelectedNode : departamentoTreeView.TopNode);
			ListReload(false);
			TreeViewReload(node);
			Editor.OnInclusao();
			// A null node makes AfterSelect use the tree's current selection, or its top node, and
			// move focus into the code or classification box.
			departamentoTreeView_AfterSelect(this, new TreeViewEventArgs(null));
		}

		/// <summary>
		/// Releases the designer's component container before the base class disposes the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Departamentos");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoWkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.classificacaoWkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoWkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.minFuncionariosWkGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.propriedadesCommand = new WK.Windows.Forms.Command(this.components);
			this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
			this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.propriedadesMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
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
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.descricaoWkTextBox = new WK.Windows.Forms.WKTextBox();
			this.minFuncionariosWkTextBox = new WK.Windows.Forms.WKTextBox();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.classificacaoMascaraTextBox = new WK.Windows.Forms.ClassificacaoTextBox();
			this.classificacaoWkTextBox = new WK.Windows.Forms.WKTextBox();
			this.novaClassificacaoMascaraTextBox = new WK.Windows.Forms.ClassificacaoTextBox();
			this.departamentoTreeView = new WK.Radar.Windows.DepartamentoTreeView();
			this.novoCodigoLabel = new System.Windows.Forms.Label();
			this.codigoLabel = new System.Windows.Forms.Label();
			this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.classificacaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.minFuncionariosNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
			this.codigoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.novoCodigoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.novaClassificacaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.classificacaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wkGrid
			// 
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
        this.codigoWkGridColumn,
        this.classificacaoWkGridColumn,
        this.descricaoWkGridColumn,
        this.minFuncionariosWkGridColumn});
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(171, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(493, 128);
			this.wkGrid.TabIndex = 2;
			// 
			// codigoWkGridColumn
			// 
			this.codigoWkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.codigoWkGridColumn.MappingName = "CodigoUtilizado";
			this.codigoWkGridColumn.Text = "Código";
			// 
			// classificacaoWkGridColumn
			// 
			this.classificacaoWkGridColumn.MappingName = "Classificacao";
			this.classificacaoWkGridColumn.Text = "Classificação";
			// 
			// descricaoWkGridColumn
			// 
			this.descricaoWkGridColumn.DefaultWidth = 230;
			this.descricaoWkGridColumn.MappingName = "Descricao";
			this.descricaoWkGridColumn.Text = "Descrição";
			// 
			// minFuncionariosWkGridColumn
			// 
			this.minFuncionariosWkGridColumn.DefaultWidth = 120;
			this.minFuncionariosWkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.minFuncionariosWkGridColumn.MappingName = "NumeroMinimoFuncionarios";
			this.minFuncionariosWkGridColumn.Text = "Mín. empregados";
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
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(171, 155);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(493, 3);
			this.horzSplitter.TabIndex = 3;
			this.horzSplitter.TabStop = false;
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(664, 27);
			this.radarToolBar.TabIndex = 3;
			this.radarToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.radarToolBar_ButtonClick);
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
        this.propriedadesCommand,
        this.importacaoCommand,
        this.exportacaoCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// propriedadesCommand
			// 
			this.propriedadesCommand.Description = "Configurar propriedades";
			this.propriedadesCommand.UpdateOnly = false;
			this.propriedadesCommand.CommandExecute += new System.EventHandler(this.propriedadesCommand_CommandExecute);
			// 
			// importacaoCommand
			// 
			this.importacaoCommand.Description = "Importar departamentos";
			this.importacaoCommand.ToolTipText = "Importar departamentos";
			this.importacaoCommand.UpdateOnly = false;
			this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
			// 
			// exportacaoCommand
			// 
			this.exportacaoCommand.Description = "Exportar departamentos";
			this.exportacaoCommand.ToolTipText = "Exportar departamentos";
			this.exportacaoCommand.UpdateOnly = false;
			this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.Location = new System.Drawing.Point(0, 355);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(664, 22);
			this.radarStatusBar.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(325, 157);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(405, 157);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 7;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.sairCommand_CommandExecute);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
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
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem4,
            this.propriedadesMenuItem,
            this.menuItem1,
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
			// menuItem4
			// 
			this.radarCommandList.SetCommand(this.menuItem4, null);
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "-";
			// 
			// propriedadesMenuItem
			// 
			this.radarCommandList.SetCommand(this.propriedadesMenuItem, this.propriedadesCommand);
			this.propriedadesMenuItem.Index = 3;
			this.propriedadesMenuItem.Text = "&Propriedades...";
			// 
			// menuItem1
			// 
			this.radarCommandList.SetCommand(this.menuItem1, null);
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// importacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.importacaoMenuItem, this.importacaoCommand);
			this.importacaoMenuItem.Index = 5;
			this.importacaoMenuItem.Text = "&Importar...";
			// 
			// exportacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.exportacaoMenuItem, this.exportacaoCommand);
			this.exportacaoMenuItem.Index = 6;
			this.exportacaoMenuItem.Text = "&Exportar...";
			// 
			// separator1MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator1MenuItem, null);
			this.separator1MenuItem.Index = 7;
			this.separator1MenuItem.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 8;
			this.arquivoImprimirMenuItem.Text = "&Imprimir...";
			// 
			// separator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator2MenuItem, null);
			this.separator2MenuItem.Index = 9;
			this.separator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 10;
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
			this.editarLimparMenuItem.Click += new System.EventHandler(this.editarLimparMenuItem_Click);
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
			// exibirBarraFerramentasMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
			this.exibirBarraFerramentasMenuItem.Index = 0;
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label1, null);
			this.radarCommandList.SetCommand(this.label1, null);
			this.label1.Location = new System.Drawing.Point(12, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Classificação:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label4, null);
			this.radarCommandList.SetCommand(this.label4, null);
			this.label4.Location = new System.Drawing.Point(12, 113);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Mín. de empregados:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label5, null);
			this.radarCommandList.SetCommand(this.label5, null);
			this.label5.Location = new System.Drawing.Point(12, 87);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Descrição:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label6, null);
			this.radarCommandList.SetCommand(this.label6, null);
			this.label6.Location = new System.Drawing.Point(278, 59);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(101, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Nova Classificação:";
			// 
			// descricaoWkTextBox
			// 
			this.descricaoWkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.descricaoWkTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.descricaoWkTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.descricaoWkTextBox, "Descricao");
			this.radarCommandList.SetCommand(this.descricaoWkTextBox, null);
			this.descricaoWkTextBox.Location = new System.Drawing.Point(124, 79);
			this.descricaoWkTextBox.Name = "descricaoWkTextBox";
			this.descricaoWkTextBox.Size = new System.Drawing.Size(356, 20);
			this.descricaoWkTextBox.TabIndex = 4;
			// 
			// minFuncionariosWkTextBox
			// 
			this.formDataBinder.SetBindActions(this.minFuncionariosWkTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.minFuncionariosWkTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.minFuncionariosWkTextBox, "NumeroMinimoFuncionarios");
			this.radarCommandList.SetCommand(this.minFuncionariosWkTextBox, null);
			this.minFuncionariosWkTextBox.Location = new System.Drawing.Point(124, 105);
			this.minFuncionariosWkTextBox.MaxLength = 5;
			this.minFuncionariosWkTextBox.Name = "minFuncionariosWkTextBox";
			this.minFuncionariosWkTextBox.Numerico = true;
			this.minFuncionariosWkTextBox.Size = new System.Drawing.Size(100, 20);
			this.minFuncionariosWkTextBox.TabIndex = 5;
			// 
			// vertSplitter
			// 
			this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.vertSplitter, null);
			this.radarCommandList.SetCommand(this.vertSplitter, null);
			this.vertSplitter.Location = new System.Drawing.Point(168, 27);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(3, 328);
			this.vertSplitter.TabIndex = 15;
			this.vertSplitter.TabStop = false;
			// 
			// classificacaoMascaraTextBox
			// 
			this.formDataBinder.SetBindActions(this.classificacaoMascaraTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.classificacaoMascaraTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.classificacaoMascaraTextBox, "Classificacao");
			this.radarCommandList.SetCommand(this.classificacaoMascaraTextBox, null);
			this.classificacaoMascaraTextBox.Location = new System.Drawing.Point(124, 52);
			this.classificacaoMascaraTextBox.Mascara = "";
			this.classificacaoMascaraTextBox.MostrarMascaraSempre = false;
			this.classificacaoMascaraTextBox.Name = "classificacaoMascaraTextBox";
			this.classificacaoMascaraTextBox.Size = new System.Drawing.Size(100, 20);
			this.classificacaoMascaraTextBox.TabIndex = 2;
			this.classificacaoMascaraTextBox.TextoNaoFormatado = "";
			this.classificacaoMascaraTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.classificacaoMascaraTextBox_Validating);
			// 
			// classificacaoWkTextBox
			// 
			this.formDataBinder.SetBindActions(this.classificacaoWkTextBox, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.classificacaoWkTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.classificacaoWkTextBox, null);
			this.radarCommandList.SetCommand(this.classificacaoWkTextBox, null);
			this.classificacaoWkTextBox.Location = new System.Drawing.Point(64, 192);
			this.classificacaoWkTextBox.Name = "classificacaoWkTextBox";
			this.classificacaoWkTextBox.Size = new System.Drawing.Size(100, 20);
			this.classificacaoWkTextBox.TabIndex = 12;
			this.classificacaoWkTextBox.Text = "11.11";
			// 
			// novaClassificacaoMascaraTextBox
			// 
			this.formDataBinder.SetBindActions(this.novaClassificacaoMascaraTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.novaClassificacaoMascaraTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.novaClassificacaoMascaraTextBox, "Classificacao");
			this.radarCommandList.SetCommand(this.novaClassificacaoMascaraTextBox, null);
			this.novaClassificacaoMascaraTextBox.Location = new System.Drawing.Point(380, 52);
			this.novaClassificacaoMascaraTextBox.Mascara = "##.##.##.##.##";
			this.novaClassificacaoMascaraTextBox.MostrarMascaraSempre = false;
			this.novaClassificacaoMascaraTextBox.Name = "novaClassificacaoMascaraTextBox";
			this.novaClassificacaoMascaraTextBox.Size = new System.Drawing.Size(100, 20);
			this.novaClassificacaoMascaraTextBox.TabIndex = 3;
			this.novaClassificacaoMascaraTextBox.Text = "....";
			this.novaClassificacaoMascaraTextBox.TextoNaoFormatado = "...";
			// 
			// departamentoTreeView
			// 
			this.formDataBinder.SetBindActions(this.departamentoTreeView, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.departamentoTreeView, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.departamentoTreeView, "");
			this.radarCommandList.SetCommand(this.departamentoTreeView, null);
			this.departamentoTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.departamentoTreeView.HideSelection = false;
			this.departamentoTreeView.Location = new System.Drawing.Point(0, 27);
			this.departamentoTreeView.Name = "departamentoTreeView";
			treeNode1.Name = "";
			treeNode1.Text = "Departamentos";
			this.departamentoTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
			this.departamentoTreeView.Size = new System.Drawing.Size(168, 328);
			this.departamentoTreeView.Sorted = true;
			this.departamentoTreeView.TabIndex = 1;
			this.departamentoTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.departamentoTreeView_AfterSelect);
			// 
			// novoCodigoLabel
			// 
			this.novoCodigoLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.novoCodigoLabel, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.novoCodigoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.novoCodigoLabel, null);
			this.radarCommandList.SetCommand(this.novoCodigoLabel, null);
			this.novoCodigoLabel.Location = new System.Drawing.Point(278, 32);
			this.novoCodigoLabel.Name = "novoCodigoLabel";
			this.novoCodigoLabel.Size = new System.Drawing.Size(72, 13);
			this.novoCodigoLabel.TabIndex = 15;
			this.novoCodigoLabel.Text = "Novo Código:";
			// 
			// codigoLabel
			// 
			this.codigoLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.codigoLabel, null);
			this.radarCommandList.SetCommand(this.codigoLabel, null);
			this.codigoLabel.Location = new System.Drawing.Point(12, 32);
			this.codigoLabel.Name = "codigoLabel";
			this.codigoLabel.Size = new System.Drawing.Size(43, 13);
			this.codigoLabel.TabIndex = 14;
			this.codigoLabel.Text = "Código:";
			// 
			// novoCodigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "CodigoUtilizado");
			this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
			this.novoCodigoTextBox.Location = new System.Drawing.Point(380, 24);
			this.novoCodigoTextBox.MaxLength = 20;
			this.novoCodigoTextBox.Name = "novoCodigoTextBox";
			this.novoCodigoTextBox.Size = new System.Drawing.Size(100, 20);
			this.novoCodigoTextBox.TabIndex = 1;
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Get | WK.Windows.Forms.DataBindActions.AfterUpdate);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "CodigoUtilizado");
			this.radarCommandList.SetCommand(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(124, 24);
			this.codigoTextBox.MaxLength = 20;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Size = new System.Drawing.Size(100, 20);
			this.codigoTextBox.TabIndex = 0;
			this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
			this.codigoTextBox.TextChanged += new System.EventHandler(this.codigoTextBox_TextChanged);
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(400, 190);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.codigoTextBox,
            this.novoCodigoTextBox,
            this.novoCodigoLabel,
            this.codigoLabel,
            this.novaClassificacaoMascaraTextBox,
            this.classificacaoMascaraTextBox,
            this.minFuncionariosWkTextBox,
            this.descricaoWkTextBox,
            this.label6,
            this.label5,
            this.label4,
            this.label1,
            this.acaoLabel,
            this.cancelarButton,
            this.okButton});
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(171, 158);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(493, 197);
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
            this.classificacaoRequiredFieldValidator,
            this.descricaoRequiredFieldValidator,
            this.minFuncionariosNumericValidator,
            this.codigoCustomValidator,
            this.novoCodigoCustomValidator,
            this.novaClassificacaoCustomValidator,
            this.classificacaoCustomValidator});
			// 
			// classificacaoRequiredFieldValidator
			// 
			this.classificacaoRequiredFieldValidator.ControlToValidate = this.classificacaoMascaraTextBox;
			this.classificacaoRequiredFieldValidator.CustomMessage = false;
			this.classificacaoRequiredFieldValidator.Enabled = true;
			this.classificacaoRequiredFieldValidator.ErrorMessage = "Classificação inválida";
			// 
			// descricaoRequiredFieldValidator
			// 
			this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoWkTextBox;
			this.descricaoRequiredFieldValidator.CustomMessage = false;
			this.descricaoRequiredFieldValidator.Enabled = true;
			this.descricaoRequiredFieldValidator.ErrorMessage = "É necessário informar uma descrição";
			// 
			// minFuncionariosNumericValidator
			// 
			this.minFuncionariosNumericValidator.ControlToValidate = this.minFuncionariosWkTextBox;
			this.minFuncionariosNumericValidator.CustomMessage = false;
			this.minFuncionariosNumericValidator.Enabled = true;
			this.minFuncionariosNumericValidator.ErrorMessage = "O valor excede o tamanho permitido para o campo Mín. de empregados";
			this.minFuncionariosNumericValidator.MaxValue = "65535";
			this.minFuncionariosNumericValidator.MinValue = "0";
			this.minFuncionariosNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Int;
			// 
			// codigoCustomValidator
			// 
			this.codigoCustomValidator.ControlToValidate = this.codigoTextBox;
			this.codigoCustomValidator.CustomMessage = false;
			this.codigoCustomValidator.Enabled = true;
			this.codigoCustomValidator.ErrorMessage = "Esse código já existe";
			this.codigoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.codigoCustomValidator_CustomValidation);
			// 
			// novoCodigoCustomValidator
			// 
			this.novoCodigoCustomValidator.ControlToValidate = this.novoCodigoTextBox;
			this.novoCodigoCustomValidator.CustomMessage = false;
			this.novoCodigoCustomValidator.Enabled = true;
			this.novoCodigoCustomValidator.ErrorMessage = "Esse código já existe";
			this.novoCodigoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.codigoCustomValidator_CustomValidation);
			// 
			// novaClassificacaoCustomValidator
			// 
			this.novaClassificacaoCustomValidator.ControlToValidate = this.novaClassificacaoMascaraTextBox;
			this.novaClassificacaoCustomValidator.CustomMessage = false;
			this.novaClassificacaoCustomValidator.Enabled = true;
			this.novaClassificacaoCustomValidator.ErrorMessage = "Nova classificação inválida.";
			this.novaClassificacaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.classificacaoCustomValidator_CustomValidation);
			// 
			// classificacaoCustomValidator
			// 
			this.classificacaoCustomValidator.ControlToValidate = this.classificacaoMascaraTextBox;
			this.classificacaoCustomValidator.CustomMessage = false;
			this.classificacaoCustomValidator.Enabled = true;
			this.classificacaoCustomValidator.ErrorMessage = "Classificação inválida.";
			this.classificacaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.classificacaoCustomValidator_CustomValidation);
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Get);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this, null);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(664, 377);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataPanel,
            this.horzSplitter,
            this.wkGrid,
            this.vertSplitter,
            this.departamentoTreeView,
            this.radarStatusBar,
            this.radarToolBar});
			this.DataControlsParent = this.dataPanel;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		/// <summary>
		/// Order matters: TreeViewReload reads wkClassification.Tree, so the wrapper must exist
		/// first, and the list is loaded before the first selection proposes a classification.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			wkClassification = new WKClassification(departamentoTreeView);
			ListReload(false);
			TreeViewReload(departamentoTreeView.Nodes[0]);
			departamentoTreeView_AfterSelect(departamentoTreeView, new TreeViewEventArgs(departamentoTreeView.TopNode));
		}

		/// <summary>
		/// True copies the editor's DataSource; false queries the business object's Busca.
		/// </summary>
		private void ListReload(bool cacheReload)
		{
			if(listaDeptos == null) 
				listaDeptos = new System.Collections.ArrayList();

			listaDeptos.Clear();

			if(cacheReload)
				listaDeptos.AddRange(Editor.DataSource as System.Collections.ICollection);
			else
			{
				WK.Radar.Objetos.Departamento[] deptos = ((DepartamentoRegistroEditor) Editor).Biz.Busca();
				listaDeptos.AddRange(deptos);
			}
		}

		/// <summary>
		/// Takes the tree from wkClassification, disables the grid while it is repopulated,
		/// collapses everything and then reopens the path to selectedNode.
		/// </summary>
		private void TreeViewReload(TreeNode selectedNode)
		{
			departamentoTreeView = wkClassification.Tree;
			wkGrid.Enabled = false;
			departamentoTreeView.PopulateTree();
			departamentoTreeView.CollapseAll();
			Expand(selectedNode);
			wkGrid.Enabled = true;
		}

		/// <summary>
		/// The root is always expanded. For any other node, its classification is split at dots and
		/// walked level by level. For example, "01.02.03" gives ["01","02","03"]: the root child
		/// ending in "01" is expanded, then its child ending in "02", and the node ending in "03"
		/// becomes the selection.
		/// </summary>
		private void Expand(TreeNode nodeExpand)
		{
			departamentoTreeView.Nodes[0].Expand();
			// The root is recognised by its text, and only non-root nodes have their Tag read as a
			// Departamento.
			if(nodeExpand.Text != departamentoTreeView.RootName)
			{
				string[] parts = ((WK.Radar.Objetos.Departamento)nodeExpand.Tag).Classificacao.Split('.');
				Expand(parts, 0, departamentoTreeView.Nodes[0]);
			}
		}

		private void Expand(string[] parts, int index, TreeNode topNode)
		{
			foreach (TreeNode node in topNode.Nodes)
			{
				string[] partsArray = ((WK.Radar.Objetos.Departamento)node.Tag).Classificacao.Split('.');
				// Only the last segment is compared, since every child of an already matched node
				// shares the parent's prefix.
				if(partsArray[partsArray.Length - 1] == parts[index])
				{
					node.Expand();
					if(index + 1 < parts.Length)
						Expand(parts, index+1, node);
					else
						departamentoTreeView.SelectedNode = node;

					// Stops at the first match. If no child matches, the walk ends and the
					// selection is left as it was.
					break;
				}
			}
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.Recupera(e.Registros);
		}
		/// <summary>
		/// Rebinds both boxes of each pair, because okButton_Click unbinds one pair before saving.
		/// </summary>
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.SetBindProperty(classificacaoMascaraTextBox,"Classificacao");
			formDataBinder.SetBindProperty(novaClassificacaoMascaraTextBox,"Classificacao");
			formDataBinder.SetBindProperty(codigoTextBox,"CodigoUtilizado");
			formDataBinder.SetBindProperty(novoCodigoTextBox,"CodigoUtilizado");

			formDataBinder.Mostra(e.Registros);
			HabilitaCampos();

			if(Editor.EmInclusao)
			{
				wkGrid.Selections.Clear();
			}
			else
			{				
				// In alteration mode, the classification as loaded is remembered for
				// VerificaMudanca.
				if(novaClassificacaoMascaraTextBox.Enabled)
					testaEdicao = novaClassificacaoMascaraTextBox.Text;
			}
			SetFocusInPrimeiroControle();
		}

		private void okButton_Click ( object sender, EventArgs e )
		{
		
			// In inclusion mode, only the validators of the code and classification boxes run; in
			// alteration mode, only those of the new code and new classification boxes.
			codigoCustomValidator.Enabled = 
			classificacaoCustomValidator.Enabled = Editor.EmInclusao;
			
			novoCodigoCustomValidator.Enabled =			
			novaClassificacaoCustomValidator.Enabled = !Editor.EmInclusao;			

			if ( formValidator.IsValid )
			{		

				Cursor = Cursors.WaitCursor;
				TreeNode node = ( departamentoTreeView.SelectedNode != null ? departamentoTreeView.SelectedNode : departamentoTreeView.TopNode );
				
				try
				{
					if ( Editor.EmInclusao )
					{
						// Unbinding the alteration boxes leaves the inclusion boxes as the only
						// source of Classificacao and CodigoUtilizado when Recupera runs.
						formDataBinder.SetBindProperty(novaClassificacaoMascaraTextBox,"");
						formDataBinder.SetBindProperty(novoCodigoTextBox,"");
						newTreeNode = new TreeNode ( classificacaoMascaraTextBox.Text + "  " + descricaoWkTextBox.Text );
					}
					else
					{
						formDataBinder.SetBindProperty(classificacaoMascaraTextBox,"");
						formDataBinder.SetBindProperty(codigoTextBox,"");
						// A rejected change shows a message and returns before saving; the finally
						// block still restores the cursor.
						if(VerificaMudanca())
						{
							// When the classification changes, the old node is found among its
							// parent's children, and its classification and its descendants'
							// classifications are collected. AtualizaClassificacao receives them
							// with the new value before the record itself is saved.
							if(classificacaoMascaraTextBox.Text != novaClassificacaoMascaraTextBox.Text)
							{											
								newTreeNode = new TreeNode (novaClassificacaoMascaraTextBox.Text + "  " + descricaoWkTextBox.Text);

								ArrayList listaClassifs = new ArrayList();
								TreeNode parentNode = wkClassification.NodeFind(classificacaoMascaraTextBox.Text);
								foreach ( TreeNode node1 in parentNode.Parent.Nodes )
								{
									// Node texts are classification, two spaces, description, so
									// the part before the double space is the classification.
									string classificacao = node1.Text.Substring(0,node1.Text.IndexOf("  ")); 
									if(classificacao.Equals(classificacaoMascaraTextBox.Text))
										wkClassification.GetChilds ( node1,ref listaClassifs );									
								}
								((DepartamentoRegistroEditor) Editor).Biz.AtualizaClassificacao((string[])listaClassifs.ToArray(typeof(string)),novaClassificacaoMascaraTextBox.Text);
							}
						}
						else
						{
							MessageBox("Este tipo de modificação não é permitida");
							SetFocusInPrimeiroControle();
							return;
						}						
					}
					Editor.Recupera();
					Editor.Grava();
				}
				finally
				{
					Cursor = Cursors.Arrow;
				}
			}
		}
		/// <summary>
		/// Accepts a new classification only if it has the same total length as testaEdicao and
		/// every segment before the last equals the original one, so a department can be renumbered
		/// only under the same parent. Example: "01.02.03" to "01.02.07" is accepted, "01.05.03"
		/// fails at the second segment, and "01.02.3" fails on length.
		/// </summary>
		private bool VerificaMudanca()
		{
			if(testaEdicao.Length == novaClassificacaoMascaraTextBox.Text.Length)
			{						
				string[] valoresClassif = novaClassificacaoMascaraTextBox.Text.Split('.');
				string[] valoresClassifAtual = testaEdicao.Split('.');
				for(int i = 0;i<valoresClassif.Length;i++)
				{
					//Último valor da validação é completo e pode ser "menor" que o inteiro no caso de 1 != 01
					if(i<valoresClassifAtual.Length-1)
						if(!valoresClassif[i].Equals(valoresClassifAtual[i]))
							return false;
				}
				return true;
			}
			else
				return false;
		}
		
		/// <summary>
		/// The submenu is rebuilt on every selection from the grid's column configuration, then its
		/// items are attached to grid commands.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			exibirConfigurarListaMenuItem.MenuItems.Clear();

			wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);

			radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
		}

		/// <summary>
		/// In inclusion mode, typing a classification that differs from the first selected record's
		/// Inicial department and already exists loads that department into the editor.
		/// </summary>
		private void classificacaoMascaraTextBox_Validating ( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if ( Editor.EmInclusao )
			{

				string classificacao = classificacaoMascaraTextBox.Text;

				if ( classificacao.Length > 0 )
				{

					Departamento depto = (Departamento) Editor.Selecionados[0].Inicial;
 
					if ( depto.Classificacao.Equals( classificacao ) == false )//se não estou modificando
					{ 

						// verificar se esta classificação existe:

						depto = ((DepartamentoRegistroEditor) Editor).Biz.ExisteClassificacao(classificacao);
						if ( depto != null )
						{
							Editor.EditaRegistros(new object[] { depto }, true);								
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Every selection forces inclusion mode and puts the next code into the code box. The grid
		/// is filled with the node's children, and, if the classification box is enabled,
		/// WKClassification proposes a suggestion.
		/// </summary>
		private void departamentoTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if ( !Editor.EmInclusao )
				Editor.OnInclusao ( );
			codigoTextBox.Text = ((DepartamentoRegistroEditor)Editor).Biz.PegaProximoCodigo().ToString();
			
			if(wkClassification !=null)
			{
				object suggestionTag = null;
				if (e.Node != null) 
				{
					CarregaGrid(e.Node);
					if(classificacaoMascaraTextBox.Enabled)
						suggestionTag = wkClassification.ClassificationSuggestion(e.Node,classificacaoMascaraTextBox.Mascara);
				}
				else
				{
					departamentoTreeView.Focus();
					if(departamentoTreeView.SelectedNode != null)
					{
						CarregaGrid(departamentoTreeView.SelectedNode);
						if(classificacaoMascaraTextBox.Enabled)
							suggestionTag = wkClassification.ClassificationSuggestion(departamentoTreeView.SelectedNode,classificacaoMascaraTextBox.Mascara);
					}
					else
					{
						CarregaGrid(departamentoTreeView.TopNode);
						if(classificacaoMascaraTextBox.Enabled)
							suggestionTag = wkClassification.ClassificationSuggestion(departamentoTreeView.TopNode,classificacaoMascaraTextBox.Mascara);
					}
					if(codigoTextBox.Enabled)
						codigoTextBox.Focus();
					else
						classificacaoMascaraTextBox.Focus();
				}
				
				// A string suggestion is written into the classification box, and a TreeNode
				// suggestion loads its department into the editor; the two casts keep the cases
				// apart.
				string classificacao = suggestionTag as string;
				if(classificacao != null)
					classificacaoMascaraTextBox.Text = classificacao;
				
				TreeNode node = suggestionTag as TreeNode;
				if(node != null)
					Editor.EditaRegistros(new object[] { node.Tag }, true);
			}
		}

		/// <summary>
		/// Fills the grid with the Tag objects of the node's direct children only.
		/// </summary>
		private void CarregaGrid(TreeNode node)
		{
			if ( node != null )
			{
				ArrayList childNodes = new ArrayList();
				string classificacao = "";

				// The root uses its own text; other nodes use the text before the first space.
				if ( node.Text.Equals(departamentoTreeView.RootName) )
					classificacao = node.Text;
				else
					classificacao = node.Text.Substring(0,node.Text.IndexOf(" "));
			
				if ( classificacao != null )
				{
					foreach ( TreeNode nodeAux in node.Nodes )
							childNodes.Add(nodeAux.Tag);

					wkGrid.DataSource = childNodes;
					wkGrid.Reload();
				}
			}			
		}

		/// <summary>
		/// After OK, access settings and mask are reread, list and tree are rebuilt, the form
		/// returns to inclusion and the root is selected. The dialog is disposed whatever the
		/// result.
		/// </summary>
		private void propriedadesCommand_CommandExecute(object sender, System.EventArgs e)
		{		
			PropriedadesForm frm = new PropriedadesForm();
			if (frm.ShowDialog(this).Equals(DialogResult.OK))
			{				
				frmAcesso = ((DepartamentoRegistroEditor) Editor).Biz.LeFormasAcesso();
				novaClassificacaoMascaraTextBox.Mascara = classificacaoMascaraTextBox.Mascara = frmAcesso.MascaraClassificacao;						
				ListReload(false);
				TreeViewReload(departamentoTreeView.Nodes[0]);
				departamentoTreeView.TopNode.Expand();
				HabilitaCampos();
				Editor.OnInclusao();
				departamentoTreeView.SelectedNode = departamentoTreeView.Nodes[0];
			}
			if(frm != null) frm.Dispose();
		}
		/// <summary>
		/// Only the first access form is examined. Input and KeyUp disable both code boxes;
		/// Sugestion enables exactly one. The classification boxes follow the mode the same way.
		/// </summary>
		private void HabilitaCampos()
		{
			WK.Radar.Objetos.TipoFormaAcesso[] formas;
			if(frmAcesso != null)
			{

				formas = frmAcesso.GetFormasAcesso();
				switch (formas[0])
				{
					case WK.Radar.Objetos.TipoFormaAcesso.Input :
						codigoTextBox.Enabled = novoCodigoTextBox.Enabled = false;
						if(Editor.EmInclusao)
							codigoTextBox.Text = ((DepartamentoRegistroEditor) Editor).Biz.PegaProximoCodigo().ToString();
						break;
					case WK.Radar.Objetos.TipoFormaAcesso.KeyUp :
						codigoTextBox.Enabled = novoCodigoTextBox.Enabled = false;
						codigoTextBox.Text = Editor.EmInclusao ? ((DepartamentoRegistroEditor) Editor).Biz.PegaProximoCodigo().ToString() : "" ;
						break;
					case WK.Radar.Objetos.TipoFormaAcesso.Sugestion :
						// Trace: in inclusion mode novoCodigoTextBox gets false and codigoTextBox
						// gets true; in alteration mode the reverse.
						codigoTextBox.Enabled = !(novoCodigoTextBox.Enabled = !Editor.EmInclusao);
						codigoTextBox.Text = Editor.EmInclusao ? ((DepartamentoRegistroEditor) Editor).Biz.PegaProximoCodigo().ToString() : "" ;
						break;
				}
			}
			classificacaoMascaraTextBox.Enabled = Editor.EmInclusao;
			novaClassificacaoMascaraTextBox.Enabled = !Editor.EmInclusao;
			SetFocusInPrimeiroControle();

		}

		private void radarToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The Limpar toolbar button is recognised by its tooltip text.
			if(e.Button.ToolTipText.Equals("Limpar"))
			{
				BeforeClean();
			}
		}

		private void editarLimparMenuItem_Click(object sender, System.EventArgs e)
		{
			BeforeClean();
		}

		/// <summary>
		/// Returns to inclusion mode and focuses the code box, or the classification box when codes
		/// are not typed.
		/// </summary>
		private void BeforeClean()
		{
			Editor.OnInclusao();
			if(codigoTextBox.Enabled)
				codigoTextBox.Focus();
			else
				classificacaoMascaraTextBox.Focus();
		}

		/// <summary>
		/// Shared by both code validators, and acts only when sender is an enabled WKTextBox. Empty
		/// text fails with its own message. A code equal to the first selected record's Inicial
		/// code passes; any other code fails if ExisteCodigo finds a department.
		/// </summary>
		private void codigoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			WKTextBox wkTb = sender as WKTextBox ;			
			if(wkTb != null)
			{
				if(wkTb.Enabled)
				{
					string codigo = wkTb.Text;
					if ( codigo.Length > 0 )
					{
						Departamento depto = (Departamento) Editor.Selecionados[0].Inicial;
 
						if ( depto.CodigoUtilizado.Equals( codigo ) == false )//se não estou modificando
						{ 
							// verificar se este código existe:
							depto = ((DepartamentoRegistroEditor) Editor).Biz.ExisteCodigo(codigo);
							if ( depto != null )
								e.IsValid = false;
						}
					}
					else
					{
						e.ErrorMessage = "É necessário informar um código";
						e.IsValid = false;
					}
				}
			}
		}

		/// <summary>
		/// Emptying the code box while a company is open reapplies HabilitaCampos, which may refill
		/// the code.
		/// </summary>
		private void codigoTextBox_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txt = sender as TextBox ;			
			if(txt != null)
			{
				if(txt.Text.Length==0 && ((DepartamentoRegistroEditor) Editor).Biz.TemEmpresaAberta)
					HabilitaCampos();
			}
		}

		/// <summary>
		/// Cancel closes the whole application.
		/// </summary>
		private void sairCommand_CommandExecute(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Checks in order, with the first failure for a trailing dot or duplicate returning at
		/// once. With mask "##.##.##.##.##", "01.02." fails on the trailing dot, "01.02" needs a
		/// department "01" in listaDeptos, and "01.2" fails because segment two has 1 digit against
		/// 2.
		/// </summary>
		private void classificacaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			ClassificacaoTextBox cmTb = sender as ClassificacaoTextBox ;			
			if(cmTb != null)
			{
				string[] valoresMascara = cmTb.Mascara.Split('.');
				string[] valoresClassif = cmTb.Text.Split('.');
				if(cmTb.Text.IndexOf(".") != -1)
				{
					if(cmTb.Text.LastIndexOf(".") == cmTb.Text.Length - 1)
					{
						e.ErrorMessage = "A classificação não segue o padrão da máscara selecionada";
						e.IsValid = false;
						return;
					}
				}
				string txtClassificacao = cmTb.Text;
				if ( txtClassificacao.Length > 0 )
				{
					Departamento depto = (Departamento) Editor.Selecionados[0].Inicial;
					if ( depto.Classificacao.Equals( txtClassificacao ) == false )//se não estou modificando
					{ 
						// verificar se esta classificação existe:
						depto = ((DepartamentoRegistroEditor) Editor).Biz.ExisteClassificacao(txtClassificacao);
						if ( depto != null )
						{
							e.ErrorMessage = "Esta classificação já existe";
							e.IsValid = false;
							return;
						}
					}
				}

				//Testa se a classificação superior é válida
				StringBuilder classificacaoPai = new StringBuilder();
				if(valoresClassif.Length > 1)
				{					
					int i = 0;
					// Joins every segment but the last: "01.02.03" gives parent "01.02".
					while(i < valoresClassif.Length - 1)
					{
						classificacaoPai.Append(valoresClassif[i++]);
						if(i<valoresClassif.Length - 1)
							classificacaoPai.Append('.');
					}
					Departamento[] deptos = (Departamento[]) listaDeptos.ToArray(typeof(Departamento));
					// Marked invalid first and set valid only if some department has exactly the
					// parent classification.
					e.ErrorMessage = "Esta classificação não possui um nível superior válido";
					e.IsValid = false;
					
					foreach(Departamento dep in deptos)
						if(dep.Classificacao.Equals(classificacaoPai.ToString()))
						{
							e.IsValid = true;
							break;
						}
				}
				
				// The mask check runs after the parent check and can override its result.
				if(valoresClassif.Length > valoresMascara.Length)
				{
					e.ErrorMessage = "A classificação não segue o padrão da máscara selecionada";
					e.IsValid = false;
				}
				else
				{
					for(int i = 0;i<valoresClassif.Length;i++)
					{
						if(valoresClassif[i].Length != valoresMascara[i].Length)
						{
							e.ErrorMessage = "A classificação não segue o padrão da máscara selecionada";
							e.IsValid = false;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// A typed code matching a department in listaDeptos loads that department into the editor;
		/// an empty code shows a message.
		/// </summary>
		private void codigoTextBox_Leave(object sender, System.EventArgs e)
		{
			WKTextBox wkTb = sender as WKTextBox ;			
			if(wkTb != null)
			{
				if(wkTb.Enabled)
				{
					string codigo = wkTb.Text;
					if ( codigo.Length > 0 )
					{
						foreach(Departamento depto in listaDeptos)
						{
							if ( depto.CodigoUtilizado == codigo  )
							{
								Editor.EditaRegistros(new object[] { depto }, true);								
							}
						}
					}
					else
						MessageBox("É necessário informar um código");
				}
			}
		}

		/// <summary>
		/// Opens the import dialog set to department import, and refreshes the application only if
		/// records were imported.
		/// </summary>
		private void importacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			WK.Radar.Windows.RadarImportacaoForm importa = new WK.Radar.Windows.RadarImportacaoForm() ;
			importa.Modulo = WK.Radar.Modulo.Arquivos ;
			importa.Funcao = "DepartamentoImp" ;
			importa.Controle = this ;
			importa.Text = "Importação de Departamentos" ;
			importa.ShowDialog(this.FindForm()) ;
			if(importa.ImportouRegistros) 
			{
				RadarWinApp.Current.Atualiza();
			}
			importa.Dispose() ;
		}

		/// <summary>
		/// Opens the export dialog set to department export and disposes it once closed.
		/// </summary>
		private void exportacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			RadarExportacaoForm RadarExportacaoForm = new RadarExportacaoForm ( )  ;
			RadarExportacaoForm.Modulo = WK.Radar.Modulo.Arquivos ;
			RadarExportacaoForm.Funcao = "DepartamentoExp" ;
			RadarExportacaoForm.Controle = this ;
			RadarExportacaoForm.Text = "Exportação de Departamentos" ;
			RadarExportacaoForm.ShowDialog ( this.FindForm ( ) ) ;
			RadarExportacaoForm.Dispose ( ) ;
		}


	}
}
