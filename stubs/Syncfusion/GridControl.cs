// Stand-in para o Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), que não se pode obter:
// GridControl, a seleção, o estilo da célula e o alinhamento, só com o que os programas usam.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	public enum GridHorizontalAlignment
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// Estilo de uma célula: o texto mostrado.
	/// </summary>
	public class GridStyleInfo
	{
		private string text = "";

		public string Text
		{
			get { return text; }
			set { text = value == null ? "" : value; }
		}
	}

	/// <summary>
	/// Linhas selecionadas da grade.
	/// </summary>
	public class GridModelSelections
	{
		private DataGridView grid;

		public GridModelSelections(DataGridView grid)
		{
			this.grid = grid;
		}

		public void Clear()
		{
			grid.ClearSelection();
		}
	}

	/// <summary>
	/// Grade de linhas e colunas.
	/// </summary>
	public class GridControl : ScrollControl
	{
		private GridModelSelections selections;

		public GridControl()
		{
			selections = new GridModelSelections(this);
		}

		public GridModelSelections Selections
		{
			get { return selections; }
		}

		/// <summary>Rola a grade até a célula (linha 0 = títulos, linhas de dados a partir de 1).</summary>
		public void ScrollCellInView(int rowIndex, int colIndex)
		{
			if (rowIndex >= 1 && rowIndex <= Rows.Count)
				FirstDisplayedScrollingRowIndex = rowIndex - 1;
		}
	}
}
