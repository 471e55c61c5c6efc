/*
 * Windows Forms screen for keeping a company's cost centers. A tree on the left lists them by
 * dotted classification, the grid shows the analytic children of the selected branch, and the
 * lower panel edits one record. The CentroCustoRegistroEditor assigned in the constructor drives
 * editing: MostraRegistros copies a record into the controls, RecuperaRegistros copies the
 * controls back, and RegistrosGravados rebuilds the list and tree after a save. The chosen
 * characteristic decides which panels, bindings and validators are active. Company events load the
 * access settings (FormasAcesso), which set how codes are edited and the classification mask.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using System.Text;

namespace DFCentCusto
{
	/// <summary>
	/// Edit screen built on RadarDataForm; the inherited Editor is the state that the grid, the
	/// status bar and every handler below share.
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
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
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
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private WK.Windows.Forms.WKGridColumn codigoColumn;
		private WK.Windows.Forms.WKGridColumn classificacaoColumn;
		private WK.Windows.Forms.WKGridColumn nomeColumn;
		private WK.Windows.Forms.Validators.NumericValidator codigoValidator;
        private WK.Radar.Windows.CentroCustoTreeView treeView;
        private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredValidator;
		private WK.Windows.Forms.Validators.NumericValidator codigoZeroValidator;
		private System.Windows.Forms.Panel dataPanel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Collections.ArrayList listaCentroCusto = null;
		/// <summary>
		/// Created in MainForm_Load around treeView; TreeViewReload reads its Tree, so it needs
		/// Load to have run first.
		/// </summary>
		private WKClassification wkClassification = null;
		private System.Windows.Forms.Label label5;
		private WK.Radar.Windows.PagamentoGPSTextBox codigoPagamentoGPSTextBox;
		private System.Windows.Forms.GroupBox gpsFgtsGroupBox;
		private System.Windows.Forms.Label label1;
		private WK.Radar.Windows.RecolhimentoTextBox codigoRecolhimentoFGTSTextBox;
		private WK.Radar.Windows.TipoModalidadeComboBox tipoModalidadComboBox;
		private System.Windows.Forms.Label label18;
		private WK.Radar.Windows.MascaraTextBox inscricaoMascaraTextBox;
		private WK.Radar.Windows.MunicipioTextBox cidadeTextBox;
		private System.Windows.Forms.Label descricaoCidadeLabel;
		private WK.Radar.Windows.MascaraTextBox cepTextBox;
		private System.Windows.Forms.Label cepLabel;
		private System.Windows.Forms.Label cidadeLabel;
		private System.Windows.Forms.Label bairroLabel;
		private WK.Windows.Forms.WKTextBox bairroTextBox;
		private WK.Windows.Forms.WKTextBox complementoTextBox;
		private System.Windows.Forms.Label enderecoLabel;
		private WK.Windows.Forms.WKTextBox enderecoTextBox;
		private WK.Windows.Forms.WKTextBox numeroTextBox;
		private System.Windows.Forms.Label numeroLabel;
		private WK.Radar.Windows.TipoInscricaoComboBox tipoInscricaoComboBox;
		private System.Windows.Forms.Label tipoInscricaoLabel;
		private System.Windows.Forms.Label complementoLabel;
		private System.Windows.Forms.Label inscricaoLabel;
		private System.Windows.Forms.RadioButton tituloRadioButton;
		private System.Windows.Forms.RadioButton analiticoRadioButton;
		private WK.Windows.Forms.WKTextBox nomeTextBox;
		private WK.Radar.Windows.TipoTerceiroComboBox caracteristicaComboBox;
		private System.Windows.Forms.Label codigoLabel;
		private System.Windows.Forms.Label nomeLabel;
		private System.Windows.Forms.Label tipoLabel;
		private WK.Windows.Forms.ClassificacaoTextBox classificacaoTextBox;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private System.Windows.Forms.Label classificacaoLabel;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private System.Windows.Forms.Label novoCodigoLabel;
		private System.Windows.Forms.Label caracteristicaLabel;
		private WK.Windows.Forms.WKToolTipLabel codigoPagamentoLabel;
		private WK.Windows.Forms.Validators.CustomValidator caracteristicaCustomValidador;
		private WK.Windows.Forms.Validators.CustomValidator ClassificacaoCustomValidador;
		private WK.Windows.Forms.Validators.RequiredFieldValidator NomerequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator InscricaocustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator TipoInscricaocustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator EnderecocustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator NumeroCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator bairrocustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator MunicipiocustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator cepCustomValidator;
		private System.Windows.Forms.Label label10;
		private WK.Radar.Windows.FilialTextBox codigoFilialTextBox;
		/// <summary>
		/// Stays null until a company event loads it; HabilitaCampos and UtilizaCodigoProprio check
		/// for null, while SetFormasAcesso, OnAbriuEmpresa and propriedadesMenuItem_Click
		/// dereference it directly.
		/// </summary>
		private FormasAcesso formasAcesso;
		private WK.Windows.Forms.Validators.CustomValidator filialCustomValidator;
		private WK.Windows.Forms.WKToolTipLabel wkToolTipLabelFilial;
		private WK.Windows.Forms.WKTextBox foneFoneTextBox;
		private WK.Windows.Forms.WKTextBox foneDDDTextBox;
		private System.Windows.Forms.Label telefoneLabel;
		private WK.Windows.Forms.Validators.CustomValidator DDDCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator telefoneCustomValidator;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem propriedadesMenuItem;
		private System.Windows.Forms.MenuItem importacaoMenuItem;
		private System.Windows.Forms.MenuItem exportacaoMenuItem;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// Added to radarCommandList and linked to the Importar menu item in InitializeComponent;
		/// its CommandExecute runs importacaoCommand_CommandExecute.
		/// </summary>
		private WK.Windows.Forms.Command importacaoCommand;
		private WK.Windows.Forms.Command exportacaoCommand;
		private Panel terceiroPanel;

		/// <summary>
		/// The Editor is assigned before InitializeComponent and WKInitializeForm because the
		/// latter hands it to the grid and subscribes to its events. InicializouEmpresa is
		/// subscribed here and again in WKInitializeForm, so both OnInicializouEmpresa and
		/// OnInicializada run when a company is initialized.
		/// </summary>
		public MainForm()
		{
			this.Editor = new CentroCustoRegistroEditor();
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			WKInitializeForm();
			// Replaces the empty Filtro set in InitializeComponent with this list of
			// characteristic names.
			caracteristicaComboBox.Filtro = new string[]{"Contribuinte Individual","Transporte","Alimentação","Plano de Saúde","Seguro","Outras Empresas","Cooperativa de Trabalho","Produtor Rural"};
			// The characteristic controls, the third-party panel and the branch fields start
			// hidden; analiticoRadioButton_Click and SetaCamposCaracteristica show them later.
			gpsFgtsGroupBox.Visible		= false;
			terceiroPanel.Visible		= false;
			caracteristicaLabel.Visible = false;
			caracteristicaComboBox.Visible = false;
			this.VisibleFilial(false);
		}
 
		/// <summary>
		/// Links the status bar and grid to the editor, subscribes to the three editor events and
		/// maps menu items onto the shared command list. It must run after InitializeComponent,
		/// which creates these controls.
		/// </summary>
		private void WKInitializeForm()
		{
			((RadarRegistroEditor)Editor).StatusBar = radarStatusBar;
			wkGrid.Editor = this.Editor;
			this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnMostraRegistros);
			this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnRecuperaRegistros);
			this.Editor.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(this.OnRegistrosGravados);

			radarCommandList.Grid = this.wkGrid;
			//Commands do menu.
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			// The label that reads "Inclusão" is bound to the command that toggles between
			// changing and viewing.
			radarCommandList.SetCommand(this.acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			radarCommandList.SetCommand(propriedadesMenuItem, radarCommandList.PropriedadesCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(editarCopiarMenuItem, radarCommandList.CopiarCommand);
			radarCommandList.SetCommand(editarColarMenuItem, radarCommandList.ColarCommand);
			radarCommandList.SetCommand(editarRecortarMenuItem, radarCommandList.RecortarCommand);

			// The About entry is labelled with the running application's name.
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome; 

			//Esconde os botões que não estão sendo utilizados.
			this.radarToolBar.ImprimirToolBarButton.Visible = false;
			this.radarToolBar.FiltroToolBarButton.Visible = false;
			this.radarToolBar.ExcluirToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
			// AbriuEmpresa loads the access settings and resets the screen; InicializouEmpresa
			// builds the classification mask.
			RadarInstance.AbriuEmpresa +=new WK.Radar.EmpresaEventHandler(OnAbriuEmpresa);
			RadarInstance.InicializouEmpresa +=new WK.Radar.EmpresaEventHandler(OnInicializada);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoColumn = new WK.Windows.Forms.WKGridColumn();
            this.classificacaoColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.propriedadesMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.importacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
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
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.foneFoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.foneDDDTextBox = new WK.Windows.Forms.WKTextBox();
            this.telefoneLabel = new System.Windows.Forms.Label();
            this.inscricaoMascaraTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.cidadeTextBox = new WK.Radar.Windows.MunicipioTextBox();
            this.descricaoCidadeLabel = new System.Windows.Forms.Label();
            this.cepTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.cepLabel = new System.Windows.Forms.Label();
            this.cidadeLabel = new System.Windows.Forms.Label();
            this.bairroLabel = new System.Windows.Forms.Label();
            this.bairroTextBox = new WK.Windows.Forms.WKTextBox();
            this.complementoTextBox = new WK.Windows.Forms.WKTextBox();
            this.enderecoLabel = new System.Windows.Forms.Label();
            this.enderecoTextBox = new WK.Windows.Forms.WKTextBox();
            this.numeroTextBox = new WK.Windows.Forms.WKTextBox();
            this.numeroLabel = new System.Windows.Forms.Label();
            this.tipoInscricaoComboBox = new WK.Radar.Windows.TipoInscricaoComboBox();
            this.tipoInscricaoLabel = new System.Windows.Forms.Label();
            this.complementoLabel = new System.Windows.Forms.Label();
            this.inscricaoLabel = new System.Windows.Forms.Label();
            this.wkToolTipLabelFilial = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.tituloRadioButton = new System.Windows.Forms.RadioButton();
            this.analiticoRadioButton = new System.Windows.Forms.RadioButton();
            this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
            this.caracteristicaComboBox = new WK.Radar.Windows.TipoTerceiroComboBox();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.nomeLabel = new System.Windows.Forms.Label();
            this.tipoLabel = new System.Windows.Forms.Label();
            this.classificacaoTextBox = new WK.Windows.Forms.ClassificacaoTextBox();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.classificacaoLabel = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.novoCodigoLabel = new System.Windows.Forms.Label();
            this.caracteristicaLabel = new System.Windows.Forms.Label();
            this.codigoFilialTextBox = new WK.Radar.Windows.FilialTextBox();
            this.gpsFgtsGroupBox = new System.Windows.Forms.GroupBox();
            this.codigoPagamentoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.tipoModalidadComboBox = new WK.Radar.Windows.TipoModalidadeComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.codigoRecolhimentoFGTSTextBox = new WK.Radar.Windows.RecolhimentoTextBox();
            this.codigoPagamentoGPSTextBox = new WK.Radar.Windows.PagamentoGPSTextBox();
            this.treeView = new WK.Radar.Windows.CentroCustoTreeView();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.codigoValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.codigoZeroValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.caracteristicaCustomValidador = new WK.Windows.Forms.Validators.CustomValidator();
            this.ClassificacaoCustomValidador = new WK.Windows.Forms.Validators.CustomValidator();
            this.NomerequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.TipoInscricaocustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.InscricaocustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.EnderecocustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.NumeroCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.bairrocustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.MunicipiocustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.cepCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.filialCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.DDDCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.telefoneCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.terceiroPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.gpsFgtsGroupBox.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.terceiroPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wkGrid
            // 
            this.wkGrid.BackColor = System.Drawing.SystemColors.Window;
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoColumn,
            this.classificacaoColumn,
            this.nomeColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(160, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(781, 176);
            this.wkGrid.TabIndex = 4;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoColumn
            // 
            this.codigoColumn.MappingName = "Codigo";
            this.codigoColumn.Text = "Código";
            // 
            // classificacaoColumn
            // 
            this.classificacaoColumn.MappingName = "Classificacao";
            this.classificacaoColumn.Text = "Classificação";
            // 
            // nomeColumn
            // 
            this.nomeColumn.DefaultWidth = 300;
            this.nomeColumn.MappingName = null;
            this.nomeColumn.Text = "Nome";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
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
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(160, 203);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(781, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(157, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 569);
            this.vertSplitter.TabIndex = 6;
            this.vertSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(941, 27);
            this.radarToolBar.TabIndex = 2;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.importacaoCommand,
            this.exportacaoCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = null;
            this.importacaoCommand.ToolTipText = "Importar centros de custos";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = null;
            this.exportacaoCommand.ToolTipText = "Exportar centros de custos";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.Location = new System.Drawing.Point(0, 596);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(941, 24);
            this.radarStatusBar.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(601, 359);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(682, 359);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 3;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(4, 10);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 1;
            this.acaoLabel.Text = "Inclusão";
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem1,
            this.propriedadesMenuItem,
            this.menuItem3,
            this.importacaoMenuItem,
            this.exportacaoMenuItem,
            this.menuItem4,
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
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // propriedadesMenuItem
            // 
            this.radarCommandList.SetCommand(this.propriedadesMenuItem, null);
            this.propriedadesMenuItem.Index = 3;
            this.propriedadesMenuItem.Text = "&Propriedades...";
            this.propriedadesMenuItem.Click += new System.EventHandler(this.propriedadesMenuItem_Click);
            // 
            // menuItem3
            // 
            this.radarCommandList.SetCommand(this.menuItem3, null);
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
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
            // menuItem4
            // 
            this.radarCommandList.SetCommand(this.menuItem4, null);
            this.menuItem4.Index = 7;
            this.menuItem4.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 8;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "I&mprimir...";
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
            this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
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
            this.editarExcluirMenuItem.Enabled = false;
            this.editarExcluirMenuItem.Index = 5;
            this.editarExcluirMenuItem.Text = "&Excluir";
            this.editarExcluirMenuItem.Visible = false;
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
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirFiltroMenuItem,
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
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Enabled = false;
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Text = "&Filtro...";
            this.exibirFiltroMenuItem.Visible = false;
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
            // foneFoneTextBox
            // 
            this.formDataBinder.SetBindActions(this.foneFoneTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.foneFoneTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.foneFoneTextBox, "Telefone.Numero");
            this.radarCommandList.SetCommand(this.foneFoneTextBox, null);
            this.foneFoneTextBox.Location = new System.Drawing.Point(142, 79);
            this.foneFoneTextBox.Name = "foneFoneTextBox";
            this.foneFoneTextBox.Size = new System.Drawing.Size(114, 20);
            this.foneFoneTextBox.TabIndex = 18;
            // 
            // foneDDDTextBox
            // 
            this.formDataBinder.SetBindActions(this.foneDDDTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.foneDDDTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.foneDDDTextBox, "Telefone.DDD");
            this.radarCommandList.SetCommand(this.foneDDDTextBox, null);
            this.foneDDDTextBox.Location = new System.Drawing.Point(88, 79);
            this.foneDDDTextBox.Name = "foneDDDTextBox";
            this.foneDDDTextBox.Numerico = true;
            this.foneDDDTextBox.Size = new System.Drawing.Size(48, 20);
            this.foneDDDTextBox.TabIndex = 17;
            // 
            // telefoneLabel
            // 
            this.telefoneLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.telefoneLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.telefoneLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.telefoneLabel, null);
            this.radarCommandList.SetCommand(this.telefoneLabel, null);
            this.telefoneLabel.Location = new System.Drawing.Point(0, 82);
            this.telefoneLabel.Name = "telefoneLabel";
            this.telefoneLabel.Size = new System.Drawing.Size(52, 13);
            this.telefoneLabel.TabIndex = 36;
            this.telefoneLabel.Text = "Telefone:";
            this.telefoneLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // inscricaoMascaraTextBox
            // 
            this.formDataBinder.SetBindActions(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.inscricaoMascaraTextBox, "");
            this.radarCommandList.SetCommand(this.inscricaoMascaraTextBox, null);
            this.inscricaoMascaraTextBox.Location = new System.Drawing.Point(585, 0);
            this.inscricaoMascaraTextBox.Mascara = "";
            this.inscricaoMascaraTextBox.MensagemErro = null;
            this.inscricaoMascaraTextBox.MostrarMascaraSempre = true;
            this.inscricaoMascaraTextBox.Name = "inscricaoMascaraTextBox";
            this.inscricaoMascaraTextBox.Size = new System.Drawing.Size(118, 20);
            this.inscricaoMascaraTextBox.TabIndex = 10;
            this.inscricaoMascaraTextBox.TextoNaoFormatado = "";
            this.inscricaoMascaraTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.Digitos;
            this.inscricaoMascaraTextBox.ValidaZero = false;
            // 
            // cidadeTextBox
            // 
            this.formDataBinder.SetBindActions(this.cidadeTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cidadeTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cidadeTextBox, "Endereco.IdCidade");
            this.radarCommandList.SetCommand(this.cidadeTextBox, null);
            this.cidadeTextBox.DescricaoLabel = this.descricaoCidadeLabel;
            this.cidadeTextBox.GeneroMasculino = true;
            this.cidadeTextBox.Location = new System.Drawing.Point(323, 53);
            this.cidadeTextBox.Name = "cidadeTextBox";
            this.cidadeTextBox.ObjetosSelecionados = null;
            this.cidadeTextBox.Size = new System.Drawing.Size(64, 20);
            this.cidadeTextBox.TabIndex = 15;
            // 
            // descricaoCidadeLabel
            // 
            this.descricaoCidadeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoCidadeLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descricaoCidadeLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.descricaoCidadeLabel, null);
            this.radarCommandList.SetCommand(this.descricaoCidadeLabel, null);
            this.descricaoCidadeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoCidadeLabel.Location = new System.Drawing.Point(393, 56);
            this.descricaoCidadeLabel.Name = "descricaoCidadeLabel";
            this.descricaoCidadeLabel.Size = new System.Drawing.Size(188, 14);
            this.descricaoCidadeLabel.TabIndex = 24;
            this.descricaoCidadeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cepTextBox
            // 
            this.formDataBinder.SetBindActions(this.cepTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.cepTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cepTextBox, "Endereco.CEP");
            this.radarCommandList.SetCommand(this.cepTextBox, null);
            this.cepTextBox.Location = new System.Drawing.Point(641, 52);
            this.cepTextBox.Mascara = "#####-###";
            this.cepTextBox.MensagemErro = "Campo inválido";
            this.cepTextBox.MostrarMascaraSempre = true;
            this.cepTextBox.Name = "cepTextBox";
            this.cepTextBox.Size = new System.Drawing.Size(62, 20);
            this.cepTextBox.TabIndex = 16;
            this.cepTextBox.Text = "00000-000";
            this.cepTextBox.TextoNaoFormatado = "00000000";
            this.cepTextBox.ValidaZero = false;
            // 
            // cepLabel
            // 
            this.cepLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cepLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.cepLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cepLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cepLabel, null);
            this.radarCommandList.SetCommand(this.cepLabel, null);
            this.cepLabel.Location = new System.Drawing.Point(604, 55);
            this.cepLabel.Name = "cepLabel";
            this.cepLabel.Size = new System.Drawing.Size(31, 13);
            this.cepLabel.TabIndex = 26;
            this.cepLabel.Text = "CEP:";
            this.cepLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cidadeLabel
            // 
            this.formDataBinder.SetBindActions(this.cidadeLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cidadeLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cidadeLabel, null);
            this.radarCommandList.SetCommand(this.cidadeLabel, null);
            this.cidadeLabel.Location = new System.Drawing.Point(262, 56);
            this.cidadeLabel.Name = "cidadeLabel";
            this.cidadeLabel.Size = new System.Drawing.Size(55, 14);
            this.cidadeLabel.TabIndex = 23;
            this.cidadeLabel.Text = "Município:";
            this.cidadeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bairroLabel
            // 
            this.bairroLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.bairroLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.bairroLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.bairroLabel, null);
            this.radarCommandList.SetCommand(this.bairroLabel, null);
            this.bairroLabel.Location = new System.Drawing.Point(0, 56);
            this.bairroLabel.Name = "bairroLabel";
            this.bairroLabel.Size = new System.Drawing.Size(37, 13);
            this.bairroLabel.TabIndex = 21;
            this.bairroLabel.Text = "Bairro:";
            this.bairroLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bairroTextBox
            // 
            this.formDataBinder.SetBindActions(this.bairroTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.bairroTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.bairroTextBox, "Endereco.Bairro");
            this.radarCommandList.SetCommand(this.bairroTextBox, null);
            this.bairroTextBox.Location = new System.Drawing.Point(88, 53);
            this.bairroTextBox.Name = "bairroTextBox";
            this.bairroTextBox.Size = new System.Drawing.Size(168, 20);
            this.bairroTextBox.TabIndex = 14;
            // 
            // complementoTextBox
            // 
            this.formDataBinder.SetBindActions(this.complementoTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.complementoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.complementoTextBox, "Endereco.Complemento");
            this.radarCommandList.SetCommand(this.complementoTextBox, null);
            this.complementoTextBox.Location = new System.Drawing.Point(585, 26);
            this.complementoTextBox.Name = "complementoTextBox";
            this.complementoTextBox.Size = new System.Drawing.Size(118, 20);
            this.complementoTextBox.TabIndex = 13;
            // 
            // enderecoLabel
            // 
            this.enderecoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.enderecoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.enderecoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.enderecoLabel, null);
            this.radarCommandList.SetCommand(this.enderecoLabel, null);
            this.enderecoLabel.Location = new System.Drawing.Point(0, 30);
            this.enderecoLabel.Name = "enderecoLabel";
            this.enderecoLabel.Size = new System.Drawing.Size(56, 13);
            this.enderecoLabel.TabIndex = 17;
            this.enderecoLabel.Text = "Endereço:";
            this.enderecoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // enderecoTextBox
            // 
            this.formDataBinder.SetBindActions(this.enderecoTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.enderecoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.enderecoTextBox, "Endereco.Logradouro");
            this.radarCommandList.SetCommand(this.enderecoTextBox, null);
            this.enderecoTextBox.Location = new System.Drawing.Point(88, 27);
            this.enderecoTextBox.Name = "enderecoTextBox";
            this.enderecoTextBox.Size = new System.Drawing.Size(300, 20);
            this.enderecoTextBox.TabIndex = 11;
            // 
            // numeroTextBox
            // 
            this.formDataBinder.SetBindActions(this.numeroTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.numeroTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.numeroTextBox, "Endereco.Numero");
            this.radarCommandList.SetCommand(this.numeroTextBox, null);
            this.numeroTextBox.Location = new System.Drawing.Point(458, 26);
            this.numeroTextBox.Name = "numeroTextBox";
            this.numeroTextBox.Numerico = true;
            this.numeroTextBox.Size = new System.Drawing.Size(40, 20);
            this.numeroTextBox.TabIndex = 12;
            // 
            // numeroLabel
            // 
            this.numeroLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numeroLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.numeroLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.numeroLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.numeroLabel, null);
            this.radarCommandList.SetCommand(this.numeroLabel, null);
            this.numeroLabel.Location = new System.Drawing.Point(405, 30);
            this.numeroLabel.Name = "numeroLabel";
            this.numeroLabel.Size = new System.Drawing.Size(47, 13);
            this.numeroLabel.TabIndex = 15;
            this.numeroLabel.Text = "Número:";
            this.numeroLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tipoInscricaoComboBox
            // 
            this.tipoInscricaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoInscricaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.tipoInscricaoComboBox, "");
            this.radarCommandList.SetCommand(this.tipoInscricaoComboBox, null);
            this.tipoInscricaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoInscricaoComboBox.Filtro = new string[] {
        "CPF"};
            this.tipoInscricaoComboBox.Location = new System.Drawing.Point(88, 0);
            this.tipoInscricaoComboBox.Name = "tipoInscricaoComboBox";
            this.tipoInscricaoComboBox.Size = new System.Drawing.Size(121, 21);
            this.tipoInscricaoComboBox.TabIndex = 9;
            this.tipoInscricaoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoInscricaoComboBox_SelectedIndexChanged);
            // 
            // tipoInscricaoLabel
            // 
            this.tipoInscricaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.tipoInscricaoLabel, null);
            this.radarCommandList.SetCommand(this.tipoInscricaoLabel, null);
            this.tipoInscricaoLabel.Location = new System.Drawing.Point(0, 3);
            this.tipoInscricaoLabel.Name = "tipoInscricaoLabel";
            this.tipoInscricaoLabel.Size = new System.Drawing.Size(77, 13);
            this.tipoInscricaoLabel.TabIndex = 13;
            this.tipoInscricaoLabel.Text = "Tipo Inscrição:";
            this.tipoInscricaoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // complementoLabel
            // 
            this.complementoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.complementoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.complementoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.complementoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.complementoLabel, null);
            this.radarCommandList.SetCommand(this.complementoLabel, null);
            this.complementoLabel.Location = new System.Drawing.Point(504, 29);
            this.complementoLabel.Name = "complementoLabel";
            this.complementoLabel.Size = new System.Drawing.Size(74, 13);
            this.complementoLabel.TabIndex = 19;
            this.complementoLabel.Text = "Complemento:";
            this.complementoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // inscricaoLabel
            // 
            this.inscricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inscricaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inscricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.inscricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.inscricaoLabel, null);
            this.radarCommandList.SetCommand(this.inscricaoLabel, null);
            this.inscricaoLabel.Location = new System.Drawing.Point(504, 3);
            this.inscricaoLabel.Name = "inscricaoLabel";
            this.inscricaoLabel.Size = new System.Drawing.Size(53, 13);
            this.inscricaoLabel.TabIndex = 13;
            this.inscricaoLabel.Text = "Inscrição:";
            this.inscricaoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // wkToolTipLabelFilial
            // 
            this.formDataBinder.SetBindActions(this.wkToolTipLabelFilial, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkToolTipLabelFilial, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkToolTipLabelFilial, null);
            this.radarCommandList.SetCommand(this.wkToolTipLabelFilial, null);
            this.wkToolTipLabelFilial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wkToolTipLabelFilial.Location = new System.Drawing.Point(490, 91);
            this.wkToolTipLabelFilial.Name = "wkToolTipLabelFilial";
            this.wkToolTipLabelFilial.Size = new System.Drawing.Size(217, 13);
            this.wkToolTipLabelFilial.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.radarCommandList.SetCommand(this.label10, null);
            this.label10.Location = new System.Drawing.Point(316, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Filial:";
            // 
            // tituloRadioButton
            // 
            this.tituloRadioButton.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tituloRadioButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tituloRadioButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.tituloRadioButton, null);
            this.tituloRadioButton.Checked = true;
            this.radarCommandList.SetCommand(this.tituloRadioButton, null);
            this.tituloRadioButton.Location = new System.Drawing.Point(92, 61);
            this.tituloRadioButton.Name = "tituloRadioButton";
            this.tituloRadioButton.Size = new System.Drawing.Size(53, 17);
            this.tituloRadioButton.TabIndex = 3;
            this.tituloRadioButton.TabStop = true;
            this.tituloRadioButton.Text = "Título";
            this.tituloRadioButton.Click += new System.EventHandler(this.tituloRadioButton_Click);
            // 
            // analiticoRadioButton
            // 
            this.analiticoRadioButton.AutoSize = true;
            this.formDataBinder.SetBindActions(this.analiticoRadioButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.analiticoRadioButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.analiticoRadioButton, null);
            this.radarCommandList.SetCommand(this.analiticoRadioButton, null);
            this.analiticoRadioButton.Location = new System.Drawing.Point(156, 61);
            this.analiticoRadioButton.Name = "analiticoRadioButton";
            this.analiticoRadioButton.Size = new System.Drawing.Size(67, 17);
            this.analiticoRadioButton.TabIndex = 4;
            this.analiticoRadioButton.Text = "Analítico";
            this.analiticoRadioButton.Click += new System.EventHandler(this.analiticoRadioButton_Click);
            // 
            // nomeTextBox
            // 
            this.nomeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.nomeTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.nomeTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
            this.radarCommandList.SetCommand(this.nomeTextBox, null);
            this.nomeTextBox.Location = new System.Drawing.Point(92, 111);
            this.nomeTextBox.Name = "nomeTextBox";
            this.nomeTextBox.Size = new System.Drawing.Size(615, 20);
            this.nomeTextBox.TabIndex = 8;
            // 
            // caracteristicaComboBox
            // 
            this.caracteristicaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caracteristicaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.caracteristicaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.caracteristicaComboBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.caracteristicaComboBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.caracteristicaComboBox, "Caracteristica");
            this.radarCommandList.SetCommand(this.caracteristicaComboBox, null);
            this.caracteristicaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.caracteristicaComboBox.Filtro = new string[0];
            this.caracteristicaComboBox.Location = new System.Drawing.Point(398, 58);
            this.caracteristicaComboBox.MaxDropDownItems = 12;
            this.caracteristicaComboBox.Name = "caracteristicaComboBox";
            this.caracteristicaComboBox.Size = new System.Drawing.Size(274, 21);
            this.caracteristicaComboBox.TabIndex = 5;
            this.caracteristicaComboBox.SelectionChangeCommitted += new System.EventHandler(this.caracteristicaComboBox_SelectionChangeCommitted);
            this.caracteristicaComboBox.SelectedIndexChanged += new System.EventHandler(this.caracteristicaComboBox_SelectedIndexChanged);
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoLabel, null);
            this.radarCommandList.SetCommand(this.codigoLabel, null);
            this.codigoLabel.Location = new System.Drawing.Point(4, 35);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.Size = new System.Drawing.Size(43, 13);
            this.codigoLabel.TabIndex = 0;
            this.codigoLabel.Text = "Código:";
            this.codigoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nomeLabel
            // 
            this.nomeLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.nomeLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.nomeLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.nomeLabel, null);
            this.radarCommandList.SetCommand(this.nomeLabel, null);
            this.nomeLabel.Location = new System.Drawing.Point(4, 114);
            this.nomeLabel.Name = "nomeLabel";
            this.nomeLabel.Size = new System.Drawing.Size(38, 13);
            this.nomeLabel.TabIndex = 16;
            this.nomeLabel.Text = "Nome:";
            this.nomeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tipoLabel
            // 
            this.tipoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.tipoLabel, null);
            this.radarCommandList.SetCommand(this.tipoLabel, null);
            this.tipoLabel.Location = new System.Drawing.Point(4, 65);
            this.tipoLabel.Name = "tipoLabel";
            this.tipoLabel.Size = new System.Drawing.Size(31, 13);
            this.tipoLabel.TabIndex = 12;
            this.tipoLabel.Text = "Tipo:";
            this.tipoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // classificacaoTextBox
            // 
            this.formDataBinder.SetBindActions(this.classificacaoTextBox, WK.Windows.Forms.DataBindActions.All | WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.classificacaoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.classificacaoTextBox, "Classificacao");
            this.radarCommandList.SetCommand(this.classificacaoTextBox, null);
            this.classificacaoTextBox.Location = new System.Drawing.Point(92, 85);
            this.classificacaoTextBox.Mascara = "##.##.##";
            this.classificacaoTextBox.MostrarMascaraSempre = false;
            this.classificacaoTextBox.Name = "classificacaoTextBox";
            this.classificacaoTextBox.Size = new System.Drawing.Size(136, 20);
            this.classificacaoTextBox.TabIndex = 6;
            this.classificacaoTextBox.Text = "......";
            this.classificacaoTextBox.TextoNaoFormatado = "....";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(92, 33);
            this.codigoTextBox.MaxLength = 3;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.codigoTextBox.TabIndex = 1;
            this.codigoTextBox.TextChanged += new System.EventHandler(this.codigoTextBox_TextChanged);
            // 
            // classificacaoLabel
            // 
            this.classificacaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.classificacaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.classificacaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.classificacaoLabel, null);
            this.radarCommandList.SetCommand(this.classificacaoLabel, null);
            this.classificacaoLabel.Location = new System.Drawing.Point(4, 91);
            this.classificacaoLabel.Name = "classificacaoLabel";
            this.classificacaoLabel.Size = new System.Drawing.Size(72, 13);
            this.classificacaoLabel.TabIndex = 15;
            this.classificacaoLabel.Text = "Classificação:";
            this.classificacaoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(398, 32);
            this.novoCodigoTextBox.MaxLength = 3;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 2;
            // 
            // novoCodigoLabel
            // 
            this.novoCodigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.novoCodigoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.novoCodigoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.novoCodigoLabel, null);
            this.radarCommandList.SetCommand(this.novoCodigoLabel, null);
            this.novoCodigoLabel.Location = new System.Drawing.Point(316, 35);
            this.novoCodigoLabel.Name = "novoCodigoLabel";
            this.novoCodigoLabel.Size = new System.Drawing.Size(72, 13);
            this.novoCodigoLabel.TabIndex = 11;
            this.novoCodigoLabel.Text = "Novo Código:";
            this.novoCodigoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // caracteristicaLabel
            // 
            this.caracteristicaLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.caracteristicaLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.caracteristicaLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.caracteristicaLabel, null);
            this.radarCommandList.SetCommand(this.caracteristicaLabel, null);
            this.caracteristicaLabel.Location = new System.Drawing.Point(316, 65);
            this.caracteristicaLabel.Name = "caracteristicaLabel";
            this.caracteristicaLabel.Size = new System.Drawing.Size(76, 13);
            this.caracteristicaLabel.TabIndex = 13;
            this.caracteristicaLabel.Text = "Característica:";
            this.caracteristicaLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // codigoFilialTextBox
            // 
            this.codigoFilialTextBox.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this.codigoFilialTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.codigoFilialTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoFilialTextBox, "IdFilial");
            this.radarCommandList.SetCommand(this.codigoFilialTextBox, null);
            this.codigoFilialTextBox.DescricaoLabel = this.wkToolTipLabelFilial;
            this.codigoFilialTextBox.GeneroMasculino = true;
            this.codigoFilialTextBox.Location = new System.Drawing.Point(398, 85);
            this.codigoFilialTextBox.Name = "codigoFilialTextBox";
            this.codigoFilialTextBox.Numerico = true;
            this.codigoFilialTextBox.ObjetosSelecionados = null;
            this.codigoFilialTextBox.Size = new System.Drawing.Size(72, 20);
            this.codigoFilialTextBox.TabIndex = 7;
            this.codigoFilialTextBox.Validated += new System.EventHandler(this.codigoFilialTextBox_Validated);
            this.codigoFilialTextBox.TextChanged += new System.EventHandler(this.codigoFilialTextBox_TextChanged);
            // 
            // gpsFgtsGroupBox
            // 
            this.formDataBinder.SetBindActions(this.gpsFgtsGroupBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.gpsFgtsGroupBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.gpsFgtsGroupBox, null);
            this.radarCommandList.SetCommand(this.gpsFgtsGroupBox, null);
            this.gpsFgtsGroupBox.Controls.Add(this.codigoPagamentoLabel);
            this.gpsFgtsGroupBox.Controls.Add(this.tipoModalidadComboBox);
            this.gpsFgtsGroupBox.Controls.Add(this.label18);
            this.gpsFgtsGroupBox.Controls.Add(this.label1);
            this.gpsFgtsGroupBox.Controls.Add(this.label5);
            this.gpsFgtsGroupBox.Controls.Add(this.codigoRecolhimentoFGTSTextBox);
            this.gpsFgtsGroupBox.Controls.Add(this.codigoPagamentoGPSTextBox);
            this.gpsFgtsGroupBox.Location = new System.Drawing.Point(3, 105);
            this.gpsFgtsGroupBox.Name = "gpsFgtsGroupBox";
            this.gpsFgtsGroupBox.Size = new System.Drawing.Size(558, 105);
            this.gpsFgtsGroupBox.TabIndex = 0;
            this.gpsFgtsGroupBox.TabStop = false;
            this.gpsFgtsGroupBox.Text = "GPS/FGTS";
            // 
            // codigoPagamentoLabel
            // 
            this.formDataBinder.SetBindActions(this.codigoPagamentoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.codigoPagamentoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoPagamentoLabel, null);
            this.radarCommandList.SetCommand(this.codigoPagamentoLabel, null);
            this.codigoPagamentoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.codigoPagamentoLabel.Location = new System.Drawing.Point(243, 23);
            this.codigoPagamentoLabel.Name = "codigoPagamentoLabel";
            this.codigoPagamentoLabel.Size = new System.Drawing.Size(309, 13);
            this.codigoPagamentoLabel.TabIndex = 2;
            this.codigoPagamentoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tipoModalidadComboBox
            // 
            this.tipoModalidadComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoModalidadComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoModalidadComboBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.tipoModalidadComboBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.tipoModalidadComboBox, "TipoModalidade");
            this.radarCommandList.SetCommand(this.tipoModalidadComboBox, null);
            this.tipoModalidadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoModalidadComboBox.Filtro = new string[0];
            this.tipoModalidadComboBox.FormattingEnabled = true;
            this.tipoModalidadComboBox.Location = new System.Drawing.Point(157, 71);
            this.tipoModalidadComboBox.Name = "tipoModalidadComboBox";
            this.tipoModalidadComboBox.Size = new System.Drawing.Size(297, 21);
            this.tipoModalidadComboBox.TabIndex = 6;
            // 
            // label18
            // 
            this.formDataBinder.SetBindActions(this.label18, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label18, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label18, null);
            this.radarCommandList.SetCommand(this.label18, null);
            this.label18.Location = new System.Drawing.Point(6, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 5;
            this.label18.Text = "Modalidade:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Código Recolhimento FGTS:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Código Pagamento GPS:";
            // 
            // codigoRecolhimentoFGTSTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoRecolhimentoFGTSTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.codigoRecolhimentoFGTSTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoRecolhimentoFGTSTextBox, "CodigoRecolhimento");
            this.radarCommandList.SetCommand(this.codigoRecolhimentoFGTSTextBox, null);
            this.codigoRecolhimentoFGTSTextBox.GeneroMasculino = true;
            this.codigoRecolhimentoFGTSTextBox.Location = new System.Drawing.Point(157, 45);
            this.codigoRecolhimentoFGTSTextBox.Name = "codigoRecolhimentoFGTSTextBox";
            this.codigoRecolhimentoFGTSTextBox.Numerico = true;
            this.codigoRecolhimentoFGTSTextBox.ObjetosSelecionados = null;
            this.codigoRecolhimentoFGTSTextBox.Size = new System.Drawing.Size(48, 20);
            this.codigoRecolhimentoFGTSTextBox.TabIndex = 4;
            // 
            // codigoPagamentoGPSTextBox
            // 
            this.codigoPagamentoGPSTextBox.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this.codigoPagamentoGPSTextBox, WK.Windows.Forms.DataBindActions.All);
            this.formDataBinder.SetBindFormat(this.codigoPagamentoGPSTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoPagamentoGPSTextBox, "CodigoPagamento");
            this.radarCommandList.SetCommand(this.codigoPagamentoGPSTextBox, null);
            this.codigoPagamentoGPSTextBox.DescricaoLabel = this.codigoPagamentoLabel;
            this.codigoPagamentoGPSTextBox.GeneroMasculino = true;
            this.codigoPagamentoGPSTextBox.Location = new System.Drawing.Point(157, 19);
            this.codigoPagamentoGPSTextBox.Name = "codigoPagamentoGPSTextBox";
            this.codigoPagamentoGPSTextBox.Numerico = true;
            this.codigoPagamentoGPSTextBox.ObjetosSelecionados = null;
            this.codigoPagamentoGPSTextBox.Size = new System.Drawing.Size(80, 20);
            this.codigoPagamentoGPSTextBox.TabIndex = 1;
            // 
            // treeView
            // 
            this.formDataBinder.SetBindActions(this.treeView, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.treeView, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.treeView, null);
            this.radarCommandList.SetCommand(this.treeView, null);
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 27);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(157, 569);
            this.treeView.TabIndex = 3;
            this.treeView.Tag = "";
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.SelecionouCentroCusto += new WK.Radar.Windows.CentroCustoTreeViewEventHandler(this.treeView_SelecionouCentroCusto);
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
            this.codigoRequiredValidator,
            this.codigoValidator,
            this.codigoZeroValidator,
            this.caracteristicaCustomValidador,
            this.ClassificacaoCustomValidador,
            this.NomerequiredFieldValidator,
            this.TipoInscricaocustomValidator,
            this.InscricaocustomValidator,
            this.EnderecocustomValidator,
            this.NumeroCustomValidator,
            this.bairrocustomValidator,
            this.MunicipiocustomValidator,
            this.cepCustomValidator,
            this.filialCustomValidator,
            this.DDDCustomValidator,
            this.telefoneCustomValidator});
            // 
            // codigoRequiredValidator
            // 
            this.codigoRequiredValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredValidator.CustomMessage = false;
            this.codigoRequiredValidator.Enabled = true;
            this.codigoRequiredValidator.ErrorMessage = "É necessário informar um código";
            // 
            // codigoValidator
            // 
            this.codigoValidator.ControlToValidate = this.codigoTextBox;
            this.codigoValidator.CustomMessage = false;
            this.codigoValidator.Enabled = true;
            this.codigoValidator.ErrorMessage = "O código possui um valor que excede o tamanho permitido";
            this.codigoValidator.MaxValue = "65535";
            this.codigoValidator.MinValue = "0";
            this.codigoValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.UnsignedInteger;
            // 
            // codigoZeroValidator
            // 
            this.codigoZeroValidator.ControlToValidate = this.codigoTextBox;
            this.codigoZeroValidator.CustomMessage = false;
            this.codigoZeroValidator.Enabled = true;
            this.codigoZeroValidator.ErrorMessage = "O código não pode ser 0(zero)";
            this.codigoZeroValidator.MaxValue = "65535";
            this.codigoZeroValidator.MinValue = "1";
            this.codigoZeroValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.UnsignedInteger;
            // 
            // caracteristicaCustomValidador
            // 
            this.caracteristicaCustomValidador.ControlToValidate = this.caracteristicaComboBox;
            this.caracteristicaCustomValidador.CustomMessage = false;
            this.caracteristicaCustomValidador.Enabled = true;
            this.caracteristicaCustomValidador.ErrorMessage = "É necessário informar uma característica";
            this.caracteristicaCustomValidador.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.caracteristicaCustomValidador_CustomValidation);
            // 
            // ClassificacaoCustomValidador
            // 
            this.ClassificacaoCustomValidador.ControlToValidate = this.classificacaoTextBox;
            this.ClassificacaoCustomValidador.CustomMessage = false;
            this.ClassificacaoCustomValidador.Enabled = true;
            this.ClassificacaoCustomValidador.ErrorMessage = "É necessário informar a Calssificação";
            this.ClassificacaoCustomValidador.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.ClassificacaoCustomValidador_CustomValidation);
            // 
            // NomerequiredFieldValidator
            // 
            this.NomerequiredFieldValidator.ControlToValidate = this.nomeTextBox;
            this.NomerequiredFieldValidator.CustomMessage = false;
            this.NomerequiredFieldValidator.Enabled = true;
            this.NomerequiredFieldValidator.ErrorMessage = "É necessário informar um Nome";
            // 
            // TipoInscricaocustomValidator
            // 
            this.TipoInscricaocustomValidator.ControlToValidate = this.tipoInscricaoComboBox;
            this.TipoInscricaocustomValidator.CustomMessage = false;
            this.TipoInscricaocustomValidator.Enabled = true;
            this.TipoInscricaocustomValidator.ErrorMessage = "É necessário informar tipo inscrição";
            this.TipoInscricaocustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.TipoInscricaocustomValidator_CustomValidation);
            // 
            // InscricaocustomValidator
            // 
            this.InscricaocustomValidator.ControlToValidate = this.inscricaoMascaraTextBox;
            this.InscricaocustomValidator.CustomMessage = false;
            this.InscricaocustomValidator.Enabled = true;
            this.InscricaocustomValidator.ErrorMessage = "É necessário informar número da inscrição";
            this.InscricaocustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.InscricaocustomValidator_CustomValidation);
            // 
            // EnderecocustomValidator
            // 
            this.EnderecocustomValidator.ControlToValidate = this.enderecoTextBox;
            this.EnderecocustomValidator.CustomMessage = false;
            this.EnderecocustomValidator.Enabled = true;
            this.EnderecocustomValidator.ErrorMessage = "É necessário informar o endereço.";
            this.EnderecocustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.EnderecocustomValidator_CustomValidation);
            // 
            // NumeroCustomValidator
            // 
            this.NumeroCustomValidator.ControlToValidate = this.numeroTextBox;
            this.NumeroCustomValidator.CustomMessage = false;
            this.NumeroCustomValidator.Enabled = true;
            this.NumeroCustomValidator.ErrorMessage = "É necessário informar o número.";
            this.NumeroCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.NumeroCustomValidator_CustomValidation);
            // 
            // bairrocustomValidator
            // 
            this.bairrocustomValidator.ControlToValidate = this.bairroTextBox;
            this.bairrocustomValidator.CustomMessage = false;
            this.bairrocustomValidator.Enabled = true;
            this.bairrocustomValidator.ErrorMessage = "É necessário informar o bairro";
            this.bairrocustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.bairrocustomValidator_CustomValidation);
            // 
            // MunicipiocustomValidator
            // 
            this.MunicipiocustomValidator.ControlToValidate = this.cidadeTextBox;
            this.MunicipiocustomValidator.CustomMessage = false;
            this.MunicipiocustomValidator.Enabled = true;
            this.MunicipiocustomValidator.ErrorMessage = "É nessário informar a cidade.";
            this.MunicipiocustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.MunicipiocustomValidator_CustomValidation);
            // 
            // cepCustomValidator
            // 
            this.cepCustomValidator.ControlToValidate = this.cepTextBox;
            this.cepCustomValidator.CustomMessage = false;
            this.cepCustomValidator.Enabled = true;
            this.cepCustomValidator.ErrorMessage = "É necessário informar o CEP";
            this.cepCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.cepCustomValidator_CustomValidation);
            // 
            // filialCustomValidator
            // 
            this.filialCustomValidator.ControlToValidate = this.codigoFilialTextBox;
            this.filialCustomValidator.CustomMessage = false;
            this.filialCustomValidator.Enabled = true;
            this.filialCustomValidator.ErrorMessage = "É necessário informar a filial";
            this.filialCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filialCustomValidator_CustomValidation);
            // 
            // DDDCustomValidator
            // 
            this.DDDCustomValidator.ControlToValidate = this.foneDDDTextBox;
            this.DDDCustomValidator.CustomMessage = false;
            this.DDDCustomValidator.Enabled = true;
            this.DDDCustomValidator.ErrorMessage = "É necessário informar um DDD.";
            this.DDDCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.DDDCustomValidator_CustomValidation);
            // 
            // telefoneCustomValidator
            // 
            this.telefoneCustomValidator.ControlToValidate = this.foneFoneTextBox;
            this.telefoneCustomValidator.CustomMessage = false;
            this.telefoneCustomValidator.Enabled = true;
            this.telefoneCustomValidator.ErrorMessage = "É necessário informar um número de telefone.";
            this.telefoneCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.telefoneCustomValidator_CustomValidation);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(669, 366);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.terceiroPanel);
            this.dataPanel.Controls.Add(this.wkToolTipLabelFilial);
            this.dataPanel.Controls.Add(this.label10);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.tituloRadioButton);
            this.dataPanel.Controls.Add(this.analiticoRadioButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.nomeTextBox);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.caracteristicaComboBox);
            this.dataPanel.Controls.Add(this.codigoFilialTextBox);
            this.dataPanel.Controls.Add(this.codigoLabel);
            this.dataPanel.Controls.Add(this.caracteristicaLabel);
            this.dataPanel.Controls.Add(this.nomeLabel);
            this.dataPanel.Controls.Add(this.novoCodigoLabel);
            this.dataPanel.Controls.Add(this.tipoLabel);
            this.dataPanel.Controls.Add(this.novoCodigoTextBox);
            this.dataPanel.Controls.Add(this.classificacaoTextBox);
            this.dataPanel.Controls.Add(this.classificacaoLabel);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(160, 206);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(781, 390);
            this.dataPanel.TabIndex = 0;
            // 
            // terceiroPanel
            // 
            this.terceiroPanel.Controls.Add(this.tipoInscricaoLabel);
            this.terceiroPanel.Controls.Add(this.gpsFgtsGroupBox);
            this.terceiroPanel.Controls.Add(this.inscricaoLabel);
            this.terceiroPanel.Controls.Add(this.foneFoneTextBox);
            this.terceiroPanel.Controls.Add(this.complementoLabel);
            this.terceiroPanel.Controls.Add(this.tipoInscricaoComboBox);
            this.terceiroPanel.Controls.Add(this.foneDDDTextBox);
            this.terceiroPanel.Controls.Add(this.numeroLabel);
            this.terceiroPanel.Controls.Add(this.telefoneLabel);
            this.terceiroPanel.Controls.Add(this.numeroTextBox);
            this.terceiroPanel.Controls.Add(this.enderecoTextBox);
            this.terceiroPanel.Controls.Add(this.inscricaoMascaraTextBox);
            this.terceiroPanel.Controls.Add(this.enderecoLabel);
            this.terceiroPanel.Controls.Add(this.complementoTextBox);
            this.terceiroPanel.Controls.Add(this.cidadeTextBox);
            this.terceiroPanel.Controls.Add(this.bairroTextBox);
            this.terceiroPanel.Controls.Add(this.bairroLabel);
            this.terceiroPanel.Controls.Add(this.cepTextBox);
            this.terceiroPanel.Controls.Add(this.cidadeLabel);
            this.terceiroPanel.Controls.Add(this.descricaoCidadeLabel);
            this.terceiroPanel.Controls.Add(this.cepLabel);
            this.terceiroPanel.Location = new System.Drawing.Point(4, 134);
            this.terceiroPanel.Margin = new System.Windows.Forms.Padding(0);
            this.terceiroPanel.Name = "terceiroPanel";
            this.terceiroPanel.Size = new System.Drawing.Size(750, 218);
            this.terceiroPanel.TabIndex = 37;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(941, 620);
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
            this.Text = "Cadastro de Centro de Custos";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.gpsFgtsGroupBox.ResumeLayout(false);
            this.gpsFgtsGroupBox.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.terceiroPanel.ResumeLayout(false);
            this.terceiroPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Used by both the Sair menu item and the Cancelar button, so Cancelar ends the whole
		/// application rather than just the edit.
		/// </summary>
		private void OnSair(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Re-expands the tree down to a node after a rebuild, matching by classification rather
		/// than by node identity, so a node taken from the old tree still works. Only the root is
		/// expanded when the node's text equals RootName. Any other node must carry a CentroCusto
		/// in Tag, because its classification is split on dots to guide the walk.
		/// </summary>
		private void Expand(TreeNode nodeExpand) 
		{
			treeView.Nodes[0].Expand();
			if (nodeExpand.Text != this.treeView.RootName)
			{
				// Example: classification "01.02.03" gives parts ["01","02","03"], and the walk
				// starts at level 0 under the root.
				string[] parts = ((CentroCusto)nodeExpand.Tag).Classificacao.Split('.');
				Expand(parts, 0, treeView.Nodes[0]); 
			}
		}

		/// <summary>
		/// Each child is matched only on the last dotted segment of its own classification against
		/// parts[index]. The first match is expanded and then descended into, or selected when it
		/// is the last part. The loop stops at that first match, and if no child matches, nothing
		/// is selected. Every child's Tag must be a CentroCusto.
		/// </summary>
		private void Expand(string[] parts, int index, TreeNode topNode) 
		{
			foreach(TreeNode node in topNode.Nodes) 
			{
				string[] parts2 = ((CentroCusto)node.Tag).Classificacao.Split('.');
				if(parts2[parts2.Length-1]==parts[index]) 
				{
					node.Expand();
					if(index+1<parts.Length) Expand(parts,index+1,node);
					else treeView.SelectedNode = node;
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the tree from the classification helper and restores the expansion. The grid
		/// stays disabled while the nodes are replaced, so it does not act on nodes that are being
		/// rebuilt.
		/// </summary>
		private void TreeViewReload(TreeNode selectedNode)
		{
			// The field is reassigned to the helper's tree, so later handlers work with the
			// rebuilt control.
			treeView = wkClassification.Tree;
			this.wkGrid.Enabled = false;
			treeView.PopulateTree();
			treeView.CollapseAll();
			Expand(selectedNode);
			this.wkGrid.Enabled = true;
		}

		/// <summary>
		/// Refills the list, either with a copy of the editor's current DataSource (cacheReload) or
		/// with a fresh Busca from the business layer. It is cleared first so reloads never add
		/// duplicates.
		/// </summary>
		private void ListReload(bool cacheReload)
		{
			if(listaCentroCusto==null) listaCentroCusto = new ArrayList();
			listaCentroCusto.Clear();
			if(cacheReload) listaCentroCusto.AddRange(this.Editor.DataSource as ICollection);
			else
			{
				CentroCusto[] centros = ((CentroCustoRegistroEditor)this.Editor).CentroCustoBiz.Busca();
				listaCentroCusto.AddRange(centros);
			}
		}

		/// <summary>
		/// Runs after a save. It remembers the selected node (or TopNode), reloads the list from
		/// storage, rebuilds the tree back to that node and puts the editor into inclusion for the
		/// next record.
		/// </summary>
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			TreeNode selectedNode = treeView.SelectedNode != null ? treeView.SelectedNode : treeView.TopNode;
			ListReload(false);
			TreeViewReload(selectedNode);
			Editor.OnInclusao();
			treeView_AfterSelect(this, new TreeViewEventArgs(null));
		}

		/// <summary>
		/// The binder first copies every bound control into the edited object. Then the fields that
		/// have no binding are set by hand: the account type comes from the radio buttons, and the
		/// inscription comes from the combo box and the masked text box, whose bind property is
		/// empty. Only the first record is adjusted.
		/// </summary>
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.Recupera(e.Registros);

			CentroCusto obj = e.Registros[0].Editado as CentroCusto;
				if(analiticoRadioButton.Checked)
				{
					obj.TipoCentroCusto = TipoConta.Analitico;
                    // For a Filial characteristic the inscription shown comes from the branch, so
                    // the record stores none and keeps only IdFilial.
                    if(caracteristicaComboBox.TipoTerceiroSelecionado != TipoTerceiro.Filial)
					{
                        obj.TipoInscricao	= tipoInscricaoComboBox.TipoInscricaoSelecionada;
						obj.NumeroInscricao = inscricaoMascaraTextBox.Text;
					}
					else
					{
						obj.TipoInscricao		= TipoInscricao.Nenhum;
						obj.NumeroInscricao		= String.Empty;
					}
				}
				else
				{
					obj.TipoCentroCusto  = TipoConta.Titulo;
				}
		}

		/// <summary>
		/// Every company initialization starts the editor in inclusion mode.
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			Editor.OnInclusao();
		}

		/// <summary>
		/// Returns the lowest code from 1 to 65534 that no item in the editor's DataSource uses,
		/// found by a linear scan over the list for each candidate. Example: with codes {1, 2, 4}
		/// it returns 3. It returns 0 only when every candidate is taken, and codigoZeroValidator
		/// rejects that value. Every DataSource item must be a CentroCusto.
		/// </summary>
		private ushort ProximoCodigo()
		{
			for (ushort codigoRef = 1; codigoRef < 65535; codigoRef++) 
			{
				bool achou = false;
				foreach (CentroCusto centroCusto in Editor.DataSource as IList) 
				{
					if (centroCusto.Codigo == codigoRef) 
					{
						achou = true;
						break;
					}
				}

				if (!achou) 
				{
					return codigoRef;
				}
			}
			return 0;
		}

		/// <summary>
		/// Clears the name, the address and the inscription, but not the phone, the GPS/FGTS fields
		/// or the branch, which limpaCampos also clears.
		/// </summary>
		private void LimpaCamposEndereco()
		{
			enderecoTextBox.Text						= String.Empty;
			numeroTextBox.Text							= String.Empty;
			cidadeTextBox.Text							= String.Empty;
			complementoTextBox.Text 					= String.Empty;
            nomeTextBox.Text							= String.Empty;
			cepTextBox.Text 							= String.Empty;
			bairroTextBox.Text 							= String.Empty;
            tipoInscricaoComboBox.TipoInscricaoSelecionada  = TipoInscricao.Nenhum;
			inscricaoMascaraTextBox.Text				= String.Empty;
		}

		/// <summary>
		/// Applies the code-editing rule from the first access form. ProgressivoFixo locks both
		/// code boxes and fills in the next code only in inclusion. PropriaSempre locks both boxes
		/// and blanks the code outside inclusion. PropriaInclusao lets the user type the code only
		/// in inclusion and the new code only in alteration. Other values, or settings that are not
		/// loaded, leave the boxes as they are.
		/// </summary>
		private void HabilitaCampos()
		{
			if (formasAcesso != null)
			{
				TipoFormaAcesso[] tfa = formasAcesso.GetFormasAcesso();
				switch (tfa[0]) 
				{
					case TipoFormaAcesso.ProgressivoFixo:
						codigoTextBox.Enabled = novoCodigoTextBox.Enabled = false;
						if (Editor.EmInclusao) 
							codigoTextBox.Text = ((CentroCustoRegistroEditor)Editor).CentroCustoBiz.PegaProximoCodigo().ToString();
						break;
					case TipoFormaAcesso.PropriaSempre:
						codigoTextBox.Enabled = novoCodigoTextBox.Enabled = false;
						codigoTextBox.Text = Editor.EmInclusao ? ((CentroCustoRegistroEditor)Editor).CentroCustoBiz.PegaProximoCodigo().ToString() : "";
						break;
					case TipoFormaAcesso.PropriaInclusao:
						codigoTextBox.Enabled = Editor.EmInclusao;
						novoCodigoTextBox.Enabled = ! Editor.EmInclusao;
						codigoTextBox.Text = Editor.EmInclusao ? ((CentroCustoRegistroEditor)Editor).CentroCustoBiz.PegaProximoCodigo().ToString() : "";
						break;
				}
			}
		}

		/// <summary>
		/// Fills the panel from the record the editor shows. The code boxes are unbound with " "
		/// first so that Mostra does not overwrite the codes set by HabilitaCampos or by hand
		/// below. They are bound to Codigo again at the end so that Recupera reads them.
		/// </summary>
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			//Desativa o binding da propriedade Codigo
			formDataBinder.SetBindProperty(codigoTextBox, " ");

			formDataBinder.SetBindProperty(novoCodigoTextBox, " ");

			HabilitaCampos();

			CentroCusto centroCusto = e.Registros[0].Editado as CentroCusto;
            // A branch cost center shows its branch's address and phone unbound; any other
            // characteristic binds those controls to the record again.
            if (centroCusto.Caracteristica == TipoTerceiro.Filial)
                BuscaInformacoesFilial(centroCusto.IdFilial);
            else
                LigaControlesEndereco(true);
			// In inclusion the form resets to a blank Título record. CEP is set to "00000-000",
			// the value cepCustomValidator treats as not filled in.
			if(Editor.EmInclusao)
			{
				wkGrid.Selections.Clear();
				this.codigoFilialTextBox.Text = "";
				SetFocusInPrimeiroControle();
				((CentroCustoRegistroEditor)Editor).RegistroAtual = centroCusto;
				cepTextBox.Text = "00000-000";
                this.SetaMascaraInscricao(TipoInscricao.Nenhum);
                tipoInscricaoComboBox.TipoInscricaoSelecionada	= TipoInscricao.Nenhum;
				caracteristicaComboBox.Visible		= false;
				caracteristicaLabel.Visible			= false;
				tituloRadioButton.Checked			= true;
				this.novoCodigoTextBox.Text			=" ";
			}
			else
			{
				// In alteration both boxes show the current code; on save only novoCodigoTextBox
				// stays bound, so it carries any new code.
				codigoTextBox.Text = centroCusto.Codigo.ToString();
				novoCodigoTextBox.Text = centroCusto.Codigo.ToString();
				if(centroCusto.TipoCentroCusto == TipoConta.Analitico)
				{
					analiticoRadioButton.Checked		= true;
					caracteristicaComboBox.Visible		= true;
                    caracteristicaLabel.Visible			= true;
                    // Inscription controls are unbound, so they are filled from the record here;
                    // the mask is set before the number so the text is formatted by it.
                    if ((centroCusto.Caracteristica	!= TipoTerceiro.Filial))
					{
                        tipoInscricaoComboBox.TipoInscricaoSelecionada		= centroCusto.TipoInscricao;
                        if (centroCusto.TipoInscricao != TipoInscricao.Nenhum)
						{
							SetaMascaraInscricao(centroCusto.TipoInscricao);
							inscricaoMascaraTextBox.Text				= centroCusto.NumeroInscricao;
						}
					}
				}
				else
				{
					tituloRadioButton.Checked			= true;
					caracteristicaComboBox.Visible		= false;
					caracteristicaLabel.Visible			= false;
					gpsFgtsGroupBox.Visible				= false;
				}
			}

			formDataBinder.Mostra(e.Registros);

			//Volta o binding do campo Codigo
			formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
			formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");
		}

		/// <summary>
		/// Saves only when all validators on the form pass. The wait cursor is restored in finally
		/// even if Recupera or Grava throws.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (formValidator.IsValid) 
			{
				Cursor = Cursors.WaitCursor;

				TreeNode selectedNode = treeView.SelectedNode != null ? treeView.SelectedNode : treeView.TopNode;

				try 
				{
					// Both code boxes are bound to Codigo, so one is unbound to decide which one
					// supplies it: codigoTextBox in inclusion, novoCodigoTextBox in alteration.
					// OnMostraRegistros restores both bindings the next time it runs.
					if (Editor.EmInclusao)
					{
						formDataBinder.SetBindProperty(novoCodigoTextBox, "");

					}
					else
					{
						formDataBinder.SetBindProperty(codigoTextBox, "");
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
		/// Shows or hides the branch label, the code box and the description label together.
		/// </summary>
		private void VisibleFilial(bool ehVisivel)
		{
			label10.Visible					= ehVisivel;
			this.codigoFilialTextBox.Visible	= ehVisivel;
			wkToolTipLabelFilial.Visible			= ehVisivel;
		}

        /// <summary>
        /// Switches the address and inscription validators; the branch, DDD and phone validators
        /// are not touched here.
        /// </summary>
        private void HabilitaCustonsValidator(bool habilita)
        {
            TipoInscricaocustomValidator.Enabled	= habilita;
            EnderecocustomValidator.Enabled			= habilita;
            NumeroCustomValidator.Enabled			= habilita;
            bairrocustomValidator.Enabled			= habilita;
            MunicipiocustomValidator.Enabled		= habilita;
            cepCustomValidator.Enabled				= habilita;
            InscricaocustomValidator.Enabled		= habilita;
        }

		/// <summary>
		/// Enables or disables the name and phone boxes along with the address and inscription
		/// controls.
		/// </summary>
		private void HabilitaEndereco(bool habilita)
		{
			enderecoTextBox.Enabled			= habilita;
			numeroTextBox.Enabled			= habilita;
			cidadeTextBox.Enabled			= habilita;
			complementoTextBox.Enabled		= habilita;
			nomeTextBox.Enabled				= habilita;
			cepTextBox.Enabled				= habilita;
			bairroTextBox.Enabled			= habilita;
			tipoInscricaoComboBox.Enabled	= habilita;
			inscricaoMascaraTextBox.Enabled	= habilita;
			foneFoneTextBox.Enabled			= habilita;
			foneDDDTextBox.Enabled			= habilita;
		}

		/// <summary>
		/// Moves the form between a record that owns its address (liga true: address and phone are
		/// bound to Endereco.* and Telefone.*, and the branch is unbound) and a branch record (liga
		/// false: only IdFilial is bound, so the address shown is read-only display). The branch
		/// validator is active exactly when the address validators and controls are not.
		/// </summary>
		private void LigaControlesEndereco(bool liga)
		{
		    if (liga)
			{
				formDataBinder.SetBindProperty(enderecoTextBox, "Endereco.Logradouro");
				formDataBinder.SetBindProperty(numeroTextBox, "Endereco.Numero");
				formDataBinder.SetBindProperty(cidadeTextBox, "Endereco.IdCidade");
				formDataBinder.SetBindProperty(complementoTextBox, "Endereco.Complemento");
				formDataBinder.SetBindProperty(cepTextBox, "Endereco.CEP");
				formDataBinder.SetBindProperty(bairroTextBox, "Endereco.Bairro");
				formDataBinder.SetBindProperty(this.foneDDDTextBox, "Telefone.DDD");
				formDataBinder.SetBindProperty(this.foneFoneTextBox, "Telefone.Numero");
                formDataBinder.SetBindProperty(this.codigoFilialTextBox, "");
			}
			else
			{
				formDataBinder.SetBindProperty(this.foneFoneTextBox, "");
				formDataBinder.SetBindProperty(this.foneDDDTextBox, "");
				formDataBinder.SetBindProperty(enderecoTextBox, "");
				formDataBinder.SetBindProperty(numeroTextBox, "");
				formDataBinder.SetBindProperty(cidadeTextBox, "");
				formDataBinder.SetBindProperty(complementoTextBox, "");
				formDataBinder.SetBindProperty(cepTextBox, "");
				formDataBinder.SetBindProperty(bairroTextBox, "");	
                formDataBinder.SetBindProperty(this.codigoFilialTextBox, "IdFilial");
			}
            this.filialCustomValidator.Enabled = !liga;
            this.HabilitaCustonsValidator(liga);            
			this.HabilitaEndereco(liga);
        }

		/// <summary>
		/// Unbinds the address controls before filling them so that values copied from the branch
		/// are not written back into the record by Recupera. If the branch is not found, the
		/// controls keep their old text but stay unbound and disabled.
		/// </summary>
		private void BuscaInformacoesFilial(ushort idFilial)
		{
			LigaControlesEndereco(false);
			Filial filial = codigoFilialTextBox.FilialBiz.Le(idFilial);
			if(filial != null)
			{
				enderecoTextBox.Text 					= filial.Endereco.Logradouro;
				numeroTextBox.Text 						= filial.Endereco.Numero.ToString();
				cidadeTextBox.IdMunicípio 				= filial.Endereco.IdCidade;
				bairroTextBox.Text 						= filial.Endereco.Bairro;
				complementoTextBox.Text 				= filial.Endereco.Complemento;
				cepTextBox.Text 						= filial.Endereco.CEP.ToString();
				nomeTextBox.Text						= filial.RazaoSocial;
				foneDDDTextBox.Text						= filial.Telefone.DDD.ToString();
				foneFoneTextBox.Text					= filial.Telefone.Numero.ToString();
                // A legal-entity branch gets a CNPJ inscription and any other gets CPF. The combo
                // box is set before SetaMascaraInscricao because that method reads the combo box's
                // selection, not its argument.
                if (filial.TipoPessoa == TipoPessoa.Jurídica)
                {
                    tipoInscricaoComboBox.TipoInscricaoSelecionada          = TipoInscricao.CNPJ;
					SetaMascaraInscricao(TipoInscricao.CNPJ);
                }
                else
                {
                    tipoInscricaoComboBox.TipoInscricaoSelecionada          = TipoInscricao.CPF;
					SetaMascaraInscricao(TipoInscricao.CPF);
                }
                inscricaoMascaraTextBox.Text			= filial.CPF_CNPJ;
			}
        }

		/// <summary>
		/// Clears every third-party field, including GPS/FGTS and the phone; the branch selection
		/// is cleared only while the characteristic is Filial.
		/// </summary>
		private void limpaCampos()
		{
            if (this.caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Filial)
                codigoFilialTextBox.FilialSelecionada = null;
            nomeTextBox.Text							= String.Empty;
            tipoInscricaoComboBox.TipoInscricaoSelecionada  = TipoInscricao.Nenhum;
			inscricaoMascaraTextBox.Text				= String.Empty;
			enderecoTextBox.Text						= String.Empty;
			numeroTextBox.Text							= String.Empty;
			complementoTextBox.Text						= String.Empty;
			bairroTextBox.Text							= String.Empty;
			cidadeTextBox.Text							= String.Empty;
			cepTextBox.Text 							= String.Empty;
			codigoRecolhimentoFGTSTextBox.Text			= String.Empty;
			tipoModalidadComboBox.TipoModalidadeSelecionada		= TipoModalidade.Nenhum;
			codigoPagamentoGPSTextBox.Text				= String.Empty;
			foneFoneTextBox.Text						= String.Empty;
			foneDDDTextBox.Text							= String.Empty;
		}

        /// <summary>
        /// Shows the panels for a characteristic. Empregado and Empresa show the address and
        /// GPS/FGTS with editable fields. Filial shows the address without GPS/FGTS, plus the
        /// branch fields, with the address disabled because it comes from the branch. Outros and
        /// Nenhum hide the panel, which also makes the validators gated on its visibility pass. Any
        /// other value changes nothing.
        /// </summary>
        private void SetaCamposCaracteristica(TipoTerceiro terceiro)
        {
            switch (terceiro)
            {
                case TipoTerceiro.Empregado:
                case TipoTerceiro.Empresa:
                    this.terceiroPanel.Visible = true;
                    this.gpsFgtsGroupBox.Visible = true;
                    this.VisibleFilial(false);
                    this.HabilitaEndereco(true);
                    break;
                case TipoTerceiro.Outros:
                    this.terceiroPanel.Visible = false;
                    this.VisibleFilial(false);
                    break;
                case TipoTerceiro.Filial:
                    this.terceiroPanel.Visible = true;
                    gpsFgtsGroupBox.Visible = false;
                    this.VisibleFilial(true);
                    this.HabilitaEndereco(false);
                    break;
                case TipoTerceiro.Nenhum:
                    this.terceiroPanel.Visible = false;
                    this.VisibleFilial(false);
                    break;
            }            
        }

		/// <summary>
		/// Choosing Analítico reveals the characteristic and applies the one already selected.
		/// </summary>
		private void analiticoRadioButton_Click(object sender, System.EventArgs e)
		{
			caracteristicaLabel.Visible = true;
			caracteristicaComboBox.Visible = true;
            SetaCamposCaracteristica(caracteristicaComboBox.TipoTerceiroSelecionado);
		}

		/// <summary>
		/// Choosing Título resets the characteristic to Nenhum, which hides the third-party panel.
		/// </summary>
		private void tituloRadioButton_Click(object sender, System.EventArgs e)
		{
			caracteristicaLabel.Visible = false;
			caracteristicaComboBox.Visible = false;
			this.caracteristicaComboBox.TipoTerceiroSelecionado = TipoTerceiro.Nenhum;
            this.SetaCamposCaracteristica(TipoTerceiro.Nenhum);
		}

		/// <summary>
		/// SelectionChangeCommitted detaches this handler while it rebinds and clears fields, and
		/// then attaches it again.
		/// </summary>
		private void caracteristicaComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SetaCamposCaracteristica(this.caracteristicaComboBox.TipoTerceiroSelecionado);            
		}

		/// <summary>
		/// Loads the grid with the analytic children of a node. The text of a node other than the
		/// root must contain a space, because the part before the first space is taken with
		/// Substring.
		/// </summary>
		private void CarregaGrid(TreeNode node)
		{
            if (node != null)
            {
                ArrayList arrayCentroCusto = new ArrayList();
                string nodeText = "";
                if (node.Text.Equals(this.treeView.RootName))
                {
                    nodeText = node.Text;
                }
                else
                {
                    nodeText = node.Text.Substring(0, node.Text.IndexOf(" "));
                }
                if (nodeText != null)
                {
                    foreach (TreeNode sbNode in node.Nodes)
                    {
                        CentroCusto centroCusto = sbNode.Tag as CentroCusto;
                        if (centroCusto.TipoCentroCusto == TipoConta.Analitico)
                        {
                            arrayCentroCusto.Add(sbNode.Tag);
                        }
                    }
                    this.wkGrid.DataSource = arrayCentroCusto;
                    this.wkGrid.Reload();
                }
            }
		}

		/// <summary>
		/// The helper must exist before ListReload and TreeViewReload. The root node is passed so
		/// that only the top level is expanded, and the grid then shows the analytic cost centers
		/// directly under TopNode.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			wkClassification = new WKClassification(treeView);
			ListReload(false);
			TreeViewReload(treeView.Nodes[0]);
			treeView_AfterSelect(treeView, new TreeViewEventArgs(treeView.TopNode));
		}

        /// <summary>
        /// Picks the inscription mask from the combo box's current selection: CNPJ and PIS use
        /// preset masks, CEI uses a free numeric mask with an explicit pattern, and anything else,
        /// CPF included, gets a free mask with no pattern.
        /// </summary>
        private void SetaMascaraInscricao(TipoInscricao inscricaoSelecionada)
        {
            if (tipoInscricaoComboBox.TipoInscricaoSelecionada == TipoInscricao.CNPJ)
            {
                inscricaoMascaraTextBox.MascaraPadrao   = TipoMascaraPadrao.Cnpj;
                inscricaoMascaraTextBox.MensagemErro    = "CNPJ inválido";
            }
            else if (tipoInscricaoComboBox.TipoInscricaoSelecionada == TipoInscricao.CEI)
            {
                inscricaoMascaraTextBox.MascaraPadrao   = TipoMascaraPadrao.NumeroLivre;
                inscricaoMascaraTextBox.Mascara         = "##.###.###.###-#";
                inscricaoMascaraTextBox.MensagemErro    = "CEI inválido";
            }
            else if (tipoInscricaoComboBox.TipoInscricaoSelecionada == TipoInscricao.PIS)
            {
                inscricaoMascaraTextBox.MascaraPadrao   = TipoMascaraPadrao.Pis;
                inscricaoMascaraTextBox.MensagemErro    = "NIT/PIS/PASEP inválido";
            }
            else
            {
                inscricaoMascaraTextBox.MascaraPadrao   = TipoMascaraPadrao.NumeroLivre;
                inscricaoMascaraTextBox.Mascara         = "";
            }
        }

		private void tipoInscricaoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetaMascaraInscricao(tipoInscricaoComboBox.TipoInscricaoSelecionada);
		}

		/// <summary>
		/// False when the access settings are not loaded yet.
		/// </summary>
		private bool UtilizaCodigoProprio
		{
			get 
			{
				return ((formasAcesso != null) && (formasAcesso.UtilizaCodigoProprio));
			}
		}

        /// <summary>
        /// With own codes, the code box is enabled and takes the focus; otherwise both code boxes
        /// are locked and the focus goes to the classification.
        /// </summary>
        private void SetCodigoTextBox()
        {
            // Habilita o codigoTextBox em inclusão
            if (this.UtilizaCodigoProprio)
            {
                codigoTextBox.Enabled = true;
                novoCodigoTextBox.Enabled = false;

                // Obtém o foco para o textBox do código
                this.codigoTextBox.Focus();
            }
            else
            {
                codigoTextBox.Enabled = false;
                novoCodigoTextBox.Enabled = false;
                this.classificacaoTextBox.Focus();
            }
        }

		/// <summary>
		/// Stores the settings, converts their classification mask for the text box and then
		/// applies the code-box rule; acesso must not be null.
		/// </summary>
		private void SetFormasAcesso(FormasAcesso acesso) 
		{
			// Obtém o acesso
			formasAcesso = acesso;

			// Seta a máscara da classificão
			classificacaoTextBox.Mascara = WK.ClassificacaoHelper.FormataMascara(acesso.MascaraClassificacao);

            this.SetCodigoTextBox();
		}

		/// <summary>
		/// Walks the subtree depth first and rewrites each cost center's classification to the new
		/// mask. A record is saved only when its classification actually changed. Nodes without a
		/// CentroCusto, such as the root, are skipped but their children are still visited.
		/// </summary>
		private void TrocaClassificacaoTree(TreeNode node, string mascara)
		{
			if (node != null) 
			{
				CentroCusto centroCusto = node.Tag as CentroCusto;
				if (centroCusto != null) 
				{
					string classificacao = centroCusto.Classificacao;
					WK.ClassificacaoHelper.TrocaClassificacao(mascara, ref classificacao);
					if (classificacao != centroCusto.Classificacao)  
					{
						centroCusto.Classificacao = classificacao;
						((CentroCustoRegistroEditor)this.Editor).CentroCustoBiz.Grava(ref centroCusto);
					}
				}
                foreach (TreeNode subNode in node.Nodes)
                {
                    TrocaClassificacaoTree(subNode, mascara);
                }
			}		 
		}

		/// <summary>
		/// Reads the current mask before the dialog, so the access settings must already be loaded.
		/// On OK with a company open, a changed mask rewrites and saves every classification from
		/// TopNode down. The grid is then refilled with all children of the selected node and the
		/// editor returns to inclusion. The settings are reloaded whether or not the mask changed.
		/// </summary>
		private void propriedadesMenuItem_Click(object sender, System.EventArgs e)
		{
			string mascaraAtual = formasAcesso.MascaraClassificacao;

			// Abre o form de propriedades
			PropriedadesForm dlg = new PropriedadesForm();
			if (dlg.ShowDialog(this).Equals(DialogResult.OK)) 
			{
				// Atualiza a tree
				if(WK.Radar.RadarInstance.TemEmpresaAberta)
				{
					if (mascaraAtual != dlg.Mascara) 
					{
						TrocaClassificacaoTree(treeView.TopNode, dlg.Mascara);
						IList centrosCusto = new ArrayList();
						if(treeView.SelectedNode != null) 
						{
							foreach (TreeNode node in treeView.SelectedNode.Nodes) 
							{
								centrosCusto.Add(node.Tag);
							}
						}
						this.wkGrid.DataSource = centrosCusto;
						this.wkGrid.Reload();
						this.Editor.OnInclusao();
					}
					this.SetFormasAcesso(((CentroCustoRegistroEditor)Editor).CentroCustoBiz.LeFormasAcesso());
				}
			}

		}
		
		/// <summary>
		/// Order matters here. The settings are loaded before the code boxes are enabled, and the
		/// tree is populated before the grid is cleared. ProximoCodigo scans the editor's
		/// DataSource as it stands at this point, and SetFormasAcesso then sets the classification
		/// mask and the focus.
		/// </summary>
		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			formasAcesso = ((CentroCustoRegistroEditor)this.Editor).CentroCustoBiz.LeFormasAcesso();
			this.Editor.OnInclusao();
			this.treeView.PopulateTree();
			this.HabilitaControle(codigoTextBox, this.Editor.EmInclusao && formasAcesso.UtilizaCodigoProprio);
			this.HabilitaControle(novoCodigoTextBox, ! this.Editor.EmInclusao && formasAcesso.UtilizaCodigoProprio);
			this.codigoTextBox.Text = this.ProximoCodigo().ToString();
			this.SetFormasAcesso(formasAcesso);
			this.wkGrid.DataSource = null;
		}

		/// <summary>
		/// Checks only while the combo box is visible: an analytic cost center must have a
		/// characteristic other than Nenhum.
		/// </summary>
		private void caracteristicaCustomValidador_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
            if (this.caracteristicaComboBox.Visible)
                e.IsValid = analiticoRadioButton.Checked && (caracteristicaComboBox.TipoTerceiroSelecionado != TipoTerceiro.Nenhum);
		}

		/// <summary>
		/// Any exception from the lookup is reported as null, the same as "not found".
		/// </summary>
		private CentroCusto CentroCustoExiste(string classificacao)
		{
			try 
			{
				CentroCustoBiz centroCustoBiz = ((CentroCustoRegistroEditor)Editor).CentroCustoBiz;
				return centroCustoBiz.Existe(classificacao);
			}
			catch 
			{
				return null;
			}
		}

        /// <summary>
        /// Runs two checks on the edited record (Selecionados[0]). First, any existing cost center
        /// with this classification must be the record itself. Second, the parent classification,
        /// the text before the last dot, must exist and must be a different record. Example:
        /// "01.02.03" needs "01.02" to exist. A classification with no dot skips the parent check.
        /// ErrorMessage is set before each check, so a failure reports the matching message.
        /// </summary>
        private void ClassificacaoCustomValidador_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            CentroCusto centroCusto = ((CentroCustoRegistroEditor)Editor).Selecionados[0].Editado as CentroCusto;

            // Verifica se a classificacão ja existe
            CentroCusto centroCustoJaExiste = this.CentroCustoExiste(classificacaoTextBox.Text);
            e.ErrorMessage = "Esta classificação já existe";
            e.IsValid = ((centroCustoJaExiste == null) || (centroCustoJaExiste.Id == centroCusto.Id));

            if (e.IsValid)
            {
                // Verifica se a classificacão tem um nivel superior valido
                e.ErrorMessage = "Esta classificação não possui um nível superior válido";
                try
                {
                    string stringClassificacao = classificacaoTextBox.Text;
                    int index = stringClassificacao.LastIndexOf(".");
                    if (index >= 0)
                    {
                        stringClassificacao = stringClassificacao.Substring(0, index);
                        centroCustoJaExiste = this.CentroCustoExiste(stringClassificacao);
                        e.IsValid = ((centroCustoJaExiste != null) && !(centroCustoJaExiste.Id == centroCusto.Id));
                    }
                }
                catch
                {
                    e.IsValid = false;
                }
            }
        }

		/// <summary>
		/// While the third-party panel is shown, it rejects the masked all-zero CNPJ, CEI and
		/// NIT/PIS/PASEP texts with a message for each; any other text leaves IsValid unchanged.
		/// </summary>
		private void InscricaocustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
			{
				if(inscricaoMascaraTextBox.Text == "00.000.000/0000-00")
				{
					e.ErrorMessage = " É necessário informar um CNPJ válido";
					e.IsValid = false;
				}
				else if (inscricaoMascaraTextBox.Text == "00.000.000.000-0")
				{
					e.ErrorMessage = " É necessário informar um CEI válido";
					e.IsValid = false;
				}
				else if (inscricaoMascaraTextBox.Text == "000.00000.00-0")
				{
					e.ErrorMessage = " É necessário informar um NIT/PIS/PASEP válido";
					e.IsValid = false;
				}			
			}
		}

		/// <summary>
		/// This validator and the address ones below apply only while terceiroPanel is visible, so
		/// Título records and the Outros and Nenhum characteristics skip them.
		/// </summary>
		private void TipoInscricaocustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            if (terceiroPanel.Visible)
                e.IsValid = (this.tipoInscricaoComboBox.TipoInscricaoSelecionada != TipoInscricao.Nenhum);
		}

		/// <summary>
		/// While the third-party panel is shown, the street must not be empty.
		/// </summary>
		private void EnderecocustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
				e.IsValid = enderecoTextBox.Text != String.Empty;
		}


		/// <summary>
		/// While the third-party panel is shown, the street number must not be empty.
		/// </summary>
		private void NumeroCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
				e.IsValid = numeroTextBox.Text != String.Empty;
		}

		/// <summary>
		/// While the third-party panel is shown, the neighbourhood must not be empty.
		/// </summary>
		private void bairrocustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
				e.IsValid = bairroTextBox.Text != String.Empty;
		}

		/// <summary>
		/// While the third-party panel is shown, the municipality box must not be empty.
		/// </summary>
		private void MunicipiocustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
				e.IsValid = cidadeTextBox.Text != String.Empty;
		}

		/// <summary>
		/// "00000-000" is the text set when inclusion starts, so a CEP left untouched fails.
		/// </summary>
		private void cepCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			if (terceiroPanel.Visible)
				e.IsValid = cepTextBox.Text != "00000-000";
		}

		/// <summary>
		/// When a branch code resolves, its data is copied into the panel; the TextChanged handler
		/// does the same on each edit.
		/// </summary>
		private void codigoFilialTextBox_Validated(object sender, System.EventArgs e)
		{
			if(codigoFilialTextBox.FilialSelecionada != null)
				BuscaInformacoesFilial(codigoFilialTextBox.FilialSelecionada.Id);
		}

		/// <summary>
		/// Wraps each cost center picked in the tree in a Registro and hands them to the editor,
		/// which then raises MostraRegistros.
		/// </summary>
		private void treeView_SelecionouCentroCusto(object sender, WK.Radar.Windows.CentroCustoTreeViewEventArgs e)
		{
			RegistroCollection registros = new RegistroCollection();

			foreach (CentroCusto centroCusto in e.CentrosCusto)
				registros.Add(new Registro(centroCusto));			

			Editor.EditaRegistros(registros, true);
		}

		/// <summary>
		/// Shows the analytic cost centers at the level of the selected node. For a node that is
		/// not a Título, its parent is used, so the grid lists its siblings. The root has no Tag
		/// and lists its own children. A null node leaves the grid unchanged.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ArrayList arrayCentroCusto = new ArrayList();
			TreeNode nodeParent = e.Node;
			if(nodeParent == null)
                return; 

			if(nodeParent.Tag != null)
			{
				CentroCusto centroCusto = (CentroCusto)nodeParent.Tag;
				if(centroCusto.TipoCentroCusto != TipoConta.Titulo)
					nodeParent = e.Node.Parent;
			}
			foreach (TreeNode sbNode in nodeParent.Nodes) 
			{
				CentroCusto centroCusto = (CentroCusto)sbNode.Tag;
				if(centroCusto.TipoCentroCusto == TipoConta.Analitico)
					arrayCentroCusto.Add(sbNode.Tag);	
			}
			this.wkGrid.DataSource = arrayCentroCusto;
			this.wkGrid.Reload();
		}

		/// <summary>
		/// Refreshes the branch data each time the text resolves to a branch.
		/// </summary>
		private void codigoFilialTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(codigoFilialTextBox.FilialSelecionada != null)
				BuscaInformacoesFilial(codigoFilialTextBox.FilialSelecionada.Id);
		}

		/// <summary>
		/// Enabled only when LigaControlesEndereco(false) has run, which happens for branch cost
		/// centers.
		/// </summary>
		private void filialCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			e.IsValid = codigoFilialTextBox.Text != String.Empty;
		}

		/// <summary>
		/// When the code box is emptied while a company is open, HabilitaCampos runs again, and in
		/// inclusion it refills the next code.
		/// </summary>
		private void codigoTextBox_TextChanged(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null) 
				if (textBox.Text.Length == 0 && ((CentroCustoRegistroEditor)Editor).CentroCustoBiz.TemEmpresaAberta)
					HabilitaCampos();
		}

		/// <summary>
		/// Loads the access settings and builds the classification mask. Without formaces.xml in
		/// the company's data directory, each character of each dotted level becomes '#'. Example:
		/// "99.999.9" gives "##.###.#". This happens only for one to five levels; with six or more
		/// the mask stays empty. With the file present, the stored mask is used as is. Errors are
		/// shown as a message, and HabilitaCampos still runs.
		/// </summary>
		private void OnInicializada(object sender, EmpresaEventArgs e)
		{
			try {
				StringBuilder nMascara = new StringBuilder();
				formasAcesso = ((CentroCustoRegistroEditor)Editor).CentroCustoBiz.LeFormasAcesso();
				// Pega o caminho completo do arquivo de formas de acesso
				string caminhoFormAcesso = WK.Radar.RadarInstalacao.GetDiretorioDados(WK.Radar.Modulo.Nenhum, WK.Radar.RadarInstance.EmpresaAtual) + "formaces.xml";
				if (!System.IO.File.Exists(caminhoFormAcesso)) 
				{
					string[] niveis = formasAcesso.MascaraClassificacao.Split('.');
					if (niveis.Length < 6 && niveis.Length > 0) 
					{
						for (int i = 0; i < niveis.Length; i++) 
						{
							for (int j = 0; j < niveis[i].Length; j++) 
							{
								nMascara.Append("#");
							}
							if (i < (niveis.Length-1)) nMascara.Append(".");
						}
					}
				} else nMascara.Append(formasAcesso.MascaraClassificacao);
					classificacaoTextBox.Mascara = nMascara.ToString();
			
			}
			catch (System.Exception ex)
			{
				this.MessageBox(ex.Message.ToString());
			}
			HabilitaCampos();
		}

		/// <summary>
		/// The Nome column has no mapping, so its text is filled here: the cost center's own name,
		/// or else the linked branch's RazaoSocial, read once per cell drawn. An IdFilial of 0
		/// means no branch.
		/// </summary>
		private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			if(e.Column == nomeColumn)
			{
				CentroCusto centroCusto = e.DataSource as CentroCusto;
				if(centroCusto.Nome != String.Empty)
					e.Style.Text = centroCusto.Nome;
				else if(centroCusto.IdFilial != 0)
				{
					Filial filial = codigoFilialTextBox.FilialBiz.Le(centroCusto.IdFilial);
					if(filial != null)
						e.Style.Text = filial.RazaoSocial;
				}
			}
		}

		/// <summary>
		/// The index-change handler is detached so that rebinding and clearing do not run it again.
		/// Outside inclusion, and for any characteristic other than Nenhum, the controls are
		/// rebound for Filial or non-Filial, the panels are set and the fields are cleared. The
		/// handler is attached again at the end.
		/// </summary>
		private void caracteristicaComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
            caracteristicaComboBox.SelectedIndexChanged -= new System.EventHandler(this.caracteristicaComboBox_SelectedIndexChanged);
			if (!(Editor.EmInclusao || caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Nenhum))
			{
                LigaControlesEndereco(caracteristicaComboBox.TipoTerceiroSelecionado != TipoTerceiro.Filial);
                this.SetaCamposCaracteristica(caracteristicaComboBox.TipoTerceiroSelecionado);
				limpaCampos();
			}
            caracteristicaComboBox.SelectedIndexChanged += new System.EventHandler(this.caracteristicaComboBox_SelectedIndexChanged);
		}

		/// <summary>
		/// Only Filial, Empregado and Empresa need a DDD, which must be non-empty and not "0"; any
		/// other characteristic passes.
		/// </summary>
		private void DDDCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			e.IsValid = !((caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Filial) 
                || (caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Empregado) 
                || (caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Empresa)) 
                || ((this.foneDDDTextBox.Text != String.Empty) && (this.foneDDDTextBox.Text != "0"));
		}

		/// <summary>
		/// Only Filial, Empregado and Empresa need a non-empty phone number; any other
		/// characteristic passes.
		/// </summary>
		private void telefoneCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			e.IsValid = !((caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Filial) 
                || (caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Empregado) 
                || (caracteristicaComboBox.TipoTerceiroSelecionado == TipoTerceiro.Empresa)) 
                || (this.foneFoneTextBox.Text != String.Empty);
		}

		/// <summary>
		/// Opens the import dialog modally for cost centers and refreshes the application only when
		/// it reports that records were imported.
		/// </summary>
		private void importacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			//Chama a rotina de importacao de dados
			RadarImportacaoForm form = new RadarImportacaoForm();
			form.Funcao = "CentroCustoImp";
			form.ImportacaoType = typeof(ImportacaoCentroCusto);
			form.Modulo = Modulo.Nenhum;
			form.Controle = this;
			form.Text = "Importação de Centros de Custos";
			form.ShowDialog(this.FindForm());
			//Caso seja importado com sucesso eh necessario dar um refresh no form
			if(form.ImportouRegistros)
			{
				RadarWinApp.Current.Atualiza();
			}
		}

		/// <summary>
		/// Opens the export dialog modally for cost centers; nothing on this form is refreshed
		/// afterwards.
		/// </summary>
		private void exportacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			//Chama a rotina de exportacao de dados
			RadarExportacaoForm form = new RadarExportacaoForm();
			form.Funcao = "CentroCustoExp";
			form.ExportacaoType = typeof(ExportacaoCentroCusto);
			form.Modulo = Modulo.Nenhum;
			form.Controle = this;
			form.Text = "Exportação de Centros de Custos";
			form.ShowDialog(this.FindForm());
		}
	}
}
