/*
 * Builds the standard commands and binds them to menu items, toolbar buttons and controls. Each
 * command gets its tooltip text, status-bar description and an optional handler, and is added to
 * Commands. The data commands are enabled or disabled whenever RadarInstance reports a company
 * opened or closed. SetCommand wires a target so that clicking it executes the command, and the
 * command's EstadoAlterado pushes Enabled/Checked back to the target. The editor is taken from the
 * registered RadarDataForm first, otherwise from the grid, and is subscribed once so the action
 * control shows "Inclusão" or "Alteração". Dialogs use Formulario as owner, and Dispose removes
 * the RadarInstance subscriptions.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Impressao;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Comandos do programa e os padrões do Radar (empresa, edição, exibição, ajuda). SetCommand liga
	/// um item de menu, botão da barra ou controle a um comando: o clique executa o comando, e
	/// habilitado/marcado acompanham o comando. Os comandos de dados só ficam habilitados com empresa aberta.
	/// </summary>
	public class RadarCommandList : Component, ISupportInitialize
	{
		private CommandCollection commands = new CommandCollection();
		/// <summary>
		/// Maps each bound target to its command; a later SetCommand on the same target replaces
		/// the entry. OnConteudoEIndice reads it to find each menu item's description.
		/// </summary>
		private Hashtable ligacoes = new Hashtable();
		/// <summary>
		/// Commands whose Enabled follows whether a company is open; filled in the constructor
		/// before the first OnEmpresa call.
		/// </summary>
		private Command[] comandosDados;
		/// <summary>
		/// Last Form passed to SetCommand; Editor and Formulario prefer it over the grid.
		/// </summary>
		private Form form;
		private WKGrid grid;
		private RadarToolBar toolBar;
		private RadarStatusBar statusBar;
		/// <summary>
		/// Control bound to alteracaoConsultaCommand; its Text is rewritten with the editing mode
		/// each time the editor shows records.
		/// </summary>
		private Control acaoControle;
		/// <summary>
		/// Editor already subscribed to MostraRegistros, kept so the same editor is never
		/// subscribed twice.
		/// </summary>
		private RegistroEditor editorLigado;

		private Command abreEmpresaCommand, fechaEmpresaCommand, atualizarCommand, alteracaoConsultaCommand;
		private Command incluirCommand, excluirCommand, limparCommand, imprimirCommand, sairCommand;
		private Command recortarCommand, copiarCommand, colarCommand;
		private Command exibirBarraFerramentasCommand, exibirBarraStatusCommand, emptyCommand;
		private Command sobreCommand, ajudaDoRadarCommand, conteudoEIndiceCommand, propriedadesCommand;

		public RadarCommandList()
		{
			abreEmpresaCommand = Cria("Abrir Empresa", "Abre uma empresa", new EventHandler(OnAbreEmpresa));
			fechaEmpresaCommand = Cria("Fechar Empresa", "Fecha a empresa aberta", new EventHandler(OnFechaEmpresa));
			atualizarCommand = Cria("Atualizar", "Relê os dados da empresa", new EventHandler(OnAtualizar));
			// No handler: this command only marks which control displays the editing mode.
			alteracaoConsultaCommand = Cria("Ação", "Mostra se o registro está em inclusão ou em alteração", null);
			incluirCommand = Cria("Incluir", "Começa um registro novo", new EventHandler(OnIncluir));
			excluirCommand = Cria("Excluir", "Exclui o registro em alteração", new EventHandler(OnExcluir));
			limparCommand = Cria("Limpar", "Desfaz o que foi digitado no registro", new EventHandler(OnLimpar));
			imprimirCommand = Cria("Imprimir", "Imprime a lista", new EventHandler(OnImprimir));
			sairCommand = Cria("Sair", "Fecha o programa", new EventHandler(OnSair));
			recortarCommand = Cria("Recortar", "Recorta o texto selecionado", new EventHandler(OnRecortar));
			copiarCommand = Cria("Copiar", "Copia o texto selecionado", new EventHandler(OnCopiar));
			colarCommand = Cria("Colar", "Cola o texto copiado", new EventHandler(OnColar));
			exibirBarraFerramentasCommand = Cria("Barra de Ferramentas", "Mostra ou esconde a barra de ferramentas", new EventHandler(OnExibirBarraFerramentas));
			exibirBarraStatusCommand = Cria("Barra de Status", "Mostra ou esconde a barra de status", new EventHandler(OnExibirBarraStatus));
			emptyCommand = Cria("", "", null);
			sobreCommand = Cria("Sobre", "Mostra o nome e a versão do programa", new EventHandler(OnSobre));
			ajudaDoRadarCommand = Cria("Ajuda do Radar", "Mostra a ajuda do Radar", new EventHandler(OnAjudaDoRadar));
			conteudoEIndiceCommand = Cria("Conteúdo e Índice", "Mostra o conteúdo da ajuda do programa", new EventHandler(OnConteudoEIndice));
			propriedadesCommand = Cria("Propriedades", "Propriedades do cadastro na empresa aberta", null);	// o programa abre a janela
			// Both bars start visible, so the toggle commands start checked and each toggle flips
			// from there.
			exibirBarraFerramentasCommand.Checked = true;
			exibirBarraStatusCommand.Checked = true;
			// Must be built before the subscriptions and the OnEmpresa call below, which iterate
			// this array.
			comandosDados = new Command[] { fechaEmpresaCommand, atualizarCommand, incluirCommand, excluirCommand, limparCommand, imprimirCommand, propriedadesCommand };
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler(OnEmpresa);
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnEmpresa);
			// Sets the initial state; the null arguments are fine because OnEmpresa ignores them.
			// With no company open yet, all seven data commands start disabled.
			OnEmpresa(null, null);
		}

		public RadarCommandList(IContainer container) : this()
		{
			// Adding to the designer container makes it dispose this component, which runs Dispose
			// and drops the RadarInstance subscriptions.
			container.Add(this);
		}

		#region Propriedades

		public CommandCollection Commands { get { return commands; } }
		public Command AbreEmpresaCommand { get { return abreEmpresaCommand; } }
		public Command FechaEmpresaCommand { get { return fechaEmpresaCommand; } }
		public Command AtualizarCommand { get { return atualizarCommand; } }
		public Command AlteracaoConsultaCommand { get { return alteracaoConsultaCommand; } }
		public Command IncluirCommand { get { return incluirCommand; } }
		public Command ExcluirCommand { get { return excluirCommand; } }
		public Command LimparCommand { get { return limparCommand; } }
		public Command ImprimirCommand { get { return imprimirCommand; } }
		public Command SairCommand { get { return sairCommand; } }
		public Command RecortarCommand { get { return recortarCommand; } }
		public Command CopiarCommand { get { return copiarCommand; } }
		public Command ColarCommand { get { return colarCommand; } }
		public Command ExibirBarraFerramentasCommand { get { return exibirBarraFerramentasCommand; } }
		public Command ExibirBarraStatusCommand { get { return exibirBarraStatusCommand; } }
		public Command EmptyCommand { get { return emptyCommand; } }
		public Command SobreCommand { get { return sobreCommand; } }
		public Command AjudaDoRadarCommand { get { return ajudaDoRadarCommand; } }
		public Command ConteudoEIndiceCommand { get { return conteudoEIndiceCommand; } }
		public Command PropriedadesCommand { get { return propriedadesCommand; } }

		public WKGrid Grid
		{
			get { return grid; }
			set
			{
				grid = value;
				// A new grid may bring an editor that is not yet subscribed.
				LigaEditor();
			}
		}

		public RadarToolBar ToolBar
		{
			get { return toolBar; }
			set { toolBar = value; }
		}

		public RadarStatusBar StatusBar
		{
			get { return statusBar; }
			set { statusBar = value; }
		}

		#endregion

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Liga o alvo (item de menu, botão da barra, controle) ao comando; null só registra o alvo
		/// (um formulário passa a ser o formulário dos comandos).
		/// </summary>
		public void SetCommand(object alvo, Command command)
		{
			// The form is recorded before the null check, so SetCommand(form, null) only registers
			// the form.
			if (alvo is Form)
				form = (Form)alvo;
			if (command == null)
				return;
			ligacoes[alvo] = command;
			// Menu items execute on Click and show the description on Select. Toolbar buttons have
			// no Click of their own, so the command goes in Tag with its tooltip. Other controls
			// execute on Click and report text changes through OnCommandUpdate.
			if (alvo is MenuItem)
			{
				((MenuItem)alvo).Click += delegate { command.Execute(); };
				((MenuItem)alvo).Select += delegate { Mensagem(command.Description); };
			}
			else if (alvo is ToolBarButton)
			{
				((ToolBarButton)alvo).Tag = command;
				((ToolBarButton)alvo).ToolTipText = command.ToolTipText;
			}
			else if (alvo is Control)
			{
				((Control)alvo).Click += delegate { command.Execute(); };
				((Control)alvo).TextChanged += delegate { command.OnCommandUpdate(((Control)alvo).Text); };
				// Picking a combo item also reports the control's current text to the command.
				if (alvo is ComboBox)
					((ComboBox)alvo).SelectedIndexChanged += delegate { command.OnCommandUpdate(((Control)alvo).Text); };
			}
			// Any later change of Enabled or Checked on the command is copied to this target.
			command.EstadoAlterado += delegate { AtualizaEstado(alvo, command); };
			// Applies the current state right away, e.g. a data command bound while no company is
			// open shows disabled.
			AtualizaEstado(alvo, command);
			if (command == alteracaoConsultaCommand)
			{
				// The target of alteracaoConsultaCommand must be a Control, otherwise this cast
				// throws.
				acaoControle = (Control)alvo;
				// The form or grid may already be known here, so the editor can be subscribed now.
				LigaEditor();
			}
		}

		/// <summary>Liga os itens de configuração da grade à barra de status.</summary>
		public void SetCommandsGrid(Menu.MenuItemCollection itens)
		{
			// The column-toggle items have no command, so only their status-bar text is wired.
			foreach (MenuItem item in itens)
				item.Select += delegate { Mensagem("Mostra ou esconde a coluna da lista"); };
		}

		#region Estado

		private Command Cria(string texto, string descricao, EventHandler acao)
		{
			Command command = new Command();
			command.ToolTipText = texto;
			command.Description = descricao;
			// A null action leaves Execute with no handler, as for the action and empty commands.
			if (acao != null)
				command.CommandExecute += acao;
			commands.Add(command);
			return command;
		}

		/// <summary>
		/// Plain controls take only Enabled; Checked is shown just by menu items (Checked) and
		/// toolbar buttons (Pushed).
		/// </summary>
		private static void AtualizaEstado(object alvo, Command command)
		{
			if (alvo is MenuItem)
			{
				((MenuItem)alvo).Enabled = command.Enabled;
				((MenuItem)alvo).Checked = command.Checked;
			}
			else if (alvo is ToolBarButton)
			{
				((ToolBarButton)alvo).Enabled = command.Enabled;
				((ToolBarButton)alvo).Pushed = command.Checked;
			}
			else if (alvo is Control)
				((Control)alvo).Enabled = command.Enabled;
		}

		private void OnEmpresa(object sender, EmpresaEventArgs e)
		{
			// Ignores sender and event data and reads the current state from RadarInstance, so the
			// same handler serves open, close and the initial call.
			foreach (Command command in comandosDados)
				command.Enabled = RadarInstance.TemEmpresaAberta;
		}

		private RegistroEditor Editor
		{
			get
			{
				// The data form's own editor wins; the grid's editor is the fallback, and null
				// results when neither exists.
				RadarDataForm dataForm = form as RadarDataForm;
				if (dataForm != null && dataForm.Editor != null)
					return dataForm.Editor;
				return grid != null ? grid.Editor : null;
			}
		}

		private void LigaEditor()
		{
			RegistroEditor editor = Editor;
			// Returns on no editor or the one already subscribed, so each editor receives the
			// MostraRegistros handler once.
			if (editor == null || editor == editorLigado)
				return;
			editorLigado = editor;
			editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// Without a bound action control the mode is not shown.
			if (acaoControle != null)
				acaoControle.Text = editorLigado.EmInclusao ? "Inclusão" : "Alteração";
		}

		private void Mensagem(string texto)
		{
			// The status bar is optional; messages are dropped without it.
			if (statusBar != null)
				statusBar.Mensagem = texto;
		}

		private Form Formulario
		{
			// Falls back to the grid's form when no form was registered, and is null when neither
			// is known.
			get { return form != null ? form : (grid != null ? grid.FindForm() : null); }
		}

		private static string Nome
		{
			get { return WinApp.Current.Nome; }
		}

		#endregion

		#region Comandos padrão

		private void OnAbreEmpresa(object sender, EventArgs e)
		{
			using (AbreEmpresaForm dialogo = new AbreEmpresaForm())
			{
				// The company opens only on OK with a company chosen; cancelling changes nothing.
				if (dialogo.ShowDialog(Formulario) == DialogResult.OK && dialogo.Empresa != null)
					RadarInstance.AbreEmpresa(dialogo.Empresa);
			}
		}

		private void OnFechaEmpresa(object sender, EventArgs e)
		{
			RadarInstance.FechaEmpresa();
		}

		private void OnAtualizar(object sender, EventArgs e)
		{
			RadarWinApp.Current.Atualiza();
		}

		private void OnIncluir(object sender, EventArgs e)
		{
			Editor.OnInclusao();
		}

		/// <summary>Exclui o registro em alteração e volta à inclusão.</summary>
		private void OnExcluir(object sender, EventArgs e)
		{
			// Deletion runs only in alteração mode; when Exclui reports success the editor starts
			// a new record.
			if (!Editor.EmInclusao && Editor.Exclui())
				Editor.OnInclusao();
		}

		/// <summary>Na inclusão, recomeça; na alteração, mostra de novo os registros como estavam.</summary>
		private void OnLimpar(object sender, EventArgs e)
		{
			// In inclusion it starts over; in alteração it reloads the selected records' initial
			// values, discarding edits.
			if (Editor.EmInclusao)
				Editor.OnInclusao();
			else
				Editor.EditaRegistros(Editor.Selecionados.GetIniciais(), true);
		}

		private void OnImprimir(object sender, EventArgs e)
		{
			// Impressora.Imprime returns a file path, which the message shows; the list text comes
			// from the grid.
			string arquivo = Impressora.Imprime(Formulario.Text, grid.GetTextoLista());
			MessageBox.Show(Formulario, "A lista foi impressa no arquivo:\n" + arquivo, Nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void OnSair(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private TextBoxBase CaixaAtiva
		{
			get
			{
				Control controle = Formulario.ActiveControl;
				// Descends through nested containers to the innermost active control; the result
				// is null when it is not a text box, making cut, copy and paste do nothing.
				while (controle is ContainerControl && ((ContainerControl)controle).ActiveControl != null)
					controle = ((ContainerControl)controle).ActiveControl;
				return controle as TextBoxBase;
			}
		}

		private void OnRecortar(object sender, EventArgs e)
		{
			if (CaixaAtiva != null)
				CaixaAtiva.Cut();
		}

		private void OnCopiar(object sender, EventArgs e)
		{
			if (CaixaAtiva != null)
				CaixaAtiva.Copy();
		}

		private void OnColar(object sender, EventArgs e)
		{
			if (CaixaAtiva != null)
				CaixaAtiva.Paste();
		}

		private void OnExibirBarraFerramentas(object sender, EventArgs e)
		{
			// The checked state is set from the bar's new visibility, so it stays correct even if
			// the bar was hidden elsewhere.
			toolBar.Visible = !toolBar.Visible;
			exibirBarraFerramentasCommand.Checked = toolBar.Visible;
		}

		private void OnExibirBarraStatus(object sender, EventArgs e)
		{
			statusBar.Visible = !statusBar.Visible;
			exibirBarraStatusCommand.Checked = statusBar.Visible;
		}

		private void OnSobre(object sender, EventArgs e)
		{
			// Takes the version from the assembly of the form's type, i.e. the program's assembly.
			Version versao = Formulario.GetType().Assembly.GetName().Version;
			MessageBox.Show(Formulario, WinApp.Current.Titulo + "\n\n" + Nome + "\nVersão " + versao, "Sobre " + Nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void OnAjudaDoRadar(object sender, EventArgs e)
		{
			MostraAjuda("Ajuda do Radar",
				"Radar - " + Nome + "\r\n\r\n" +
				"Cada empresa é uma pasta dentro da pasta de dados (" + RadarInstalacao.DiretorioDados + "). " +
				"Arquivo › Abrir Empresa escolhe a empresa; Arquivo › Fechar Empresa fecha a empresa aberta. " +
				"Os campos só ficam habilitados com uma empresa aberta.\r\n\r\n" +
				"A lista no alto mostra os registros da empresa; escolha um para alterá-lo. " +
				"Editar › Incluir começa um registro novo. Preencha os campos e tecle OK para gravar; " +
				"Editar › Limpar desfaz o que foi digitado. Exibir › Atualizar (F5) relê os dados, " +
				"e Exibir › Configurar Lista escolhe as colunas da lista. Arquivo › Imprimir imprime a lista.");
		}

		/// <summary>Conteúdo da ajuda do programa: os seus menus, com a descrição de cada comando.</summary>
		private void OnConteudoEIndice(object sender, EventArgs e)
		{
			// Builds one section per top-level menu, stripping "&" and skipping separators and
			// hidden items. For example "&Arquivo" gives "Arquivo", and a bound "&Abrir Empresa"
			// gives "    Abrir Empresa - Abre uma empresa".
			StringBuilder texto = new StringBuilder(WinApp.Current.Titulo + "\r\n");
			// Without a main menu the text has only the title.
			if (Formulario.Menu != null)
				foreach (MenuItem menu in Formulario.Menu.MenuItems)
				{
					texto.Append("\r\n" + menu.Text.Replace("&", "") + "\r\n");
					foreach (MenuItem item in menu.MenuItems)
						if (item.Text != "-" && item.Visible)
						{
							// Items bound with no command, or with an empty description, are
							// listed by name alone.
							Command command = ligacoes[item] as Command;
							texto.Append("    " + item.Text.Replace("&", ""));
							if (command != null && command.Description != null && command.Description.Length > 0)
								texto.Append(" - " + command.Description);
							texto.Append("\r\n");
						}
				}
			MostraAjuda("Conteúdo e Índice", texto.ToString());
		}

		private void MostraAjuda(string titulo, string texto)
		{
			using (Form ajuda = new Form())
			{
				TextBox caixa = new TextBox();
				caixa.Multiline = true;
				caixa.ReadOnly = true;
				caixa.ScrollBars = ScrollBars.Vertical;
				caixa.Dock = DockStyle.Fill;
				caixa.Text = texto;
				// Leaves the text unselected with the caret at the start when the dialog opens.
				caixa.Select(0, 0);
				Button fecharButton = new Button();
				fecharButton.Text = "Fechar";
				fecharButton.Dock = DockStyle.Bottom;
				// Together with CancelButton, Esc or Fechar closes the dialog.
				fecharButton.DialogResult = DialogResult.Cancel;
				ajuda.Controls.Add(caixa);
				ajuda.Controls.Add(fecharButton);
				ajuda.CancelButton = fecharButton;
				ajuda.Text = titulo + " - " + Nome;
				ajuda.ClientSize = new Size(480, 320);
				ajuda.StartPosition = FormStartPosition.CenterParent;
				ajuda.ShowInTaskbar = false;
				ajuda.ShowDialog(Formulario);
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing an equal delegate (same target and method) unsubscribes, so company
				// events no longer reach a disposed component.
				RadarInstance.AbriuEmpresa -= new EmpresaEventHandler(OnEmpresa);
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnEmpresa);
			}
			base.Dispose(disposing);
		}
	}
}
