using System.Collections.ObjectModel;

namespace WK.Windows.Forms
{
	/// <summary>Comandos de uma lista de comandos.</summary>
	public class CommandCollection : Collection<Command>
	{
		public void AddRange(Command[] commands)
		{
			foreach (Command command in commands)
				Add(command);
		}
	}
}
