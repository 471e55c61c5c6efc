// Stand-in para o Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), que não se pode obter:
// GridControl, a seleção, o estilo da célula e o alinhamento, só com o que os programas usam.
using System;
using System.Collections;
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

		/// <summary>
		/// Rola a grade até a célula (linha e coluna 0 = títulos; dados a partir de 1). A célula vira a atual
		/// (é o que rola a grade também no Mono); a seleção fica como estava.
		/// </summary>
		public void ScrollCellInView(int rowIndex, int colIndex)
		{
			if (rowIndex < 1 || rowIndex > Rows.Count || ColumnCount == 0)
				return;
			ArrayList selecionadas = new ArrayList(SelectedRows);
			CurrentCell = Rows[rowIndex - 1].Cells[Math.Max(1, Math.Min(colIndex, ColumnCount)) - 1];
			ClearSelection();
			foreach (DataGridViewRow linha in selecionadas)
				linha.Selected = true;
		}
	}
}
