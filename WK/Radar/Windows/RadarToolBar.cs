/*
 * Builds a fixed sequence of buttons and separators, with every button created disabled. Assigning
 * RadarCommandList binds seven of them to commands through SetCommand. A click executes the
 * Command held in the clicked button's Tag. Filtro and Localizar get no command here and are
 * exposed, with a few others, so forms can use or hide them.
 */
using System.Windows.Forms;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Barra de ferramentas padrão do Radar: um botão por comando padrão da RadarCommandList.
	/// Os botões sem comando (Filtro, Localizar) ficam desabilitados.
	/// </summary>
	public class RadarToolBar : ToolBar
	{
		private RadarCommandList radarCommandList;
		/// <summary>
		/// Built by the static helpers in field initializers. Their order on screen is the order of
		/// the AddRange call in the constructor.
		/// </summary>
		private ToolBarButton abreEmpresaToolBarButton = Botao("Abrir Empresa");
		private ToolBarButton empresaSeparatorToolBarButton = Separador();
		private ToolBarButton incluirToolBarButton = Botao("Incluir");
		private ToolBarButton excluirToolBarButton = Botao("Excluir");
		private ToolBarButton limparToolBarButton = Botao("Limpar");
		private ToolBarButton filtroToolBarButton = Botao("Filtro");
		private ToolBarButton localizarToolBarButton = Botao("Localizar");
		private ToolBarButton acoesSeparatorToolBarButton = Separador();
		private ToolBarButton imprimirToolBarButton = Botao("Imprimir");
		private ToolBarButton atualizarToolBarButton = Botao("Atualizar");
		private ToolBarButton ajudaSeparatorToolBarButton = Separador();
		private ToolBarButton sobreToolBarButton = Botao("Sobre");

		public RadarToolBar()
		{
			Buttons.AddRange(new ToolBarButton[] {
				abreEmpresaToolBarButton, empresaSeparatorToolBarButton, incluirToolBarButton, excluirToolBarButton,
				limparToolBarButton, filtroToolBarButton, localizarToolBarButton, acoesSeparatorToolBarButton,
				imprimirToolBarButton, atualizarToolBarButton, ajudaSeparatorToolBarButton, sobreToolBarButton });
		}

		/// <summary>Lista de comandos dos botões.</summary>
		public RadarCommandList RadarCommandList
		{
			get { return radarCommandList; }
			set
			{
				// The value must not be null, because it is used right away. Assigning again binds
				// the same buttons to the new list.
				radarCommandList = value;
				ButtonSize = System.Drawing.Size.Empty;
				radarCommandList.SetCommand(abreEmpresaToolBarButton, radarCommandList.AbreEmpresaCommand);
				radarCommandList.SetCommand(incluirToolBarButton, radarCommandList.IncluirCommand);
				radarCommandList.SetCommand(excluirToolBarButton, radarCommandList.ExcluirCommand);
				radarCommandList.SetCommand(limparToolBarButton, radarCommandList.LimparCommand);
				radarCommandList.SetCommand(imprimirToolBarButton, radarCommandList.ImprimirCommand);
				radarCommandList.SetCommand(atualizarToolBarButton, radarCommandList.AtualizarCommand);
				radarCommandList.SetCommand(sobreToolBarButton, radarCommandList.SobreCommand);
			}
		}

		public ToolBarButton ImprimirToolBarButton { get { return imprimirToolBarButton; } }
		public ToolBarButton ExcluirToolBarButton { get { return excluirToolBarButton; } }
		public ToolBarButton FiltroToolBarButton { get { return filtroToolBarButton; } }
		public ToolBarButton LocalizarToolBarButton { get { return localizarToolBarButton; } }
		public ToolBarButton SobreToolBarButton { get { return sobreToolBarButton; } }
		public ToolBarButton AcoesSeparatorToolBarButton { get { return acoesSeparatorToolBarButton; } }

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			// Buttons whose Tag holds no Command, such as separators, are skipped. The base call
			// still raises ButtonClick, after the command has run.
			Command command = e.Button.Tag as Command;
			if (command != null)
				command.Execute();
			base.OnButtonClick(e);
		}

		/// <summary>
		/// The text is also used as the tooltip. The button starts disabled and is left so unless
		/// something else enables it.
		/// </summary>
		private static ToolBarButton Botao(string texto)
		{
			ToolBarButton botao = new ToolBarButton(texto);
			botao.ToolTipText = texto;
			botao.Enabled = false;
			return botao;
		}

		private static ToolBarButton Separador()
		{
			ToolBarButton separador = new ToolBarButton();
			separador.Style = ToolBarButtonStyle.Separator;
			return separador;
		}
	}
}
