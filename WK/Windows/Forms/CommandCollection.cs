/*
 * Ordered list of commands, which can also take a whole array in one call.
 */
using System.Collections.ObjectModel;

namespace WK.Windows.Forms
{
	public class CommandCollection : Collection<Command>
	{
		public void AddRange(Command[] commands)
		{
			foreach (Command command in commands)
				Add(command);
		}
	}
}
