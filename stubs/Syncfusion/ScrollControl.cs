// Stand-in para o Syncfusion Essential Grid (Syncfusion.Windows.Forms), que não se pode obter:
// a base dos controles de rolagem da grade é aqui um DataGridView de leitura.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Controle de rolagem sobre o qual a grade se apoia: lista somente de leitura, linha inteira selecionada.
	/// </summary>
	public class ScrollControl : DataGridView
	{
		public ScrollControl()
		{
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			MultiSelect = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = SystemColors.Window;
		}
	}
}
