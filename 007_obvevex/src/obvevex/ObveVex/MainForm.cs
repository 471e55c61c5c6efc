/*
 * Edits Horario records in a RadarDataForm: a grid of existing records on top, a bound data panel
 * below. The constructor installs a HorarioRegistroEditor and reads an optional "-I" argument
 * naming a record to open. WKInitializeForm then wires the editor's events, menus and commands.
 * When the editor raises MostraRegistros, RecuperaRegistros or RegistrosGravados, the form moves
 * data between records and controls through formDataBinder and turnoUserControl1, and TrataTurnos
 * recomputes which hour fields are enabled and the total. The OK button validates, recovers, saves
 * and returns to inclusion mode, so the form is always either editing a record or preparing a new
 * one.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;
using WK;
using WK.Windows.Forms;
using WK.Radar.Objetos;

namespace ObveVex
{
	internal sealed class MainForm : WK.Radar.Windows.RadarDataForm
	{
        private WK.Windows.Forms.Command importacaoCommand;
        private WK.Windows.Forms.Command exportacaoCommand;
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
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private WK.Windows.Forms.WKGridColumn alimentacaoGridColumn;
		private WK.Windows.Forms.WKGridColumn horasDiurnasGridColumn;
		private WK.Windows.Forms.WKGridColumn horasNoturnasGridColumn;
		private TurnoUserControl turnoUserControl1;
		private System.Windows.Forms.CheckBox apurarFaltasFlexiveisComoNaoProgramadascheckBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label7;
		private WK.Radar.Windows.TipoDiaBaseApuracaoComboBox diaBaseApuracaoComboBox;
		private WK.Windows.Forms.Validators.NumericValidator codigoNumericValidator;
		private System.Windows.Forms.MenuItem exportacaoMenuItem;
		private System.Windows.Forms.MenuItem importacaoMenuItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.CheckBox consideraIntervaloHorarioNoturnoCheckBox;

        /// <summary>
        /// Casts the base editor. The constructor assigns a HorarioRegistroEditor before anything
        /// reads this property, so the cast normally yields that instance rather than null.
        /// </summary>
        internal HorarioRegistroEditor Editor
        {
            get { return base.Editor as HorarioRegistroEditor; }
        }
        private WK.Windows.Forms.HoraTextBox tempoAlimentacaoHorasControl;
        private WK.Windows.Forms.HoraTextBox totalHorasControl;
        private WK.Windows.Forms.HoraTextBox noturnasHorasControl;
        private WK.Windows.Forms.HoraTextBox diurnasHorasControl;
        private WK.Windows.Forms.Validators.CompareValidator diaBaseApuracaoCompareValidator;
        
        /// <summary>
        /// Id of the record to open when the form loads, taken from the "-I" command-line argument.
        /// Zero means none, and MainForm_Load resets it to zero after using it.
        /// </summary>
        private int itemSelecionado = 0;
        public int ItemSelecionado
        {
            get { return  itemSelecionado ; }
            set{ itemSelecionado = value; }
        }
        #region Constructor / Destructor
		public MainForm()
		{
			// Must come before WKInitializeForm, which hooks this editor's events and hands it to
			// the status bar and grid.
			base.Editor = new HorarioRegistroEditor();

            // Every argument is scanned, including the executable path at index 0. Only arguments
            // that begin exactly with "-I" count, and if several appear the last one wins.
            string[] args = Environment.GetCommandLineArgs();
            foreach (string a in args)
            {
                if (a.IndexOf("-I") == 0)
                {
                    // Strips the two-character prefix, so "-I12" leaves "12", which ParaInt
                    // converts to 12.
                    string val = a.Remove(0, 2);
                    this.ItemSelecionado = Conversao.ParaInt(val);
                }
            }
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent because it configures controls and menu items that
            // only exist once the designer code has created them.
            this.WKInitializeForm();
        }


        /// <summary>
        /// Post-designer setup, in this order: adjust menus, attach the editor to the status bar
        /// and grid, subscribe to editor and company events, create the import/export commands, map
        /// menu items and the action label to the standard command list, hide toolbar buttons, and
        /// finally enter inclusion mode.
        /// </summary>
        private void WKInitializeForm()
        {
            // Menus
            this.separator1MenuItem.Visible = false;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.None;
            this.arquivoImprimirMenuItem.Visible = false;

            // Binda o Editor
            this.Editor.StatusBar = this.radarStatusBar;
            this.wkGrid.Editor = this.Editor;

            // Monitora eventos do Editor
            this.Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnMostraRegistros);
            this.Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnRecuperaRegistros);
            this.Editor.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(this.OnRegistrosGravados);
            // Fires when a company is initialized; the handler proposes a new code once a company
            // is open.
            RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(this.OnInicializouEmpresa);


            // Comandos da Aplicação
            this.importacaoCommand = new WK.Windows.Forms.Command(components);
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.Description = "Importar horários";
            // The command list runs this handler when the Importar menu item, bound to the command
            // below, is used.
            this.importacaoCommand.CommandExecute += new EventHandler(this.importacaoCommand_CommandExecute);

            this.exportacaoCommand = new WK.Windows.Forms.Command(components);
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.Description = "Exportar horários";
            this.exportacaoCommand.CommandExecute += new EventHandler(this.exportacaoCommand_CommandExecute);
            


            // Commands are added to the list first, then tied to their menu items with SetCommand.
            this.radarCommandList.Commands.Add(this.importacaoCommand);
            this.radarCommandList.Commands.Add(this.exportacaoCommand);

            this.radarCommandList.SetCommand(this.importacaoMenuItem, this.importacaoCommand);
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, this.exportacaoCommand);

            // Comando Grid, sempre coloca por ultimo
            this.radarCommandList.Grid = this.wkGrid;

            // Comandos fixos do RADAR
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
            this.radarCommandList.SetCommand(acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
            this.radarCommandList.SetCommand(editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
            this.radarCommandList.SetCommand(exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(arquivoSairMenuItem, this.radarCommandList.SairCommand);
            this.radarCommandList.SetCommand(editarColarMenuItem, this.radarCommandList.ColarCommand);
            this.radarCommandList.SetCommand(editarCopiarMenuItem, this.radarCommandList.CopiarCommand);
            this.radarCommandList.SetCommand(editarRecortarMenuItem, this.radarCommandList.RecortarCommand);
            this.radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
            // This entry gets an empty command because its submenu is rebuilt on each selection by
            // exibirConfigurarListaMenuItem_Select.
            this.radarCommandList.SetCommand(exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);


            // Ajusta caption
            this.ajudaSobreMenuItem.Text = "&Sobre Horários";

            // Desativa comandos 
            this.radarToolBar.FiltroToolBarButton.Visible = false;
            this.radarToolBar.ExcluirToolBarButton.Visible = false;
            this.radarToolBar.LocalizarToolBarButton.Visible = false;
            this.radarToolBar.SobreToolBarButton.Visible = false;
            this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;

            // Puts the editor into inclusion mode so the form opens ready for a new record.
            this.Editor.OnInclusao();
        }


		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Detaches the handlers attached in WKInitializeForm before the container that
                // owns the commands is disposed.
                this.importacaoCommand.CommandExecute -= new EventHandler(this.importacaoCommand_CommandExecute);
                this.exportacaoCommand.CommandExecute -= new EventHandler(this.exportacaoCommand_CommandExecute);

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion



		#region Designer
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.alimentacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horasDiurnasGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horasNoturnasGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.codigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.diaBaseApuracaoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.diaBaseApuracaoComboBox = new WK.Radar.Windows.TipoDiaBaseApuracaoComboBox();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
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
            this.menuItem4 = new System.Windows.Forms.MenuItem();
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
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.turnoUserControl1 = new TurnoUserControl();
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.consideraIntervaloHorarioNoturnoCheckBox = new System.Windows.Forms.CheckBox();
            this.diurnasHorasControl = new WK.Windows.Forms.HoraTextBox();
            this.noturnasHorasControl = new WK.Windows.Forms.HoraTextBox();
            this.totalHorasControl = new WK.Windows.Forms.HoraTextBox();
            this.tempoAlimentacaoHorasControl = new WK.Windows.Forms.HoraTextBox();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // alimentacaoGridColumn
            // 
            this.alimentacaoGridColumn.MappingName = "TempoAlimentacao.HorasMinutos";
            this.alimentacaoGridColumn.Text = "Alimentação";
            // 
            // horasDiurnasGridColumn
            // 
            this.horasDiurnasGridColumn.MappingName = "HorasDiurnas.HorasMinutos";
            this.horasDiurnasGridColumn.Text = "Horas Diurnas";
            // 
            // horasNoturnasGridColumn
            // 
            this.horasNoturnasGridColumn.MappingName = "HorasNoturnas.HorasMinutos";
            this.horasNoturnasGridColumn.Text = "Horas Noturnas";
            // 
            // codigoNumericValidator
            // 
            this.codigoNumericValidator.ControlToValidate = this.codigoTextBox;
            this.codigoNumericValidator.CustomMessage = false;
            this.codigoNumericValidator.Enabled = true;
            this.codigoNumericValidator.ErrorMessage = "O código não pode ser 0";
            this.codigoNumericValidator.MaxValue = null;
            this.codigoNumericValidator.MinValue = "1";
            this.codigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Integer;
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(72, 32);
            this.codigoTextBox.MaxLength = 4;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(64, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // diaBaseApuracaoCompareValidator
            // 
            this.diaBaseApuracaoCompareValidator.ControlToValidate = this.diaBaseApuracaoComboBox;
            this.diaBaseApuracaoCompareValidator.CustomMessage = false;
            this.diaBaseApuracaoCompareValidator.Enabled = true;
            this.diaBaseApuracaoCompareValidator.ErrorMessage = "Tipo de dia base para apuração não foi informado";
            this.diaBaseApuracaoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // diaBaseApuracaoComboBox
            // 
            this.diaBaseApuracaoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.diaBaseApuracaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.diaBaseApuracaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.diaBaseApuracaoComboBox, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.diaBaseApuracaoComboBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.diaBaseApuracaoComboBox, "TipoDiaBaseApuracao");
            this.radarCommandList.SetCommand(this.diaBaseApuracaoComboBox, null);
            this.diaBaseApuracaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diaBaseApuracaoComboBox.Filtro = new string[0];
            this.diaBaseApuracaoComboBox.Location = new System.Drawing.Point(432, 351);
            this.diaBaseApuracaoComboBox.Name = "diaBaseApuracaoComboBox";
            this.diaBaseApuracaoComboBox.Size = new System.Drawing.Size(88, 21);
            this.diaBaseApuracaoComboBox.TabIndex = 15;
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.alimentacaoGridColumn,
            this.horasDiurnasGridColumn,
            this.horasNoturnasGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(576, 128);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 155);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(576, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(576, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.Location = new System.Drawing.Point(0, 611);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(576, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(408, 421);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 18;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(488, 421);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 19;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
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
            this.menuItem4,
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
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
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
            // descricaoTextBox
            // 
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(72, 56);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(432, 20);
            this.descricaoTextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(16, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Descrição:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(16, 334);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Horas Diurnas:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(208, 336);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Horas Noturnas:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(392, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Total:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(16, 360);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Tempo Alimentação:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.groupBox1, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.groupBox1, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.groupBox1, null);
            this.radarCommandList.SetCommand(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.turnoUserControl1);
            this.groupBox1.Location = new System.Drawing.Point(8, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 233);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Turno";
            // 
            // turnoUserControl1
            // 
            this.turnoUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.turnoUserControl1.AutoScroll = true;
            this.turnoUserControl1.AutoScrollMinSize = new System.Drawing.Size(472, 192);
            this.formDataBinder.SetBindActions(this.turnoUserControl1, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.turnoUserControl1, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.turnoUserControl1, null);
            this.radarCommandList.SetCommand(this.turnoUserControl1, null);
            this.turnoUserControl1.Location = new System.Drawing.Point(8, 16);
            this.turnoUserControl1.Name = "turnoUserControl1";
            this.turnoUserControl1.Size = new System.Drawing.Size(544, 213);
            this.turnoUserControl1.TabIndex = 0;
            this.turnoUserControl1.AlterouTurnos += new System.EventHandler(this.OnAlterouTurnos);
            // 
            // apurarFaltasFlexiveisComoNaoProgramadascheckBox
            // 
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.apurarFaltasFlexiveisComoNaoProgramadascheckBox, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.apurarFaltasFlexiveisComoNaoProgramadascheckBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.apurarFaltasFlexiveisComoNaoProgramadascheckBox, "ApurarFaltasFlexiveisComoNaoProgramadas");
            this.radarCommandList.SetCommand(this.apurarFaltasFlexiveisComoNaoProgramadascheckBox, null);
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Location = new System.Drawing.Point(16, 380);
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Name = "apurarFaltasFlexiveisComoNaoProgramadascheckBox";
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Size = new System.Drawing.Size(328, 24);
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.TabIndex = 16;
            this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Text = "Apurar faltas flexíveis como faltas diurnas não programadas";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(302, 359);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Dia Base para Apuração:";
            // 
            // consideraIntervaloHorarioNoturnoCheckBox
            // 
            this.consideraIntervaloHorarioNoturnoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.consideraIntervaloHorarioNoturnoCheckBox, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.consideraIntervaloHorarioNoturnoCheckBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.consideraIntervaloHorarioNoturnoCheckBox, "ConsiderarIntervaloHorarioNoturno");
            this.radarCommandList.SetCommand(this.consideraIntervaloHorarioNoturnoCheckBox, null);
            this.consideraIntervaloHorarioNoturnoCheckBox.Location = new System.Drawing.Point(16, 402);
            this.consideraIntervaloHorarioNoturnoCheckBox.Name = "consideraIntervaloHorarioNoturnoCheckBox";
            this.consideraIntervaloHorarioNoturnoCheckBox.Size = new System.Drawing.Size(264, 24);
            this.consideraIntervaloHorarioNoturnoCheckBox.TabIndex = 17;
            this.consideraIntervaloHorarioNoturnoCheckBox.Text = "Considerar o intervalo no total de horas noturno";
            // 
            // diurnasHorasControl
            // 
            this.diurnasHorasControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.diurnasHorasControl, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.diurnasHorasControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.diurnasHorasControl, "HorasDiurnas");
            this.radarCommandList.SetCommand(this.diurnasHorasControl, null);
            this.diurnasHorasControl.Location = new System.Drawing.Point(120, 327);
            this.diurnasHorasControl.Mask = "00:00";
            this.diurnasHorasControl.Name = "diurnasHorasControl";
            this.diurnasHorasControl.PromptChar = '0';
            this.diurnasHorasControl.Size = new System.Drawing.Size(42, 20);
            this.diurnasHorasControl.TabIndex = 7;
            this.diurnasHorasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.diurnasHorasControl.Validated += new System.EventHandler(this.diurnasHorasControl_Validated);
            // 
            // noturnasHorasControl
            // 
            this.noturnasHorasControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.noturnasHorasControl, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.noturnasHorasControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.noturnasHorasControl, "HorasNoturnas");
            this.radarCommandList.SetCommand(this.noturnasHorasControl, null);
            this.noturnasHorasControl.Location = new System.Drawing.Point(294, 329);
            this.noturnasHorasControl.Mask = "00:00";
            this.noturnasHorasControl.Name = "noturnasHorasControl";
            this.noturnasHorasControl.PromptChar = '0';
            this.noturnasHorasControl.Size = new System.Drawing.Size(42, 20);
            this.noturnasHorasControl.TabIndex = 9;
            this.noturnasHorasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.noturnasHorasControl.Validated += new System.EventHandler(this.noturnasHorasControl_Validated);
            // 
            // totalHorasControl
            // 
            this.totalHorasControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.totalHorasControl, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.totalHorasControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.totalHorasControl, null);
            this.radarCommandList.SetCommand(this.totalHorasControl, null);
            this.totalHorasControl.Location = new System.Drawing.Point(432, 326);
            this.totalHorasControl.Mask = "00:00";
            this.totalHorasControl.Name = "totalHorasControl";
            this.totalHorasControl.PromptChar = '0';
            this.totalHorasControl.Size = new System.Drawing.Size(42, 20);
            this.totalHorasControl.TabIndex = 11;
            this.totalHorasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tempoAlimentacaoHorasControl
            // 
            this.tempoAlimentacaoHorasControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.tempoAlimentacaoHorasControl, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this.tempoAlimentacaoHorasControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.tempoAlimentacaoHorasControl, "TempoAlimentacao");
            this.radarCommandList.SetCommand(this.tempoAlimentacaoHorasControl, null);
            this.tempoAlimentacaoHorasControl.Location = new System.Drawing.Point(120, 353);
            this.tempoAlimentacaoHorasControl.Mask = "00:00";
            this.tempoAlimentacaoHorasControl.Name = "tempoAlimentacaoHorasControl";
            this.tempoAlimentacaoHorasControl.PromptChar = '0';
            this.tempoAlimentacaoHorasControl.Size = new System.Drawing.Size(42, 20);
            this.tempoAlimentacaoHorasControl.TabIndex = 13;
            this.tempoAlimentacaoHorasControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.tempoAlimentacaoHorasControl);
            this.dataPanel.Controls.Add(this.totalHorasControl);
            this.dataPanel.Controls.Add(this.noturnasHorasControl);
            this.dataPanel.Controls.Add(this.diurnasHorasControl);
            this.dataPanel.Controls.Add(this.consideraIntervaloHorarioNoturnoCheckBox);
            this.dataPanel.Controls.Add(this.diaBaseApuracaoComboBox);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.apurarFaltasFlexiveisComoNaoProgramadascheckBox);
            this.dataPanel.Controls.Add(this.groupBox1);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.label6);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 158);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(576, 453);
            this.dataPanel.TabIndex = 2;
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
            this.diaBaseApuracaoCompareValidator,
            this.codigoNumericValidator});
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.UpdateOnly);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(576, 633);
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
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Eventos do Radar

        /// <summary>
        /// SugereCodigo queries the data layer for a code, so it is only called when a company is
        /// open.
        /// </summary>
        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            if (RadarInstance.TemEmpresaAberta)
                this.SugereCodigo();
        }

        /// <summary>
        /// Shared by the Sair menu item and the Cancelar button; both end the whole application,
        /// not just this form.
        /// </summary>
        private void OnSair(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }


        #region Recupera

        /// <summary>
        /// Copies control values back into the records: bound fields first through the binder, then
        /// the turns through the turn control.
        /// </summary>
        private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            this.formDataBinder.Recupera(e.Registros);
            this.turnoUserControl1.OnRecuperaRegistros(e);
        }

        #endregion


        #region Grava

        /// <summary>
        /// After a save, the grid is refilled from a fresh search that leaves out system horários,
        /// so new or changed records appear with current values.
        /// </summary>
        private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            // Rebuscando os itens da grid
            HorarioFiltro filtro = new HorarioFiltro();
            filtro.TrazerHorarioSistema = false;

            this.wkGrid.DataSource = this.Editor.HorarioBiz.Busca(filtro);
            this.wkGrid.Reload();
        }

        #endregion


        #region Mostra

        /// <summary>
        /// Fills the bound controls and the turn control from the records, then uses the first
        /// record's edited Horario to enable fields and compute the total.
        /// </summary>
        private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            this.formDataBinder.Mostra(e.Registros);

            this.turnoUserControl1.OnMostraRegistros(e);

            this.TrataTurnos(e.Registros[0].Editado as Horario);

            // For a new record the grid selection is dropped so no existing row looks selected,
            // focus goes to the first control, and a code is proposed if a company is open.
            if (this.Editor.EmInclusao)
            {
                this.wkGrid.Selections.Clear();
                this.SetFocusInPrimeiroControle();

                if (RadarInstance.TemEmpresaAberta)
                    this.SugereCodigo();
            }

        }

        /// <summary>
        /// Writes the data layer's proposed code into the code box and focuses it;
        /// codigoTextBox_Validating checks that code when focus leaves.
        /// </summary>
        private void SugereCodigo()
        {
            this.codigoTextBox.Text = this.Editor.HorarioBiz.SugereCodigo().ToString();
            this.SetFocusIn(this.codigoTextBox);
        }
        #endregion


        private void okButton_Click(object sender, EventArgs e)
        {
            // Both checks must pass: the form validators (a day base other than "(Nenhum)" and a
            // code of at least 1) and a non-zero total of hours.
            if (this.formValidator.IsValid && 
                this.TotalHorasTrabalhadasIsValid())
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // Força recuperação novamente caso exista um
                    // controle com validação que também altere os dados
                    // ex: diaBaseApuracaoCompareValidator
                    this.Editor.Recupera();
                    // Saves after the recovery above, then starts a new inclusion so the form is
                    // immediately ready for the next record.
                    this.Editor.Grava();
                    this.Editor.OnInclusao();
                }
                finally
                {
                    // In the finally block so the cursor is restored even when Recupera or Grava
                    // throws.
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
        }

        #endregion


        /// <summary>
        /// The submenu is cleared and rebuilt each time it is selected: the grid adds its column
        /// configuration items and the command list binds them, so the entries follow the grid's
        /// current columns.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

		private void OnAlterouTurnos(object sender, EventArgs e)
		{
			// After any turn change, re-evaluates fields and totals for the Horario currently held
			// by the turn control.
			this.TrataTurnos(this.turnoUserControl1.HorarioEmEdicao);
		}

		/// <summary>
		/// Derives field state from the turns of one Horario. It counts the turns and marks a night
		/// period when any turn starts at 22:00 or later or ends at 05:00 or earlier. For example,
		/// a 22:00–06:00 turn qualifies by its start and 00:00–04:00 by its end, while 08:00–12:00
		/// does not.
		/// </summary>
		private void TrataTurnos(Horario horario)
		{
            bool myTempoAlimentacao = false;
            bool myTemTurnoDiurno = false;
            bool temTurnoNoturno = false;
            bool comPeriodoNoturno = false;
            int qtdeTurnos = 0;

            foreach (TurnoHorario turnoHorario in horario.GetTurnosHorario())
			{
                qtdeTurnos++;
                if (turnoHorario.HoraInicio >= new Hora(22, 00) )
                    comPeriodoNoturno = true;

                if (turnoHorario.HoraFim <= new Hora(05, 00))
                    comPeriodoNoturno = true;

				// Diurno turns enable meal time and day hours, Flexivel turns only day hours, and
				// Noturno turns disable the flexible-absence checkbox. Other turn types change
				// none of these flags.
				switch(turnoHorario.TipoTurnoHorario)
				{
					case TipoTurnoHorario.Diurno:
						myTempoAlimentacao = true;
						myTemTurnoDiurno = true;
						break;
					case TipoTurnoHorario.Flexivel:
						myTemTurnoDiurno = true;
						break;
					case TipoTurnoHorario.Noturno:
						temTurnoNoturno = true;
						break;
				}
			}

            this.tempoAlimentacaoHorasControl.Enabled = myTempoAlimentacao;
			// Both the day and night hour fields are enabled exactly when there is at least one
			// Diurno or Flexivel turn.
			this.diurnasHorasControl.Enabled = myTemTurnoDiurno;
			this.noturnasHorasControl.Enabled = myTemTurnoDiurno;
			this.apurarFaltasFlexiveisComoNaoProgramadascheckBox.Enabled = !temTurnoNoturno;
            
            if (this.Editor.EmInclusao && qtdeTurnos > 1 && !this.consideraIntervaloHorarioNoturnoCheckBox.Enabled )
                this.consideraIntervaloHorarioNoturnoCheckBox.Checked = true;
            
            // Enabled only with more than one turn, and then only when a night period exists or a
            // new record is being included.
            this.consideraIntervaloHorarioNoturnoCheckBox.Enabled = (comPeriodoNoturno || this.Editor.EmInclusao) && qtdeTurnos  > 1; 
            
            // With day or flexible turns the total is the sum of the editable fields; otherwise it
            // is the Horario's own hours from GetHoras.
            if (myTemTurnoDiurno)
                this.AtualizarTotalHoras();
            else
                this.AtualizarTotalHoras(horario.GetHoras());
		}

		/// <summary>
		/// Recomputes the total once a new day-hours value has been accepted.
		/// </summary>
		private void diurnasHorasControl_Validated(object sender, EventArgs e)
		{
			this.AtualizarTotalHoras();
		}

		/// <summary>
		/// Recomputes the total once a new night-hours value has been accepted.
		/// </summary>
		private void noturnasHorasControl_Validated(object sender, EventArgs e)
		{
			this.AtualizarTotalHoras();
		}

		private void AtualizarTotalHoras(Hora hora)
		{
			this.totalHorasControl.HoraValue = hora;
		}

		/// <summary>
		/// Starts at Hora.MinValue and adds only enabled fields, so a disabled field adds nothing
		/// even if it still shows a value. With both enabled, day 06:00 and night 02:00 give 08:00.
		/// </summary>
		private void AtualizarTotalHoras()
		{
			Hora myTotalHoras = Hora.MinValue;
			if (diurnasHorasControl.Enabled)
				myTotalHoras += diurnasHorasControl.HoraValue;
			if (noturnasHorasControl.Enabled)
				myTotalHoras += noturnasHorasControl.HoraValue;
			totalHorasControl.HoraValue = myTotalHoras;
		}

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The total is computed, never typed, so its field is disabled on load.
            this.totalHorasControl.Enabled = false;
            // Opens the record requested by "-I" once, then clears the request so it is not
            // reopened.
            if (this.ItemSelecionado != 0)
            {
                this.SelecionaRegistro(this.ItemSelecionado);
                this.ItemSelecionado = 0;
            }
        }

        /// <summary>
        /// Checks the typed code when focus leaves. A code of zero skips all checks. e.Cancel is
        /// never set, so focus always moves on.
        /// </summary>
        private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ushort codigo = Conversao.ParaUshort(this.codigoTextBox.Text);

            if (codigo > 0)
            {
                // Verifica se existe um registro com este código
                Horario horario = this.Editor.HorarioBiz.Existe(codigo);

                if (horario != null)
                {
                    // A deactivated record with this code is opened for editing in place of
                    // creating a duplicate, and validation stops there.
                    if (horario.TipoHorarioSistema == WK.Radar.Objetos.TipoHorarioSistema.Desativado)
                    {
                        this.Editor.EditaRegistros(new object[] { horario }, true );
                        return;
                    }
                    else
                    {
                        // Any other existing record with this code is refused: the user is told
                        // and a fresh code replaces the typed one, which is then reread for the
                        // steps below.
                        this.MessageBox("Os códigos (251, 252, 254, 255) são reservados pelo sistema");
                        this.SugereCodigo();
                        codigo = Conversao.ParaUshort(this.codigoTextBox.Text);
                    }
                }

                // Sai da inclusão e força um novo registro
                if (!this.Editor.EmInclusao)
                {
                   this.wkGrid.Selections.Clear();
                    this.Editor.OnInclusao();
                    this.codigoTextBox.Text = codigo.ToString();
                    this.descricaoTextBox.Focus();
                }
            }
        }

       /// <summary>
       /// Uses Hora.MinValue as the zero total. On failure it shows a message and focuses the turn
       /// type, and okButton_Click then skips saving.
       /// </summary>
       private bool TotalHorasTrabalhadasIsValid()
       {
           if (this.totalHorasControl.HoraValue == Hora.MinValue)
           {
               this.MessageBox("O total de horas não pode ser 0(zero)");
               this.turnoUserControl1.SetFoucusTipoTurno();
               return false;
           }
           else
           {
               return true;  
           }
       }

         
        /// <summary>
        /// Opens the modal import dialog for the "HorarioImp" function, owned by this form's
        /// containing form. The application is refreshed only when the dialog reports imported
        /// records, and the dialog is disposed afterwards.
        /// </summary>
        private void importacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            WK.Radar.Windows.RadarImportacaoForm importacaoForm = new WK.Radar.Windows.RadarImportacaoForm();
            
            importacaoForm.Funcao = "HorarioImp";
            importacaoForm.Modulo = WK.Radar.Modulo.FrameWork;
            
            importacaoForm.Controle = this;
            importacaoForm.Text = "Importação de Horários";

            importacaoForm.ShowDialog(this.FindForm());
            if (importacaoForm.ImportouRegistros)
            {
                WK.Radar.Windows.RadarWinApp.Current.Atualiza();
            }
            importacaoForm.Dispose();
        }


        /// <summary>
        /// Same pattern as import, for "HorarioExp". No refresh follows, since exporting does not
        /// change stored records.
        /// </summary>
        private void exportacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            WK.Radar.Windows.RadarExportacaoForm exportacaoForm = new WK.Radar.Windows.RadarExportacaoForm();
            exportacaoForm.Funcao = "HorarioExp";
            exportacaoForm.Modulo = WK.Radar.Modulo.FrameWork;
            
            exportacaoForm.Controle = this;
            exportacaoForm.Text = "Exportação de Horários";
            
            exportacaoForm.ShowDialog(this.FindForm());
            exportacaoForm.Dispose();
        }

        /// <summary>
        /// Works only when the editor's data source is an ArrayList; otherwise it returns without
        /// opening anything. Each Horario whose Id matches is passed to EditaRegistros.
        /// </summary>
        private void SelecionaRegistro(int ItemSelecionado)
        {
             System.Collections.ArrayList Horarios  = this.Editor.DataSource as System.Collections.ArrayList;
             if (Horarios == null)
                 return;

             foreach ( Horario item in Horarios )
             {
                 if (item.Id == ItemSelecionado)
                 {
                     this.Editor.EditaRegistros(new object[] { item }, true);
                 }
             }
        }
  
	}
}
