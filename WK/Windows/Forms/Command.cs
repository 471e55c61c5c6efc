using System;
using System.ComponentModel;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Comando do programa: itens de menu, botões e controles ligados a ele (RadarCommandList.SetCommand)
	/// executam-no e acompanham o seu estado (habilitado, marcado).
	/// </summary>
	public class Command : Component
	{
		private bool updateOnly = true;
		private string description;
		private string toolTipText;
		private bool enabled = true;
		private bool @checked;

		/// <summary>Executar o comando (só quando habilitado).</summary>
		public event EventHandler CommandExecute;
		/// <summary>Enabled ou Checked mudou.</summary>
		public event EventHandler EstadoAlterado;
		/// <summary>Um controle ligado ao comando mudou (texto, item escolhido).</summary>
		public event CommandUpdateEventHandler CommandUpdate;

		public Command()
		{
		}

		public Command(IContainer container)
		{
			container.Add(this);
		}

		public bool UpdateOnly
		{
			get { return updateOnly; }
			set { updateOnly = value; }
		}

		/// <summary>Texto da barra de status.</summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				OnEstadoAlterado();
			}
		}

		public bool Checked
		{
			get { return @checked; }
			set
			{
				@checked = value;
				OnEstadoAlterado();
			}
		}

		public void Execute()
		{
			if (enabled && CommandExecute != null)
				CommandExecute(this, EventArgs.Empty);
		}

		internal void OnCommandUpdate(string texto)
		{
			if (CommandUpdate != null)
				CommandUpdate(this, new CommandUpdateEventArgs(texto));
		}

		private void OnEstadoAlterado()
		{
			if (EstadoAlterado != null)
				EstadoAlterado(this, EventArgs.Empty);
		}
	}
}
