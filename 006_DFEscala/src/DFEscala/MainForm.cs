/*
 * Runs the screen for registering escalas: the top grid lists the records, and the panel below
 * edits the code, description, start date and DSR options, and builds the escala's sequence of
 * horários by moving entries from the gridHorarios list into horariosSelecionadosGrid. The
 * EscalaRegistroEditor drives the state. It raises MostraRegistros, RecuperaRegistros and
 * RegistrosGravados, which the form answers through formDataBinder, and it holds the record being
 * edited as Editor.Selecionados[0].Editado. The horários live both in that Escala and in
 * horariosSelecionadosGrid, so every add, remove, save or simulation first copies the grid's list
 * into the Escala with SetHorariosEscala. A "-I" command-line argument picks a record to open when
 * the form loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

using WK.Radar.Windows;
using WK.Radar.Objetos;

namespace DFEscala
{
	/// <summary>
	/// Main form of the program; everything edited here flows through the Editor and the two
	/// binders and validators declared below.
	/// </summary>
	public class MainForm : WK.Radar.Windows.RadarDataForm
	{
		#region Controles Radar...
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		#endregion

		#region Controles disponíveis no programa...
		private WK.Windows.Forms.WKGrid wkGrid;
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
		private System.Windows.Forms.MenuItem menuItem3;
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
		private System.Windows.Forms.Label CodigoLabel;
		private System.Windows.Forms.Label NovoCodigoLabel;
		private System.Windows.Forms.Label DescricaoLabel;
		private System.Windows.Forms.Label InicioEscalaLabel;
		private System.Windows.Forms.Label DiaSemanaLabel;
		private System.Windows.Forms.GroupBox DSRGroupBox;
		private System.Windows.Forms.Label DomingoDSRLabel;
		private System.Windows.Forms.Label TrocaHorarioLabel;
		private System.Windows.Forms.Label label1;
		private WK.Radar.Windows.HorarioTextBox horarioTextBox;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Windows.Forms.WKGridColumn codigoEscalaGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoEscalaGridColumn;
		private WK.Windows.Forms.WKGridColumn dataInicioGridColumn;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn dataGridColumn;
		private WK.Windows.Forms.WKGridColumn diaSemanaGridColumn;
		private WK.Windows.Forms.WKGridColumn codHorarioGridColumn;
		private WK.Windows.Forms.WKGridColumn descHorarioGridColumn;
		private WK.Windows.Forms.WKGridColumn horasGridColumn;
		private WK.Windows.Forms.WKGrid gridHorarios;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private WK.Windows.Forms.DataTextBox inicioEscalaDataTextBox;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator novoCodigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.NumericValidator codigoNumericValidator;
		private WK.Windows.Forms.Validators.NumericValidator novoCodigoNumericValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private WK.Radar.Windows.TipoDomingoDSRComboBox tipoDomingoDSRComboBox;
		private WK.Windows.Forms.Validators.CustomValidator dataInicioCustomValidator;
		private System.Windows.Forms.Label label3;		
		private System.Windows.Forms.Button AdicionaHorarioButton;
		private System.Windows.Forms.Button RemoveHorarioButton;
		private WK.Windows.Forms.WKGridColumn wkGridColumn1;
		private WK.Windows.Forms.WKGridColumn wkGridColumn2;
		private WK.Windows.Forms.WKGridColumn wkGridColumn3;
		private WK.Windows.Forms.WKGridColumn wkGridColumn4;
		private WK.Windows.Forms.WKGridColumn wkGridColumn5;
		private WK.Windows.Forms.WKGridColumn wkGridColumn6;
		private WK.Windows.Forms.WKGridColumn wkGridColumn7;
		private WK.Windows.Forms.WKGridColumn wkGridColumn8;
		private WK.Windows.Forms.WKGridColumn wkGridColumn9;
		private WK.Windows.Forms.WKGridColumn wkGridColumn10;
		#endregion

		#region Demais propriedades...
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Editor específico do programa - declarado como atributo
		/// para poder ser acessado pelas propriedades e métodos para
		/// preenchimento dos controles na tela, e outros componentes...
		/// </summary>
		public EscalaRegistroEditor Editor
		{
			// Casts the base editor with "as", so this is null unless base.Editor holds an
			// EscalaRegistroEditor; the constructor stores one before anything else runs.
			get { return (base.Editor as EscalaRegistroEditor); }
		}
		#endregion

		#region Parametros da linha de comando...
		/// <summary>
		/// Item a ser selecionado na abertura da janela
		/// </summary>
		public int ItemSelecionado
		{
			get { return itemSelecionado; }
			set { itemSelecionado = value; }
		}
		/// <summary>
		/// Zero means no record was requested; MainForm_Load only acts on non-zero values and
		/// clears it afterwards.
		/// </summary>
		private int itemSelecionado = 0;
		#endregion

		#region Simulador de Escala
		/// <summary>
		/// A new instance is created and disposed for each click of Simular.
		/// </summary>
		private SimulacaoForm simulacaoForm;
		#endregion

		#region Métodos gerados pelo Windows Form Designer...
		private WK.Windows.Forms.Validators.CustomValidator horarioDSRValidator;
		private WK.Radar.Windows.TipoTrocaDSRComboBox tipoTrocaDSRComboBox;
		private WK.Windows.Forms.Validators.CustomValidator selecaoEscalaValidator;
		private System.Windows.Forms.GroupBox simulacaoGroupBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private WK.Windows.Forms.DataTextBox inicioSimulacaoDataTextBox;
		private WK.Windows.Forms.DataTextBox fimSimulacaoDataTextBox;
		private System.Windows.Forms.Label inicioSimulacaoLabel;
		private System.Windows.Forms.Label fimSimulacaoLabel;
		private WK.Windows.Forms.WKButton simularButton;
		private WK.Radar.Windows.HorariosSelecionadosGrid horariosSelecionadosGrid;
		private WK.Windows.Forms.Command command1;
		private System.Windows.Forms.MenuItem exportacaoMenuItem;
		private System.Windows.Forms.MenuItem importacaoMenuItem;
		private System.Windows.Forms.MenuItem menuItem5;
		private WK.Windows.Forms.Command enableDSRControlsCommand2;
		private WK.Windows.Forms.Command importacaoCommand;
		private WK.Windows.Forms.Command exportacaoCommand;
		private WK.Windows.Forms.Validators.FormValidator simulacaoValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator fimSimulacaoRequiredFieldValidator;
		private System.Windows.Forms.LinkLabel horariosLinkLabel;
		private WK.Windows.Forms.Validators.DateValidator fimSimulacaoDateValidator;

		/// <summary>
		/// The editor must exist before InitializeComponent and WKInitializeForm, because both the
		/// designer code and the wiring refer to the controls and to Editor.
		/// </summary>
		public MainForm()
		{
			// Instanciar o editor específico do programa
			base.Editor = new EscalaRegistroEditor();

            // Verificar se foi passado algum valor no parâmetro de entrada
            string[] parametro = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs includes the executable path as well; only arguments starting
            // with "-I" count, and if several are given the last one wins.
            foreach (string param in parametro )
            {
                if (param.IndexOf("-I") == 0)
                {
                    // Strips the two-character prefix, so "-I15" becomes "15" and ItemSelecionado
                    // becomes 15.
                    string codigo = param.Remove(0, 2);
                    this.ItemSelecionado = WK.Conversao.ParaInt(codigo);
                }
            }

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent because it hooks events on controls that only exist
			// from that point.
			WKInitializeForm();
		}
		#endregion

		#region WKInitializeForm()
		private void WKInitializeForm()
		{
			#region Configurar a Status Barr
			// The editor reports its status messages through the form's status bar.
			this.Editor.StatusBar = this.radarStatusBar;
			#endregion

			#region Configuração da grid
			this.wkGrid.Editor = Editor;
			// These three editor events are how records reach the controls (Mostra), come back
			// from them (Recupera) and trigger a new code suggestion after saving.
			this.Editor.MostraRegistros += new RegistroEventHandler(this.OnMostraRegistros);
			this.Editor.RecuperaRegistros += new RegistroEventHandler(this.OnRecuperaRegistros);
            this.Editor.RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
            // When the grid removes a horário itself, the handler copies the new list back into
            // the edited Escala.
            this.horariosSelecionadosGrid.RemoveuHorario += new EventHandler(this.OnRemoveuHorarioSelecionado);
			#endregion

			#region Configuração da Radar Command List...
			// The command list acts on the record grid; each SetCommand below binds a menu item or
			// label to a shared Radar command.
			this.radarCommandList.Grid = this.wkGrid;

			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.editarRecortarMenuItem, this.radarCommandList.RecortarCommand);
			this.radarCommandList.SetCommand(this.editarCopiarMenuItem, this.radarCommandList.CopiarCommand);
			this.radarCommandList.SetCommand(this.menuItem3, this.radarCommandList.ColarCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
			#endregion
			// Replaces the designer text of the About item with this program's own title.
			ajudaSobreMenuItem.Text = "&Sobre Escalas";
			// Every time a company is opened, OnInicializouEmpresa reloads the horário list and
			// suggests a new code.
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			((WK.Radar.Windows.RadarToolBar)radarToolBar).FiltroToolBarButton.Visible = false;
			((WK.Radar.Windows.RadarToolBar)radarToolBar).ExcluirToolBarButton.Visible = false;
			((WK.Radar.Windows.RadarToolBar)radarToolBar).LocalizarToolBarButton.Visible = false;
			((WK.Radar.Windows.RadarToolBar)radarToolBar).SobreToolBarButton.Visible = false;
			((WK.Radar.Windows.RadarToolBar)radarToolBar).AcoesSeparatorToolBarButton.Visible = false;
			#region Configurar o estado de inclusão...
			// The form starts on a blank new record; a code is suggested only if a company is
			// already open, otherwise OnInicializouEmpresa does it later.
			this.Editor.OnInclusao();
		    if ( WK.Radar.RadarInstance.TemEmpresaAberta )
                this.SugereCodigo();
			#endregion
		}
		#endregion

		#region Reinicializa o programa sempre que seja aberta uma empresa
		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
			// Reloads every horário of the company into the left grid; AdicionaHorario casts this
			// DataSource to Array, so the result must stay an array.
			this.gridHorarios.DataSource = this.Editor.HorarioBiz.Busca(null);
			this.gridHorarios.Reload();	
			this.SugereCodigo();
		}
		#endregion

		#region Dispose()
		/// <summary>
		/// See <see cref="Control.Dispose()"/> for additional information.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer-owned components only on an explicit dispose, then lets the
			// base form release the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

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
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.horzSplitter = new System.Windows.Forms.Splitter();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.enableDSRControlsCommand2 = new WK.Windows.Forms.Command(this.components);
			this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
			this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.codigoEscalaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoEscalaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataInicioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.importacaoMenuItem = new System.Windows.Forms.MenuItem();
			this.exportacaoMenuItem = new System.Windows.Forms.MenuItem();
			this.separator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarRecortarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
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
			this.CodigoLabel = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.NovoCodigoLabel = new System.Windows.Forms.Label();
			this.DescricaoLabel = new System.Windows.Forms.Label();
			this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
			this.InicioEscalaLabel = new System.Windows.Forms.Label();
			this.inicioEscalaDataTextBox = new WK.Windows.Forms.DataTextBox();
			this.DiaSemanaLabel = new System.Windows.Forms.Label();
			this.DSRGroupBox = new System.Windows.Forms.GroupBox();
			this.horarioTextBox = new WK.Radar.Windows.HorarioTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tipoTrocaDSRComboBox = new WK.Radar.Windows.TipoTrocaDSRComboBox();
			this.tipoDomingoDSRComboBox = new WK.Radar.Windows.TipoDomingoDSRComboBox();
			this.TrocaHorarioLabel = new System.Windows.Forms.Label();
			this.DomingoDSRLabel = new System.Windows.Forms.Label();
			this.gridHorarios = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.AdicionaHorarioButton = new System.Windows.Forms.Button();
			this.RemoveHorarioButton = new System.Windows.Forms.Button();
			this.simulacaoGroupBox = new System.Windows.Forms.GroupBox();
			this.simularButton = new WK.Windows.Forms.WKButton();
			this.fimSimulacaoLabel = new System.Windows.Forms.Label();
			this.inicioSimulacaoLabel = new System.Windows.Forms.Label();
			this.fimSimulacaoDataTextBox = new WK.Windows.Forms.DataTextBox();
			this.inicioSimulacaoDataTextBox = new WK.Windows.Forms.DataTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.horariosSelecionadosGrid = new WK.Radar.Windows.HorariosSelecionadosGrid();
			this.horariosLinkLabel = new System.Windows.Forms.LinkLabel();
			this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.diaSemanaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.codHorarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descHorarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.horasGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.novoCodigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.codigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
			this.novoCodigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
			this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.dataInicioCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.horarioDSRValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.selecaoEscalaValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.wkGridColumn1 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn2 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn3 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn4 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn5 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn6 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn7 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn8 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn9 = new WK.Windows.Forms.WKGridColumn();
			this.wkGridColumn10 = new WK.Windows.Forms.WKGridColumn();
			this.command1 = new WK.Windows.Forms.Command(this.components);
			this.simulacaoValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.fimSimulacaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.fimSimulacaoDateValidator = new WK.Windows.Forms.Validators.DateValidator();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.DSRGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridHorarios)).BeginInit();
			this.simulacaoGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.horariosSelecionadosGrid)).BeginInit();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wkGrid
			// 
			this.wkGrid.BackColor = System.Drawing.SystemColors.Window;
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
																				 this.codigoEscalaGridColumn,
																				 this.descricaoEscalaGridColumn,
																				 this.dataInicioGridColumn});
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(768, 128);
			this.wkGrid.TabIndex = 2;
			this.wkGrid.TabStop = false;
			this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
			// 
			// codigoEscalaGridColumn
			// 
			this.codigoEscalaGridColumn.DefaultWidth = 70;
			this.codigoEscalaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.codigoEscalaGridColumn.MappingName = null;
			this.codigoEscalaGridColumn.Text = "Código";
			// 
			// descricaoEscalaGridColumn
			// 
			this.descricaoEscalaGridColumn.DefaultWidth = 300;
			this.descricaoEscalaGridColumn.MappingName = null;
			this.descricaoEscalaGridColumn.Text = "Descrição";
			// 
			// dataInicioGridColumn
			// 
			this.dataInicioGridColumn.MappingName = null;
			this.dataInicioGridColumn.Text = "Data de Início";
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
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 155);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(768, 3);
			this.horzSplitter.TabIndex = 3;
			this.horzSplitter.TabStop = false;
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
			this.radarToolBar.Size = new System.Drawing.Size(768, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
																					   this.enableDSRControlsCommand2,
																					   this.importacaoCommand,
																					   this.exportacaoCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// enableDSRControlsCommand2
			// 
			this.enableDSRControlsCommand2.Description = null;
			this.enableDSRControlsCommand2.UpdateOnly = false;
			this.enableDSRControlsCommand2.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.enableDSRControlsCommand2_CommandUpdate);
			// 
			// importacaoCommand
			// 
			this.importacaoCommand.Description = "Importar escalas";
			this.importacaoCommand.UpdateOnly = false;
			this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
			// 
			// exportacaoCommand
			// 
			this.exportacaoCommand.Description = "Exportar escalas";
			this.exportacaoCommand.UpdateOnly = false;
			this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.Location = new System.Drawing.Point(0, 595);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(768, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(600, 405);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 14;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.cancelarButton.CausesValidation = false;
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(680, 405);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 15;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Default);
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
																							 this.menuItem5,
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
			// menuItem5
			// 
			this.radarCommandList.SetCommand(this.menuItem5, null);
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "-";
			// 
			// importacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.importacaoMenuItem, this.importacaoCommand);
			this.importacaoMenuItem.Index = 3;
			this.importacaoMenuItem.Text = "&Importar...";
			// 
			// exportacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.exportacaoMenuItem, this.exportacaoCommand);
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
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
			// 
			// editarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarMenuItem, null);
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.editarRecortarMenuItem,
																							this.editarCopiarMenuItem,
																							this.menuItem3,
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
			// menuItem3
			// 
			this.radarCommandList.SetCommand(this.menuItem3, null);
			this.menuItem3.Index = 2;
			this.menuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItem3.Text = "Co&lar";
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
			this.editarIncluirMenuItem.Click += new System.EventHandler(this.editarIncluirMenuItem_Click);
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
			// CodigoLabel
			// 
			this.formDataBinder.SetBindActions(this.CodigoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.CodigoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.CodigoLabel, null);
			this.radarCommandList.SetCommand(this.CodigoLabel, null);
			this.CodigoLabel.Location = new System.Drawing.Point(16, 40);
			this.CodigoLabel.Name = "CodigoLabel";
			this.CodigoLabel.Size = new System.Drawing.Size(48, 23);
			this.CodigoLabel.TabIndex = 4;
			this.CodigoLabel.Text = "Código:";
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "CodEscala");
			this.radarCommandList.SetCommand(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(112, 32);
			this.codigoTextBox.MaxLength = 3;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.Size = new System.Drawing.Size(100, 20);
			this.codigoTextBox.TabIndex = 3;
			this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
			this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
			// 
			// NovoCodigoLabel
			// 
			this.formDataBinder.SetBindActions(this.NovoCodigoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.NovoCodigoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.NovoCodigoLabel, null);
			this.radarCommandList.SetCommand(this.NovoCodigoLabel, null);
			this.NovoCodigoLabel.Location = new System.Drawing.Point(376, 40);
			this.NovoCodigoLabel.Name = "NovoCodigoLabel";
			this.NovoCodigoLabel.Size = new System.Drawing.Size(80, 23);
			this.NovoCodigoLabel.TabIndex = 6;
			this.NovoCodigoLabel.Text = "Novo Código:";
			// 
			// DescricaoLabel
			// 
			this.formDataBinder.SetBindActions(this.DescricaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.DescricaoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.DescricaoLabel, null);
			this.radarCommandList.SetCommand(this.DescricaoLabel, null);
			this.DescricaoLabel.Location = new System.Drawing.Point(16, 64);
			this.DescricaoLabel.Name = "DescricaoLabel";
			this.DescricaoLabel.Size = new System.Drawing.Size(64, 23);
			this.DescricaoLabel.TabIndex = 7;
			this.DescricaoLabel.Text = "Descrição:";
			// 
			// novoCodigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "CodEscala");
			this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
			this.novoCodigoTextBox.Enabled = false;
			this.novoCodigoTextBox.Location = new System.Drawing.Point(452, 32);
			this.novoCodigoTextBox.MaxLength = 3;
			this.novoCodigoTextBox.Name = "novoCodigoTextBox";
			this.novoCodigoTextBox.Size = new System.Drawing.Size(100, 20);
			this.novoCodigoTextBox.TabIndex = 4;
			this.novoCodigoTextBox.TextChanged += new System.EventHandler(this.NovoCodigoTextBox_TextChanged);
			this.novoCodigoTextBox.Leave += new System.EventHandler(this.novoCodigoTextBox_Leave);
			// 
			// descricaoTextBox
			// 
			this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
			this.radarCommandList.SetCommand(this.descricaoTextBox, null);
			this.descricaoTextBox.Location = new System.Drawing.Point(112, 56);
			this.descricaoTextBox.MaxLength = 255;
			this.descricaoTextBox.Name = "descricaoTextBox";
			this.descricaoTextBox.Size = new System.Drawing.Size(440, 20);
			this.descricaoTextBox.TabIndex = 5;
			// 
			// InicioEscalaLabel
			// 
			this.formDataBinder.SetBindActions(this.InicioEscalaLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.InicioEscalaLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.InicioEscalaLabel, null);
			this.radarCommandList.SetCommand(this.InicioEscalaLabel, null);
			this.InicioEscalaLabel.Location = new System.Drawing.Point(16, 88);
			this.InicioEscalaLabel.Name = "InicioEscalaLabel";
			this.InicioEscalaLabel.Size = new System.Drawing.Size(100, 23);
			this.InicioEscalaLabel.TabIndex = 10;
			this.InicioEscalaLabel.Text = "Início da Escala:";
			// 
			// inicioEscalaDataTextBox
			// 
			this.formDataBinder.SetBindActions(this.inicioEscalaDataTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.inicioEscalaDataTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.inicioEscalaDataTextBox, "DataInicio");
			this.radarCommandList.SetCommand(this.inicioEscalaDataTextBox, null);
			this.inicioEscalaDataTextBox.DescricaoLabel = this.DiaSemanaLabel;
			this.inicioEscalaDataTextBox.Location = new System.Drawing.Point(112, 80);
			this.inicioEscalaDataTextBox.Name = "inicioEscalaDataTextBox";
			this.inicioEscalaDataTextBox.Size = new System.Drawing.Size(80, 20);
			this.inicioEscalaDataTextBox.TabIndex = 6;
			this.inicioEscalaDataTextBox.Text = "00/00/0000";
			// 
			// DiaSemanaLabel
			// 
			this.formDataBinder.SetBindActions(this.DiaSemanaLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.DiaSemanaLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.DiaSemanaLabel, null);
			this.radarCommandList.SetCommand(this.DiaSemanaLabel, null);
			this.DiaSemanaLabel.Location = new System.Drawing.Point(200, 88);
			this.DiaSemanaLabel.Name = "DiaSemanaLabel";
			this.DiaSemanaLabel.Size = new System.Drawing.Size(100, 23);
			this.DiaSemanaLabel.TabIndex = 12;
			// 
			// DSRGroupBox
			// 
			this.formDataBinder.SetBindActions(this.DSRGroupBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.DSRGroupBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.DSRGroupBox, null);
			this.radarCommandList.SetCommand(this.DSRGroupBox, null);
			this.DSRGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.horarioTextBox,
																					  this.label1,
																					  this.tipoTrocaDSRComboBox,
																					  this.tipoDomingoDSRComboBox,
																					  this.TrocaHorarioLabel,
																					  this.DomingoDSRLabel});
			this.DSRGroupBox.Location = new System.Drawing.Point(16, 112);
			this.DSRGroupBox.Name = "DSRGroupBox";
			this.DSRGroupBox.Size = new System.Drawing.Size(400, 88);
			this.DSRGroupBox.TabIndex = 7;
			this.DSRGroupBox.TabStop = false;
			this.DSRGroupBox.Text = "DSR (Opcional)";
			// 
			// horarioTextBox
			// 
			this.formDataBinder.SetBindActions(this.horarioTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horarioTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.horarioTextBox, "IdHorarioTrocaDSR");
			this.radarCommandList.SetCommand(this.horarioTextBox, null);
			this.horarioTextBox.GeneroMasculino = true;
			this.horarioTextBox.Location = new System.Drawing.Point(328, 59);
			this.horarioTextBox.Name = "horarioTextBox";
			this.horarioTextBox.ObjetosSelecionados = ((System.Collections.ArrayList)(null));
			this.horarioTextBox.Size = new System.Drawing.Size(56, 20);
			this.horarioTextBox.TabIndex = 9;
			this.horarioTextBox.TrazerHorariosSistema = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.label1, null);
			this.radarCommandList.SetCommand(this.label1, null);
			this.label1.Location = new System.Drawing.Point(264, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Pelo horário:";
			// 
			// tipoTrocaDSRComboBox
			// 
			this.tipoTrocaDSRComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoTrocaDSRComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoTrocaDSRComboBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.tipoTrocaDSRComboBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.tipoTrocaDSRComboBox, "TipoTrocaDSR");
			this.radarCommandList.SetCommand(this.tipoTrocaDSRComboBox, null);
			this.tipoTrocaDSRComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoTrocaDSRComboBox.Filtro = new string[0];
			this.tipoTrocaDSRComboBox.Location = new System.Drawing.Point(128, 58);
			this.tipoTrocaDSRComboBox.Name = "tipoTrocaDSRComboBox";
			this.tipoTrocaDSRComboBox.Size = new System.Drawing.Size(121, 21);
			this.tipoTrocaDSRComboBox.TabIndex = 8;
			// 
			// tipoDomingoDSRComboBox
			// 
			this.tipoDomingoDSRComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoDomingoDSRComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoDomingoDSRComboBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.tipoDomingoDSRComboBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.tipoDomingoDSRComboBox, "TipoDomingoDSR");
			this.radarCommandList.SetCommand(this.tipoDomingoDSRComboBox, this.enableDSRControlsCommand2);
			this.tipoDomingoDSRComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoDomingoDSRComboBox.Filtro = new string[0];
			this.tipoDomingoDSRComboBox.Location = new System.Drawing.Point(128, 26);
			this.tipoDomingoDSRComboBox.Name = "tipoDomingoDSRComboBox";
			this.tipoDomingoDSRComboBox.Size = new System.Drawing.Size(121, 21);
			this.tipoDomingoDSRComboBox.TabIndex = 7;
			// 
			// TrocaHorarioLabel
			// 
			this.TrocaHorarioLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.TrocaHorarioLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.TrocaHorarioLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.TrocaHorarioLabel, null);
			this.radarCommandList.SetCommand(this.TrocaHorarioLabel, null);
			this.TrocaHorarioLabel.Location = new System.Drawing.Point(8, 66);
			this.TrocaHorarioLabel.Name = "TrocaHorarioLabel";
			this.TrocaHorarioLabel.Size = new System.Drawing.Size(117, 13);
			this.TrocaHorarioLabel.TabIndex = 1;
			this.TrocaHorarioLabel.Text = "Trocar horário do DSR:";
			// 
			// DomingoDSRLabel
			// 
			this.DomingoDSRLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.DomingoDSRLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.DomingoDSRLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.DomingoDSRLabel, null);
			this.radarCommandList.SetCommand(this.DomingoDSRLabel, null);
			this.DomingoDSRLabel.Location = new System.Drawing.Point(8, 34);
			this.DomingoDSRLabel.Name = "DomingoDSRLabel";
			this.DomingoDSRLabel.Size = new System.Drawing.Size(102, 13);
			this.DomingoDSRLabel.TabIndex = 0;
			this.DomingoDSRLabel.Text = "Domingo para DSR:";
			// 
			// gridHorarios
			// 
			this.gridHorarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.formDataBinder.SetBindActions(this.gridHorarios, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.gridHorarios, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.gridHorarios, null);
			this.gridHorarios.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
																					   this.codigoGridColumn,
																					   this.descricaoGridColumn});
			this.radarCommandList.SetCommand(this.gridHorarios, null);
			this.gridHorarios.Location = new System.Drawing.Point(16, 240);
			this.gridHorarios.Name = "gridHorarios";
			this.gridHorarios.Size = new System.Drawing.Size(256, 157);
			this.gridHorarios.TabIndex = 10;
			this.gridHorarios.DoubleClick += new System.EventHandler(this.gridHorarios_DoubleClick);
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 50;
			this.codigoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// descricaoGridColumn
			// 
			this.descricaoGridColumn.DefaultWidth = 180;
			this.descricaoGridColumn.MappingName = "Descricao";
			this.descricaoGridColumn.Text = "Descrição";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.label3, null);
			this.radarCommandList.SetCommand(this.label3, null);
			this.label3.Location = new System.Drawing.Point(320, 216);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Composição da Escala";
			// 
			// AdicionaHorarioButton
			// 
			this.formDataBinder.SetBindActions(this.AdicionaHorarioButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.AdicionaHorarioButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.AdicionaHorarioButton, null);
			this.radarCommandList.SetCommand(this.AdicionaHorarioButton, null);
			this.AdicionaHorarioButton.Location = new System.Drawing.Point(280, 280);
			this.AdicionaHorarioButton.Name = "AdicionaHorarioButton";
			this.AdicionaHorarioButton.Size = new System.Drawing.Size(32, 23);
			this.AdicionaHorarioButton.TabIndex = 11;
			this.AdicionaHorarioButton.Text = ">";
			this.AdicionaHorarioButton.Click += new System.EventHandler(this.AdicionaHorarioButton_Click);
			// 
			// RemoveHorarioButton
			// 
			this.formDataBinder.SetBindActions(this.RemoveHorarioButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.RemoveHorarioButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.RemoveHorarioButton, null);
			this.radarCommandList.SetCommand(this.RemoveHorarioButton, null);
			this.RemoveHorarioButton.Location = new System.Drawing.Point(280, 312);
			this.RemoveHorarioButton.Name = "RemoveHorarioButton";
			this.RemoveHorarioButton.Size = new System.Drawing.Size(32, 23);
			this.RemoveHorarioButton.TabIndex = 12;
			this.RemoveHorarioButton.Text = "<";
			this.RemoveHorarioButton.Click += new System.EventHandler(this.RemoveHorarioButton_Click);
			// 
			// simulacaoGroupBox
			// 
			this.formDataBinder.SetBindActions(this.simulacaoGroupBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.simulacaoGroupBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.simulacaoGroupBox, null);
			this.radarCommandList.SetCommand(this.simulacaoGroupBox, null);
			this.simulacaoGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.simularButton,
																							this.fimSimulacaoLabel,
																							this.inicioSimulacaoLabel,
																							this.fimSimulacaoDataTextBox,
																							this.inicioSimulacaoDataTextBox,
																							this.label5,
																							this.label4});
			this.simulacaoGroupBox.Location = new System.Drawing.Point(424, 112);
			this.simulacaoGroupBox.Name = "simulacaoGroupBox";
			this.simulacaoGroupBox.Size = new System.Drawing.Size(336, 88);
			this.simulacaoGroupBox.TabIndex = 18;
			this.simulacaoGroupBox.TabStop = false;
			this.simulacaoGroupBox.Text = "Simulação de Escala";
			// 
			// simularButton
			// 
			this.formDataBinder.SetBindActions(this.simularButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.simularButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.simularButton, null);
			this.radarCommandList.SetCommand(this.simularButton, null);
			this.simularButton.Location = new System.Drawing.Point(252, 56);
			this.simularButton.Name = "simularButton";
			this.simularButton.Size = new System.Drawing.Size(75, 23);
			this.simularButton.TabIndex = 6;
			this.simularButton.Text = "&Simular";
			this.simularButton.Click += new System.EventHandler(this.simularButton_Click);
			// 
			// fimSimulacaoLabel
			// 
			this.formDataBinder.SetBindActions(this.fimSimulacaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.fimSimulacaoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.fimSimulacaoLabel, null);
			this.radarCommandList.SetCommand(this.fimSimulacaoLabel, null);
			this.fimSimulacaoLabel.Location = new System.Drawing.Point(168, 64);
			this.fimSimulacaoLabel.Name = "fimSimulacaoLabel";
			this.fimSimulacaoLabel.Size = new System.Drawing.Size(80, 15);
			this.fimSimulacaoLabel.TabIndex = 5;
			// 
			// inicioSimulacaoLabel
			// 
			this.formDataBinder.SetBindActions(this.inicioSimulacaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.inicioSimulacaoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.inicioSimulacaoLabel, null);
			this.radarCommandList.SetCommand(this.inicioSimulacaoLabel, null);
			this.inicioSimulacaoLabel.Location = new System.Drawing.Point(168, 32);
			this.inicioSimulacaoLabel.Name = "inicioSimulacaoLabel";
			this.inicioSimulacaoLabel.Size = new System.Drawing.Size(80, 15);
			this.inicioSimulacaoLabel.TabIndex = 4;
			// 
			// fimSimulacaoDataTextBox
			// 
			this.formDataBinder.SetBindActions(this.fimSimulacaoDataTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.fimSimulacaoDataTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.fimSimulacaoDataTextBox, null);
			this.radarCommandList.SetCommand(this.fimSimulacaoDataTextBox, null);
			this.fimSimulacaoDataTextBox.DescricaoLabel = this.fimSimulacaoLabel;
			this.fimSimulacaoDataTextBox.Location = new System.Drawing.Point(64, 59);
			this.fimSimulacaoDataTextBox.Name = "fimSimulacaoDataTextBox";
			this.fimSimulacaoDataTextBox.Size = new System.Drawing.Size(100, 20);
			this.fimSimulacaoDataTextBox.TabIndex = 3;
			this.fimSimulacaoDataTextBox.Text = "00/00/0000";
			// 
			// inicioSimulacaoDataTextBox
			// 
			this.formDataBinder.SetBindActions(this.inicioSimulacaoDataTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.inicioSimulacaoDataTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.inicioSimulacaoDataTextBox, null);
			this.radarCommandList.SetCommand(this.inicioSimulacaoDataTextBox, null);
			this.inicioSimulacaoDataTextBox.DescricaoLabel = this.inicioSimulacaoLabel;
			this.inicioSimulacaoDataTextBox.Location = new System.Drawing.Point(64, 27);
			this.inicioSimulacaoDataTextBox.Name = "inicioSimulacaoDataTextBox";
			this.inicioSimulacaoDataTextBox.Size = new System.Drawing.Size(100, 20);
			this.inicioSimulacaoDataTextBox.TabIndex = 2;
			this.inicioSimulacaoDataTextBox.Text = "00/00/0000";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.label5, null);
			this.radarCommandList.SetCommand(this.label5, null);
			this.label5.Location = new System.Drawing.Point(8, 66);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Fim:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.label4, null);
			this.radarCommandList.SetCommand(this.label4, null);
			this.label4.Location = new System.Drawing.Point(8, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Início";
			// 
			// horariosSelecionadosGrid
			// 
			this.horariosSelecionadosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.horariosSelecionadosGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horariosSelecionadosGrid, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.horariosSelecionadosGrid, null);
			this.radarCommandList.SetCommand(this.horariosSelecionadosGrid, null);
			this.horariosSelecionadosGrid.Location = new System.Drawing.Point(320, 240);
			this.horariosSelecionadosGrid.Name = "horariosSelecionadosGrid";
			this.horariosSelecionadosGrid.Size = new System.Drawing.Size(437, 157);
			this.horariosSelecionadosGrid.TabIndex = 19;
			// 
			// horariosLinkLabel
			// 
			this.horariosLinkLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.horariosLinkLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horariosLinkLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.horariosLinkLabel, null);
			this.radarCommandList.SetCommand(this.horariosLinkLabel, null);
			this.horariosLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.horariosLinkLabel.Location = new System.Drawing.Point(13, 216);
			this.horariosLinkLabel.Name = "horariosLinkLabel";
			this.horariosLinkLabel.Size = new System.Drawing.Size(46, 13);
			this.horariosLinkLabel.TabIndex = 20;
			this.horariosLinkLabel.TabStop = true;
			this.horariosLinkLabel.Text = "Horários";
			this.horariosLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.horariosLinkLabel_LinkClicked);
			// 
			// dataGridColumn
			// 
			this.dataGridColumn.DefaultWidth = 65;
			this.dataGridColumn.MappingName = null;
			this.dataGridColumn.MaximumWidth = 65;
			this.dataGridColumn.MinimumWidth = 65;
			this.dataGridColumn.Text = "Data";
			// 
			// diaSemanaGridColumn
			// 
			this.diaSemanaGridColumn.DefaultWidth = 80;
			this.diaSemanaGridColumn.MappingName = null;
			this.diaSemanaGridColumn.MaximumWidth = 80;
			this.diaSemanaGridColumn.MinimumWidth = 80;
			this.diaSemanaGridColumn.Text = "Dia Semana";
			// 
			// codHorarioGridColumn
			// 
			this.codHorarioGridColumn.DefaultWidth = 45;
			this.codHorarioGridColumn.MappingName = null;
			this.codHorarioGridColumn.MaximumWidth = 45;
			this.codHorarioGridColumn.MinimumWidth = 45;
			this.codHorarioGridColumn.Text = "Código";
			// 
			// descHorarioGridColumn
			// 
			this.descHorarioGridColumn.DefaultWidth = 167;
			this.descHorarioGridColumn.MappingName = null;
			this.descHorarioGridColumn.MaximumWidth = 167;
			this.descHorarioGridColumn.MinimumWidth = 167;
			this.descHorarioGridColumn.Text = "Descrição";
			// 
			// horasGridColumn
			// 
			this.horasGridColumn.DefaultWidth = 55;
			this.horasGridColumn.MappingName = null;
			this.horasGridColumn.MaximumWidth = 55;
			this.horasGridColumn.MinimumWidth = 55;
			this.horasGridColumn.Text = "Horas";
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.horariosLinkLabel,
																					this.simulacaoGroupBox,
																					this.RemoveHorarioButton,
																					this.AdicionaHorarioButton,
																					this.label3,
																					this.gridHorarios,
																					this.DSRGroupBox,
																					this.DiaSemanaLabel,
																					this.inicioEscalaDataTextBox,
																					this.InicioEscalaLabel,
																					this.descricaoTextBox,
																					this.novoCodigoTextBox,
																					this.DescricaoLabel,
																					this.NovoCodigoLabel,
																					this.codigoTextBox,
																					this.CodigoLabel,
																					this.acaoLabel,
																					this.cancelarButton,
																					this.okButton,
																					this.horariosSelecionadosGrid});
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(0, 158);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(768, 437);
			this.dataPanel.TabIndex = 4;
			this.dataPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dataPanel_Paint);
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
																									   this.codigoRequiredFieldValidator,
																									   this.novoCodigoRequiredFieldValidator,
																									   this.codigoNumericValidator,
																									   this.novoCodigoNumericValidator,
																									   this.descricaoRequiredFieldValidator,
																									   this.dataInicioCustomValidator,
																									   this.horarioDSRValidator,
																									   this.selecaoEscalaValidator});
			// 
			// codigoRequiredFieldValidator
			// 
			this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
			this.codigoRequiredFieldValidator.CustomMessage = false;
			this.codigoRequiredFieldValidator.Enabled = true;
			this.codigoRequiredFieldValidator.ErrorMessage = "Campo \"Código\" deve ser informado!";
			// 
			// novoCodigoRequiredFieldValidator
			// 
			this.novoCodigoRequiredFieldValidator.ControlToValidate = this.novoCodigoTextBox;
			this.novoCodigoRequiredFieldValidator.CustomMessage = false;
			this.novoCodigoRequiredFieldValidator.Enabled = true;
			this.novoCodigoRequiredFieldValidator.ErrorMessage = "Campo \"Novo Código\" deve ser informado!";
			// 
			// codigoNumericValidator
			// 
			this.codigoNumericValidator.ControlToValidate = this.codigoTextBox;
			this.codigoNumericValidator.CustomMessage = false;
			this.codigoNumericValidator.Enabled = true;
			this.codigoNumericValidator.ErrorMessage = "Campo \"Código\" possui um valor que excede o tamanho permitido!";
			this.codigoNumericValidator.MaxValue = "999";
			this.codigoNumericValidator.MinValue = "1";
			this.codigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Integer;
			// 
			// novoCodigoNumericValidator
			// 
			this.novoCodigoNumericValidator.ControlToValidate = this.novoCodigoTextBox;
			this.novoCodigoNumericValidator.CustomMessage = false;
			this.novoCodigoNumericValidator.Enabled = true;
			this.novoCodigoNumericValidator.ErrorMessage = "Campo \"Novo Código\" possui um valor que excede o tamanho permitido!";
			this.novoCodigoNumericValidator.MaxValue = "999";
			this.novoCodigoNumericValidator.MinValue = "1";
			this.novoCodigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Integer;
			// 
			// descricaoRequiredFieldValidator
			// 
			this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
			this.descricaoRequiredFieldValidator.CustomMessage = false;
			this.descricaoRequiredFieldValidator.Enabled = true;
			this.descricaoRequiredFieldValidator.ErrorMessage = "Campo \"Descrição\" deve ser informado!";
			// 
			// dataInicioCustomValidator
			// 
			this.dataInicioCustomValidator.ControlToValidate = this.inicioEscalaDataTextBox;
			this.dataInicioCustomValidator.CustomMessage = false;
			this.dataInicioCustomValidator.Enabled = true;
			this.dataInicioCustomValidator.ErrorMessage = "";
			this.dataInicioCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.customValidator1_CustomValidation);
			// 
			// horarioDSRValidator
			// 
			this.horarioDSRValidator.ControlToValidate = this.horarioTextBox;
			this.horarioDSRValidator.CustomMessage = false;
			this.horarioDSRValidator.Enabled = true;
			this.horarioDSRValidator.ErrorMessage = null;
			this.horarioDSRValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.horarioDSRValidator_CustomValidation);
			// 
			// selecaoEscalaValidator
			// 
			this.selecaoEscalaValidator.ControlToValidate = null;
			this.selecaoEscalaValidator.CustomMessage = false;
			this.selecaoEscalaValidator.Enabled = true;
			this.selecaoEscalaValidator.ErrorMessage = "Ao menos um horário deve ser selecionado para a escala!";
			// 
			// wkGridColumn1
			// 
			this.wkGridColumn1.MappingName = null;
			this.wkGridColumn1.Text = "wkGridColumn1";
			// 
			// wkGridColumn2
			// 
			this.wkGridColumn2.MappingName = null;
			this.wkGridColumn2.Text = "wkGridColumn2";
			// 
			// wkGridColumn3
			// 
			this.wkGridColumn3.MappingName = null;
			this.wkGridColumn3.Text = "wkGridColumn3";
			// 
			// wkGridColumn4
			// 
			this.wkGridColumn4.MappingName = null;
			this.wkGridColumn4.Text = "wkGridColumn4";
			// 
			// wkGridColumn5
			// 
			this.wkGridColumn5.MappingName = null;
			this.wkGridColumn5.Text = "wkGridColumn5";
			// 
			// wkGridColumn6
			// 
			this.wkGridColumn6.MappingName = null;
			this.wkGridColumn6.Text = "wkGridColumn6";
			// 
			// wkGridColumn7
			// 
			this.wkGridColumn7.MappingName = null;
			this.wkGridColumn7.Text = "wkGridColumn7";
			// 
			// wkGridColumn8
			// 
			this.wkGridColumn8.MappingName = null;
			this.wkGridColumn8.Text = "wkGridColumn8";
			// 
			// wkGridColumn9
			// 
			this.wkGridColumn9.MappingName = null;
			this.wkGridColumn9.Text = "wkGridColumn9";
			// 
			// wkGridColumn10
			// 
			this.wkGridColumn10.MappingName = null;
			this.wkGridColumn10.Text = "wkGridColumn10";
			// 
			// command1
			// 
			this.command1.Description = null;
			this.command1.UpdateOnly = false;
			// 
			// simulacaoValidator
			// 
			this.simulacaoValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
																											 this.fimSimulacaoRequiredFieldValidator,
																											 this.fimSimulacaoDateValidator});
			// 
			// fimSimulacaoRequiredFieldValidator
			// 
			this.fimSimulacaoRequiredFieldValidator.ControlToValidate = this.fimSimulacaoDataTextBox;
			this.fimSimulacaoRequiredFieldValidator.CustomMessage = false;
			this.fimSimulacaoRequiredFieldValidator.Enabled = true;
			this.fimSimulacaoRequiredFieldValidator.ErrorMessage = "Campo \"Fim\" deve ser informado!";
			// 
			// fimSimulacaoDateValidator
			// 
			this.fimSimulacaoDateValidator.CompareDate = new System.DateTime(((long)(0)));
			this.fimSimulacaoDateValidator.ControlToCompare = this.inicioSimulacaoDataTextBox;
			this.fimSimulacaoDateValidator.ControlToValidate = this.fimSimulacaoDataTextBox;
			this.fimSimulacaoDateValidator.CustomMessage = false;
			this.fimSimulacaoDateValidator.Enabled = true;
			this.fimSimulacaoDateValidator.ErrorMessage = "A data final de simulação deve ser maior do que a data inicial.";
			this.fimSimulacaoDateValidator.TipoComparacao = WK.TipoComparacao.MaiorQue;
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this, null);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(768, 617);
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
			this.MinimumSize = new System.Drawing.Size(776, 615);
			this.Name = "MainForm";
			this.Text = "Cadastro de Escalas";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.DSRGroupBox.ResumeLayout(false);
			this.DSRGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridHorarios)).EndInit();
			this.simulacaoGroupBox.ResumeLayout(false);
			this.simulacaoGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.horariosSelecionadosGrid)).EndInit();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Manipula o botão cancelar para fechar a janela...
		/// <summary>
		/// Closes the whole application, not only this form; both the Cancelar button and the Sair
		/// menu item use it.
		/// </summary>
		private void OnSair(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
		#endregion

		#region OnRecuperaRegistros...
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// Copies the values typed in the bound controls back into the editor's records.
			this.formDataBinder.Recupera(e.Registros);
		}
		#endregion

		#region OnMostraRegistros...
		/// <summary>
		/// Fills the controls from the records the editor shows and sets the code fields for
		/// inclusion or editing.
		/// </summary>
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			this.formDataBinder.Mostra(e.Registros);

			// Only the first record is used; its Inicial state supplies the horários listed in the
			// right-hand grid.
			Escala escala = e.Registros[0].Inicial as Escala;
			this.horariosSelecionadosGrid.SetHorariosEscala(escala);

			// In inclusion the plain code box is active and the new-code box is off, and in
			// editing it is the reverse; each required-field validator is toggled with its box so
			// a disabled box never blocks OK.
			if ( this.Editor.EmInclusao )
			{
				this.wkGrid.Selections.Clear();
			
				base.SetFocusInPrimeiroControle();

			    bool habilitado;

				this.codigoTextBox.Enabled = habilitado = true;
                this.codigoRequiredFieldValidator.Enabled = habilitado;

				this.novoCodigoTextBox.Enabled = habilitado = false;
				this.novoCodigoRequiredFieldValidator.Enabled = habilitado;

				// A code is only suggested when a company is open.
				if ( WK.Radar.RadarInstance.TemEmpresaAberta )
                    SugereCodigo();
			}
			else
			{
				bool habilitado;

				this.codigoTextBox.Enabled = habilitado = false;
				this.codigoRequiredFieldValidator.Enabled = habilitado;

				this.novoCodigoTextBox.Enabled = habilitado = true;
				this.novoCodigoRequiredFieldValidator.Enabled = habilitado;
			}

			// Enables or locks the Sunday DSR combo according to the horários just loaded.
			this.VerificaDSR();
		}
		#endregion

		#region OnOk...
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Both the form's validators and the grid's own validators must pass before anything
			// is written.
			if ( this.formValidator.IsValid && this.horariosSelecionadosGrid.FormValidator.IsValid )
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// Recupera copies the fields into the edited record first; the horários from
					// the grid are attached next, then Grava saves and OnInclusao resets to a
					// blank record.
					this.Editor.Recupera();
					(Editor.Selecionados[0].Editado as Escala).SetHorariosEscala(this.horariosSelecionadosGrid.GetHorariosEscalas());
					Editor.Grava();
					Editor.OnInclusao();
				}
				finally
				{
					// Runs in finally so the cursor comes back even when saving throws.
					this.Cursor = Cursors.Arrow;
				}
			}
		}
		#endregion

		#region OnExibirConfigurarLista...
		/// <summary>
		/// The submenu is rebuilt each time it is selected: old items are cleared, the grid adds
		/// its current column options, and the command list binds them.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();

			this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}
		#endregion

		#region OnTextChanged...
		private void NovoCodigoTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region OnDataPanelPaint...
		private void dataPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		#endregion

		#region OnWkGridLoadCellStyle...
		/// <summary>
		/// The three list columns have no MappingName, so their text comes only from this handler;
		/// rows whose data is not an Escala are left unchanged.
		/// </summary>
		private void wkGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
		{
			Escala escala = e.DataSource as Escala;
			if ( escala != null )
			{
				if ( e.Column == this.codigoEscalaGridColumn) e.Style.Text = escala.CodEscala.ToString();
				if ( e.Column == this.descricaoEscalaGridColumn) e.Style.Text = escala.Descricao;
				if ( e.Column == this.dataInicioGridColumn) e.Style.Text = WK.Conversao.ParaString(escala.DataInicio);
			}
		}
		#endregion

		#region codigoTextBox_Leave
		/// <summary>
		/// Both code boxes bind to CodEscala, so each one's Leave copies its text into the other to
		/// keep the two equal.
		/// </summary>
		private void codigoTextBox_Leave(object sender, System.EventArgs e)
		{
			this.novoCodigoTextBox.Text = this.codigoTextBox.Text; 
		}
		#endregion

		#region codigoTextBox_Validating
		private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only while a new record is being typed in the enabled code box: if the code already
			// exists, that escala is opened for editing instead.
			if ( this.Editor.EmInclusao && this.codigoTextBox.Enabled)
			{
				ushort codEscala = WK.Conversao.ParaUshort(this.codigoTextBox.Text);
				// Zero is skipped, so an empty or unconvertible code does not trigger a lookup.
				if ( codEscala > 0 )
				{
					Escala escala = this.Editor.EscalaBiz.Existe(codEscala);
					if ( escala != null )
						this.Editor.EditaRegistros(new object[] { escala }, true);
				}
			}
		}
		#endregion

		#region ValidaçãoDataInicial
		/// <summary>
		/// Checks in two steps, each with its own message: first that a date was filled in, then
		/// that it falls within the range.
		/// </summary>
		private void customValidator1_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			e.ErrorMessage = "Campo \"Início da Escala\" deve ser informado!";
			e.IsValid = !WK.DateTimeHelper.EhDataZerada(this.inicioEscalaDataTextBox.Data);

			if ( e.IsValid )
			{
				e.ErrorMessage = String.Format("Campo \"Início da Escala\" deve ser informado entre 01/01/1927 e 31/12/2026!", Environment.NewLine);
				// Both ends are inclusive: 31/12/2026 passes, 01/01/2027 fails with the range
				// message.
				e.IsValid = (this.inicioEscalaDataTextBox.Data >= new DateTime(1927, 1, 1) && 
					this.inicioEscalaDataTextBox.Data <= new DateTime(2026, 12, 31));
			}
		}
		#endregion

		#region CalculaHorasDSR...
		/// <summary>
		/// Returns the average hours of the horários that precede position indiceDSR, walking
		/// backwards and wrapping around, until it meets a Dsr or DsrCombinadoExtraFixo entry or
		/// comes back to where it started.
		/// </summary>
		private WK.Hora CalculaHorasDSR(int indiceDSR)
		{
			Escala.HorarioEscala[] horariosEscala = (this.Editor.Selecionados[0].Editado as Escala).GetHorariosEscala();
			
			// An empty escala has nothing to average, so this returns the minimum hour.
			if ( indiceDSR == 0 && horariosEscala.Length == 0 ) return WK.Hora.MinValue;

			WK.Hora soros = WK.Hora.MinValue;

			// Starts just before the DSR position; position 0 starts from the last entry because
			// the sequence wraps. For example, with entries [Dsr, A 8h, B 6h] and indiceDSR 3 it
			// reads B, then A, then stops at the Dsr: (8+6)/2 = 7h.
			int controle = (indiceDSR == 0 ? horariosEscala.Length - 1 : indiceDSR - 1);
			int indiceAtual = controle;
			int quantidade = 0;
			while ( horariosEscala[indiceAtual].TipoHorarioSistema != TipoHorarioSistema.Dsr && 
				horariosEscala[indiceAtual].TipoHorarioSistema != TipoHorarioSistema.DsrCombinadoExtraFixo )
			{
				// Empty slots (IdHorario 0) are passed over and not counted in the average.
				if ( horariosEscala[indiceAtual].IdHorario > 0 )
				{
					Horario horario = this.Editor.HorarioBiz.Le(horariosEscala[indiceAtual].IdHorario);
					soros += horario.GetHoras();
					quantidade ++;
				}

				indiceAtual--;
				// Wraps from the first entry back to the last; reaching controle again ends the
				// walk, so each entry is visited at most once.
				if ( indiceAtual < 0 ) indiceAtual = horariosEscala.Length - 1;
				if ( indiceAtual == controle ) break;
			}

			// If no filled horário came before the DSR (for example when the entry just before it
			// is itself a DSR), the result is the minimum hour.
			if ( quantidade == 0 ) return WK.Hora.MinValue;

			// Divides the summed hours as a decimal by the count, then converts back to a Hora.
			return WK.Conversao.ParaHora(WK.Conversao.ParaDecimal(soros) / quantidade);
		}
		#endregion

		#region AdicionaHorario...
		/// <summary>
		/// Puts the horário selected on the left into the escala. It replaces the row selected on
		/// the right, or else the first empty slot, or else appends a new entry, and then reloads
		/// the right grid.
		/// </summary>
		private void AdicionaHorario()
		{
			//Verificar se a data inicial da escala está preenchida
			if (this.dataInicioCustomValidator.IsValid)
			{
				// abcia stays true only when the horário must be appended as a new entry; it turns
				// false once an existing slot has been chosen for replacement.
				bool abcia = true;

				// Recuperar o horário da grid de horários
				int[] indicesHorarios = this.gridHorarios.GetSelectedRows();
				
				//Verifica se algum horário foi selecionado da grid de horários...
				if ( indicesHorarios.Length == 0 ) return;

				(this.Editor.Selecionados[0].Editado as Escala).SetHorariosEscala(this.horariosSelecionadosGrid.GetHorariosEscalas());

				// Grid row numbers are one above the DataSource index, so row 1 maps to element 0.
				// Only the first selected row is used.
				int indiceHorario = indicesHorarios[0]-1;

				Horario horario = ((Array)(this.gridHorarios.DataSource)).GetValue(indiceHorario) as Horario;
				Escala.HorarioEscala horarioEscala = null;

                int indice = 0;

				#region Apenas altera e não adiciona horário a escala...
				// Verificar se há algum item selecionado na lista de horários selecionados...
				if ( this.horariosSelecionadosGrid.GetSelectedRows().Length > 0 )
				{
					// Recuperar o horário selecionado na grid de horários selecionados
					indice = this.horariosSelecionadosGrid.GetSelectedRows()[0];
                    // Same one-based to zero-based shift for the selected row on the right.
                    indice--;
					abcia = false;
				}
				else
				{
					Escala.HorarioEscala[] horariosEscala = (this.Editor.Selecionados[0].Editado as Escala).GetHorariosEscala();
					for(int i = 0; i < horariosEscala.Length; i++)
					{
						if ( horariosEscala[i].IdHorario == 0 )
						{
							indice = i;
							abcia = false;
							break;
						}
					}
				}

				if ( !abcia )
				{
					horarioEscala = (this.Editor.Selecionados[0].Editado as Escala).GetHorariosEscala(indice);

					// A Dsr entry gets the average computed from the horários before it; a
					// DsrCombinadoExtraFixo entry keeps the hours it already had; any other type
					// has its hours cleared.
					if ( horario.TipoHorarioSistema == TipoHorarioSistema.Dsr )
					{
						horarioEscala.Horas = this.CalculaHorasDSR(indice);
					}
					else if ( horario.TipoHorarioSistema != TipoHorarioSistema.DsrCombinadoExtraFixo )
					{
						horarioEscala.Horas = new WK.Hora();
					}

					horarioEscala.TipoHorarioSistema = horario.TipoHorarioSistema;
					horarioEscala.IdHorario = horario.Id;
				}
				#endregion

				#region Adiciona um novo horário a escala...
				if ( horarioEscala == null )
				{
					horarioEscala = new Escala.HorarioEscala();
					horarioEscala.TipoHorarioSistema = horario.TipoHorarioSistema;
					// A new entry starts at the minimum hour, and only a Dsr gets its hours
					// computed, using the current length as its position.
					horarioEscala.Horas = WK.Hora.MinValue;

					if ( horario.TipoHorarioSistema == TipoHorarioSistema.Dsr )
					{
						Escala.HorarioEscala[] horariosEscala = (this.Editor.Selecionados[0].Editado as Escala).GetHorariosEscala();
						horarioEscala.Horas = this.CalculaHorasDSR(horariosEscala.Length);
					}
					horarioEscala.IdHorario = horario.Id;

					// Copies the form fields into the record before the new entry is appended to
					// it.
					this.Editor.Recupera();
					(this.Editor.Selecionados[0].Editado as Escala).AdicionaHorarioEscala(horarioEscala);
				}
				#endregion

				// Fazer o carregamento dos horários novamente para sincronizar...
				this.horariosSelecionadosGrid.SetHorariosEscala(this.Editor.Selecionados[0].Editado as Escala);

				// Verificar se os tipos de horários incluídos na escala pemitem a alteração do DSR...
				this.VerificaDSR();
			}
			else
			{
				// Without a valid start date nothing is added.
				base.MessageBox("Uma data inicial deve ser informada");
			}
			
			// Trazer a última linha para view
			this.horariosSelecionadosGrid.GridControl.ScrollCellInView(this.horariosSelecionadosGrid.RowCount, 1);
		}
		#endregion

		#region VerificaDSR...
		/// <summary>
		/// The Sunday DSR combo only makes sense when the escala contains a Dsr or
		/// DsrCombinadoExtraFixo entry; without one it is reset to its first item and disabled.
		/// </summary>
		private void VerificaDSR()
		{
			bool flag = false;

			Escala.HorarioEscala[] horariosEscala = (this.Editor.Selecionados[0].Editado as Escala).GetHorariosEscala();

			foreach(Escala.HorarioEscala horarioEscalaLoop in horariosEscala)
			{
				if ( horarioEscalaLoop.TipoHorarioSistema == TipoHorarioSistema.Dsr || 
					horarioEscalaLoop.TipoHorarioSistema == TipoHorarioSistema.DsrCombinadoExtraFixo  )
				{
					flag = true;
					break;
				}
			}

			if ( flag )
			{
				this.tipoDomingoDSRComboBox.Enabled = true;
			}
			else
			{
				this.tipoDomingoDSRComboBox.SelectedIndex = 0;
				this.tipoDomingoDSRComboBox.Enabled = false;
			}
		}
		#endregion

		#region RemoveHorario...
		private void RemoveHorario()
		{
			int[] indiceHorarios = this.horariosSelecionadosGrid.GetSelectedRows();
			if ( indiceHorarios.Length == 0 ) return;

			// Passed to the grid as its own row number, without the one-based shift used in
			// AdicionaHorario.
			int indiceHorario = indiceHorarios[0];

			Escala.HorarioEscala horarioEscala = this.horariosSelecionadosGrid.GetHorarioEscala(indiceHorario);

			//Verificar se o horário a ser removido é uma posição vazia...
			if ( horarioEscala.IdHorario == 0 ) return;
			
			// The grid removes the entry using the escala's start date, and its resulting list is
			// copied back into the edited Escala.
			this.horariosSelecionadosGrid.RemoveHorarioEscala(horarioEscala, (this.Editor.Selecionados[0].Editado as Escala).DataInicio);
			(this.Editor.Selecionados[0].Editado as Escala).SetHorariosEscala(this.horariosSelecionadosGrid.GetHorariosEscalas());
			
			this.VerificaDSR();
		}
		#endregion

		#region OnClicks...
		private void AdicionaHorarioButton_Click(object sender, EventArgs e)
		{
			AdicionaHorario();
		}

		private void RemoveHorarioButton_Click(object sender, EventArgs e)
		{
			RemoveHorario();
		}

		private void gridHorarios_DoubleClick(object sender, System.EventArgs e)
		{
			AdicionaHorario();
		}

		#endregion

		#region SugereCodigo()
		/// <summary>
		/// Fills the code box with the next code suggested by the business layer and moves focus
		/// there; it runs at start-up, on company open, on Incluir and after each save.
		/// </summary>
		private void SugereCodigo()
		{
			this.codigoTextBox.Text = this.Editor.EscalaBiz.SugereCodigo().ToString();
			base.SetFocusIn(this.codigoTextBox);
		}
		#endregion

		#region editarIncluirMenuItem_Click()
		/// <summary>
		/// Resets to a blank record and suggests a fresh code for it.
		/// </summary>
		private void editarIncluirMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Editor.OnInclusao();
			this.SugereCodigo();
		}
		#endregion

		#region Validador Horario DSR
		private void horarioDSRValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			// A horário is required only when the DSR change type is not NaoTrocarHorario and the
			// Sunday option is not NaoComporNoProcessamento; otherwise the event arguments are
			// left as they came.
			bool b = ((this.tipoTrocaDSRComboBox.TipoTrocaDSRSelecionado == TipoTrocaDSR.NaoTrocarHorario) ||
				( this.tipoDomingoDSRComboBox.TipoDomingoDSRSelecionado == TipoDomingoDSR.NaoComporNoProcessamento));

			if ( !b )
			{
				b = ( this.horarioTextBox.IdHorario != 0 );

				if ( !b )
				{
					e.IsValid = false;
					e.ErrorMessage = "Horário deve ser informado para troca de DSR!";
				}

			}
		}
		#endregion

		#region OnSimularButtonClick
		private void simularButton_Click(object sender, System.EventArgs e)
		{
            // simulacaoValidator requires an end date later than the start date.
            if (simulacaoValidator.IsValid)
            {
                // Copies the fields into the record so the simulation uses what is on screen.
                this.Editor.Recupera();
                Escala escala = this.Editor.Selecionados[0].Editado as Escala;
                if (escala.GetHorariosEscala().Length > 0)
                {
                    simulacaoForm = new SimulacaoForm();
                    simulacaoForm.Escala = escala;
                    simulacaoForm.Inicio = inicioSimulacaoDataTextBox.Data;
                    simulacaoForm.Fim = fimSimulacaoDataTextBox.Data;

                    // The dialog is modal and is disposed as soon as it closes.
                    simulacaoForm.ShowDialog(this.FindForm());
                    simulacaoForm.Dispose();
                }
                else base.MessageBox("A escala não possui horários!", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
            }
        }
		#endregion

		#region OnNovoCodigoLeave
		private void novoCodigoTextBox_Leave(object sender, System.EventArgs e)
		{
			this.codigoTextBox.Text = this.novoCodigoTextBox.Text;
		}
		#endregion

		#region OnRegistrosGravados
		private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
            this.SugereCodigo();
		}

		/// <summary>
		/// Keeps the edited Escala matching the grid after the grid removes an entry on its own,
		/// then rechecks the DSR controls.
		/// </summary>
		private void OnRemoveuHorarioSelecionado(object sender, EventArgs e)
		{
			(this.Editor.Selecionados[0].Editado as Escala).SetHorariosEscala((sender as HorariosSelecionadosGrid).GetHorariosEscalas());
			this.VerificaDSR();
		}
		#endregion

		#region Importação e exportação...
		private void importacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			// Opens the Radar import dialog for escalas; if it imported anything, the application
			// view is refreshed, and the dialog is disposed afterwards.
			WK.Radar.Windows.RadarImportacaoForm form = new RadarImportacaoForm();
			form.Funcao = "EscalaImp";
			form.Modulo = WK.Radar.Modulo.RTTrabGeral;
			form.Controle = this;
			form.Text = "Importação de Escalas";

			form.ShowDialog(this.FindForm());

			if( form.ImportouRegistros )
			{
				WK.Radar.Windows.RadarWinApp.Current.Atualiza(); 
			}
			form.Dispose();
		}

		private void exportacaoCommand_CommandExecute(object sender, System.EventArgs e)
		{
			// Opens the Radar export dialog for escalas, modal, and disposes it when it closes.
			WK.Radar.Windows.RadarExportacaoForm form = new RadarExportacaoForm();
			form.Funcao = "EscalaExp";
			form.Modulo = WK.Radar.Modulo.RTTrabGeral;
			form.Controle = this;
			form.Text = "Exportação de Escalas";

			form.ShowDialog(this.FindForm());
			form.Dispose();
		}
		#endregion

		#region enableDSRControlsCommand2_CommandUpdate
		/// <summary>
		/// Compares the combo's displayed text with the description of NaoComporNoProcessamento.
		/// When it is chosen, the DSR change type is reset, the horário is cleared and both are
		/// disabled, which matches the case horarioDSRValidator skips.
		/// </summary>
		private void enableDSRControlsCommand2_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
		{
			if ( e.Text == WK.EnumHelper.GetDescricao(TipoDomingoDSR.NaoComporNoProcessamento ) )
			{
				this.tipoTrocaDSRComboBox.SelectedIndex = 0;
				this.horarioTextBox.RegistroSelecionado = null;
				this.tipoTrocaDSRComboBox.Enabled = false;
				this.horarioTextBox.Enabled = false;
			}
			else
			{			
				this.tipoTrocaDSRComboBox.Enabled = true;
				this.horarioTextBox.Enabled = true;
			}
		}
		#endregion

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Opens the record requested by "-I" once, then clears the value so the form does not
			// reopen it.
			if ( this.ItemSelecionado != 0 )
			{
				this.SelecionaRegistro(this.ItemSelecionado);
				this.ItemSelecionado = 0;
			}
		}

		#region SelecionaRegistro... 
		private void SelecionaRegistro(int ItemSelecionado)
		{
			// Matches the number against Escala.Id, not the displayed code; if the editor's data
			// is not an ArrayList nothing happens, and every matching escala is passed to
			// EditaRegistros.
			ArrayList lista = this.Editor.DataSource as ArrayList;
			if ( lista == null ) return;

			foreach ( Escala escala in lista )
			{
				if ( escala.Id == ItemSelecionado )
				{
					this.Editor.EditaRegistros(new object[] { escala }, true);
				}
			}
		}
		#endregion
		#region horariosLinkLabel_LinkClicked
		private void horariosLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Starts another Radar program in the RTTrabGeral module from the Horários link.
            WK.Radar.Windows.RadarWinApp.ExecutaProgramaRadar(WK.Radar.Modulo.RTTrabGeral, "ObveVex.exe");
		}
		#endregion
	}
}
