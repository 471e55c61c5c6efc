// Stand-in para o Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), que não se pode obter:
// GridControl, a seleção, o estilo da célula e o alinhamento, só com o que os programas usam.
using System;
using System.Collections;
using System.ComponentModel;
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
		private int colunaOrdenada = -1;
		private ListSortDirection direcaoOrdenada;

		public GridControl()
		{
			selections = new GridModelSelections(this);
		}

		public GridModelSelections Selections
		{
			get { return selections; }
		}

		/// <summary>
		/// Ordena as linhas pela coluna (1 é a primeira coluna de dados; a 0 é a dos cabeçalhos das linhas):
		/// pelo valor da célula (Tag) quando há, senão pelo texto. A ordem vale também para as linhas relidas.
		/// </summary>
		public void SortColumn(int colIndex, ListSortDirection direction)
		{
			colunaOrdenada = colIndex - 1;
			direcaoOrdenada = direction;
			ReaplicaOrdenacao();
		}

		/// <summary>Reordena as linhas (relidas) pela coluna de SortColumn.</summary>
		public void ReaplicaOrdenacao()
		{
			if (colunaOrdenada >= 0 && colunaOrdenada < Columns.Count)
				Sort(new Comparador(colunaOrdenada, direcaoOrdenada));
		}

		private class Comparador : IComparer
		{
			private int coluna;
			private int sinal;

			public Comparador(int coluna, ListSortDirection direcao)
			{
				this.coluna = coluna;
				sinal = direcao == ListSortDirection.Descending ? -1 : 1;
			}

			public int Compare(object x, object y)
			{
				DataGridViewCell c1 = ((DataGridViewRow)x).Cells[coluna], c2 = ((DataGridViewRow)y).Cells[coluna];
				IComparable v1 = c1.Tag as IComparable;
				if (v1 != null && c2.Tag != null && v1.GetType() == c2.Tag.GetType())
					return sinal * v1.CompareTo(c2.Tag);
				return sinal * string.Compare(Convert.ToString(c1.Value), Convert.ToString(c2.Value), StringComparison.CurrentCulture);
			}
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
