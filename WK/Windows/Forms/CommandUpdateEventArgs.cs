using System;

namespace WK.Windows.Forms
{
	public delegate void CommandUpdateEventHandler(object sender, CommandUpdateEventArgs e);

	/// <summary>
	/// Um controle ligado ao comando mudou: Text é o texto atual dele (numa caixa de escolha, o item escolhido).
	/// </summary>
	public class CommandUpdateEventArgs : EventArgs
	{
		private string text;

		public CommandUpdateEventArgs(string text)
		{
			this.text = text;
		}

		public string Text
		{
			get { return text; }
		}
	}
}
