/*
 * Shows a list of objects as a grid whose columns each read one property of the row's object
 * through ReflexaoCampo.GetValor, and keeps that grid in step with a record editor.
 * ConstroiColunas turns the WKGridColumn descriptions into grid columns and links each back
 * through Coluna, which the menu, text export and alignment code rely on. Reload formats each
 * value through TextoCelula and the LoadCellStyle event, then tags rows with their object and
 * cells with the raw value. Selecting rows hands their objects to the editor, and the editor's
 * save, delete and list-change events trigger a new Reload.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Importacao;

namespace WK.Windows.Forms
{
	public delegate void LoadCellStyleEventHandler(object sender, LoadCellStyleEventArgs e);

	/// <summary>
	/// Célula a mostrar: o objeto da linha, a coluna e o estilo, cujo Text já traz o valor da coluna.
	/// </summary>
	public class LoadCellStyleEventArgs : EventArgs
	{
		private object dataSource;
		private WKGridColumn column;
		private GridStyleInfo style;

		public LoadCellStyleEventArgs(object dataSource, WKGridColumn column, GridStyleInfo style)
		{
			this.dataSource = dataSource;
			this.column = column;
			this.style = style;
		}

		public object DataSource
		{
			get { return dataSource; }
		}

		public WKGridColumn Column
		{
			get { return column; }
		}

		public GridStyleInfo Style
		{
			get { return style; }
		}
	}

	/// <summary>
	/// Coluna da grade: título, largura, alinhamento e a propriedade (caminho com pontos) que mostra.
	/// </summary>
	public class WKGridColumn : Component
	{
		/// <summary>
		/// Null or empty leaves the column without a value: Reload skips the lookup and TextoCelula
		/// receives null.
		/// </summary>
		private string mappingName;
		private string text = "";
		private int defaultWidth = 100;
		private int minimumWidth;
		private int maximumWidth;
		private GridHorizontalAlignment horizontalAlignment = GridHorizontalAlignment.Left;
		/// <summary>
		/// Grid column built for this one by ConstroiColunas; it is null until then and is replaced
		/// each time the columns are rebuilt.
		/// </summary>
		internal DataGridViewColumn Coluna;

		public string MappingName
		{
			get { return mappingName; }
			set { mappingName = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public int DefaultWidth
		{
			get { return defaultWidth; }
			set { defaultWidth = value; }
		}

		/// <summary>Largura mínima; igual à máxima, a coluna tem largura fixa.</summary>
		public int MinimumWidth
		{
			get { return minimumWidth; }
			set { minimumWidth = value; }
		}

		public int MaximumWidth
		{
			get { return maximumWidth; }
			set { maximumWidth = value; }
		}

		public GridHorizontalAlignment HorizontalAlignment
		{
			get { return horizontalAlignment; }
			set
			{
				horizontalAlignment = value;
				// Before ConstroiColunas has run there is no grid column, so the new value only
				// takes effect when the columns are built.
				if (Coluna != null)
					Coluna.DefaultCellStyle.Alignment = Alinhamento;
			}
		}

		internal DataGridViewContentAlignment Alinhamento
		{
			get
			{
				if (horizontalAlignment == GridHorizontalAlignment.Right)
					return DataGridViewContentAlignment.MiddleRight;
				if (horizontalAlignment == GridHorizontalAlignment.Center)
					return DataGridViewContentAlignment.MiddleCenter;
				return DataGridViewContentAlignment.MiddleLeft;
			}
		}
	}

	public class WKGridColumnCollection : Collection<WKGridColumn>
	{
		public void AddRange(WKGridColumn[] colunas)
		{
			foreach (WKGridColumn coluna in colunas)
				Add(coluna);
		}
	}

	/// <summary>
	/// Grade da lista de um cadastro. Mostra DataSource, ou a lista do editor; escolher uma linha
	/// põe o seu objeto em alteração no editor; relê a lista quando o editor grava, exclui (tirando
	/// os excluídos do DataSource) ou a recarrega.
	/// </summary>
	public class WKGrid : UserControl, ISupportInitialize
	{
		private GridControl grid = new GridControl();
		private WKGridColumnCollection columns = new WKGridColumnCollection();
		private RegistroEditor editor;
		private object dataSource;
		private bool carregando;

		public event LoadCellStyleEventHandler LoadCellStyle;

		public WKGrid()
		{
			grid.Dock = DockStyle.Fill;
			grid.SelectionChanged += new EventHandler(OnSelectionChanged);
			grid.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
			Controls.Add(grid);
		}

		public WKGridColumnCollection Columns
		{
			get { return columns; }
		}

		public GridControl GridControl
		{
			get { return grid; }
		}

		public GridModelSelections Selections
		{
			get { return grid.Selections; }
		}

		public RegistroEditor Editor
		{
			get { return editor; }
			set
			{
				// Subscribing before Reload makes the grid follow the editor's later saves,
				// deletions and list changes; Reload then shows the editor's list unless
				// DataSource is set.
				editor = value;
				editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosAlterados);
				editor.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
				editor.DataSourceAlterado += new EventHandler(OnDataSourceAlterado);
				Reload();
			}
		}

		/// <summary>Lista a mostrar no lugar da lista do editor.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Reload();
			}
		}

		public void BeginInit()
		{
		}

		/// <summary>
		/// Designer code adds the columns between BeginInit and EndInit, so the grid columns are
		/// built once the whole list is known.
		/// </summary>
		public void EndInit()
		{
			ConstroiColunas();
		}

		/// <summary>Relê as linhas da lista.</summary>
		public void Reload()
		{
			// Set before the rows are cleared and reset in finally, so OnSelectionChanged ignores
			// the selection churn, and an exception while reading a value cannot leave forwarding
			// off.
			carregando = true;
			try
			{
				ConstroiColunas();
				grid.Rows.Clear();
				// DataSource wins over the editor's list; a value that is not IEnumerable, or
				// having neither list, leaves the grid empty.
				IEnumerable itens = (dataSource != null ? dataSource : (editor != null ? editor.DataSource : null)) as IEnumerable;
				if (itens != null)
					foreach (object item in itens)
					{
						object[] valores = new object[columns.Count];
						string[] textos = new string[columns.Count];
						for (int i = 0; i < columns.Count; i++)
						{
							if (columns[i].MappingName != null && columns[i].MappingName.Length > 0)
								valores[i] = ReflexaoCampo.GetValor(item, columns[i].MappingName);
							// Text is built for every column, even one without a property, so a
							// LoadCellStyle handler still gets to set its text.
							textos[i] = TextoCelula(item, columns[i], valores[i]);
						}
						// Add returns the new row's index; the row's Tag keeps the object itself,
						// which OnSelectionChanged later sends to the editor.
						DataGridViewRow linha = grid.Rows[grid.Rows.Add(textos)];
						linha.Tag = item;
						// o valor da propriedade, para ordenar
						for (int i = 0; i < columns.Count; i++)
							linha.Cells[i].Tag = valores[i];
					}
				grid.ReaplicaOrdenacao();
				grid.ClearSelection();
			}
			finally
			{
				carregando = false;
			}
		}

		/// <summary>Linhas selecionadas, em ordem, contadas a partir de 1 (a linha 0 é a dos títulos).</summary>
		public int[] GetSelectedRows()
		{
			// Example: with the rows at indexes 2 and 0 selected, the result is [1, 3], sorted
			// whatever order SelectedRows gives.
			ArrayList linhas = new ArrayList();
			foreach (DataGridViewRow linha in grid.SelectedRows)
				linhas.Add(linha.Index + 1);
			linhas.Sort();
			return (int[])linhas.ToArray(typeof(int));
		}

		/// <summary>
		/// Acrescenta ao menu um item por coluna (marcado se visível) que mostra ou esconde a coluna.
		/// </summary>
		public void AdicionaMenuConfiguracao(MenuItem menu)
		{
			// Columns are built first, since each item reads Coluna.Visible and keeps the column
			// in its Tag for OnMenuColuna.
			ConstroiColunas();
			foreach (WKGridColumn coluna in columns)
			{
				MenuItem item = new MenuItem(coluna.Text, new EventHandler(OnMenuColuna));
				item.Checked = coluna.Coluna.Visible;
				item.Tag = coluna;
				menu.MenuItems.Add(item);
			}
		}

		/// <summary>
		/// A lista como se vê, em texto: títulos e linhas das colunas visíveis, alinhadas.
		/// </summary>
		public string[] GetTextoLista()
		{
			ArrayList visiveis = new ArrayList();
			foreach (WKGridColumn coluna in columns)
				if (coluna.Coluna.Visible)
					visiveis.Add(coluna);
			int[] larguras = new int[visiveis.Count];
			for (int i = 0; i < visiveis.Count; i++)
			{
				// The width starts at the title length and grows to the longest cell text: title
				// Valor (5) with cells 12.50 and 1234.00 gives 7.
				larguras[i] = ((WKGridColumn)visiveis[i]).Text.Length;
				foreach (DataGridViewRow linha in grid.Rows)
					larguras[i] = Math.Max(larguras[i], Convert.ToString(linha.Cells[((WKGridColumn)visiveis[i]).Coluna.Index].Value).Length);
			}
			ArrayList linhas = new ArrayList();
			string titulos = Linha(visiveis, larguras, null);
			linhas.Add(titulos);
			linhas.Add(new string('-', titulos.Length));
			foreach (DataGridViewRow linha in grid.Rows)
				linhas.Add(Linha(visiveis, larguras, linha));
			return (string[])linhas.ToArray(typeof(string));
		}

		private static string Linha(ArrayList colunas, int[] larguras, DataGridViewRow linha)
		{
			StringBuilder texto = new StringBuilder();
			for (int i = 0; i < colunas.Count; i++)
			{
				WKGridColumn coluna = (WKGridColumn)colunas[i];
				// Cells are read by the grid column's Index, because the list of visible columns
				// skips hidden ones and its positions differ from the row's.
				string celula = linha == null ? coluna.Text : Convert.ToString(linha.Cells[coluna.Coluna.Index].Value);
				if (i > 0)
					texto.Append("  ");
				// Only data cells of right-aligned columns pad on the left; the titles always pad
				// on the right.
				texto.Append(linha != null && coluna.HorizontalAlignment == GridHorizontalAlignment.Right ? celula.PadLeft(larguras[i]) : celula.PadRight(larguras[i]));
			}
			return texto.ToString().TrimEnd();
		}

		private void ConstroiColunas()
		{
			// Rebuilds only when the number of descriptions differs from the grid's, so the
			// repeated calls from Reload keep widths and visibility changed by the user.
			if (grid.Columns.Count == columns.Count)
				return;
			grid.Columns.Clear();
			foreach (WKGridColumn coluna in columns)
			{
				DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
				c.HeaderText = coluna.Text;
				c.Width = coluna.DefaultWidth;
				c.DefaultCellStyle.Alignment = coluna.Alinhamento;
				if (coluna.MinimumWidth > 0)
					c.MinimumWidth = coluna.MinimumWidth;
				// Example: MinimumWidth 80 with MaximumWidth 80 fixes the width; with MaximumWidth
				// 0 the column stays resizable but not below 80.
				if (coluna.MinimumWidth > 0 && coluna.MinimumWidth == coluna.MaximumWidth)
					c.Resizable = DataGridViewTriState.False;
				grid.Columns.Add(c);
				coluna.Coluna = c;
			}
		}

		/// <summary>Texto da célula: o valor da coluna (null sem propriedade) formatado, e o que LoadCellStyle fizer dele.</summary>
		private string TextoCelula(object item, WKGridColumn coluna, object valor)
		{
			GridStyleInfo estilo = new GridStyleInfo();
			// Enums show their description; dates and decimals go through the project's
			// formatters; anything else uses ToString.
			if (valor is Enum)
				estilo.Text = EnumHelper.GetDescricao(valor);
			else if (valor is DateTime)
				estilo.Text = StringHelper.FormatDateTimeToString((DateTime)valor);
			else if (valor is decimal)
				estilo.Text = Conversao.ParaString((decimal)valor, 2);
			else if (valor != null)
				estilo.Text = valor.ToString();
			// The handler receives the style already holding the formatted text and may replace
			// it; whatever Text holds afterwards becomes the cell.
			if (LoadCellStyle != null)
				LoadCellStyle(this, new LoadCellStyleEventArgs(item, coluna, estilo));
			return estilo.Text;
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// Nothing is sent while Reload runs, without an editor, or when the selection becomes
			// empty.
			if (carregando || editor == null || grid.SelectedRows.Count == 0)
				return;
			ArrayList itens = new ArrayList();
			foreach (DataGridViewRow linha in grid.SelectedRows)
				itens.Add(linha.Tag);
			editor.EditaRegistros(itens.ToArray(), true);
		}

		private void OnRegistrosAlterados(object sender, RegistroEventArgs e)
		{
			Reload();
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			// Without this, the next Reload would show the deleted objects again from the grid's
			// own list. They are matched with Contains, that is by Equals, and DataSource becomes
			// a new ArrayList of the rest.
			if (dataSource is IEnumerable)
			{
				ArrayList excluidos = new ArrayList(e.Registros.GetIniciais());
				ArrayList restantes = new ArrayList();
				foreach (object item in (IEnumerable)dataSource)
					if (!excluidos.Contains(item))
						restantes.Add(item);
				dataSource = restantes;
			}
			Reload();
		}

		private void OnDataSourceAlterado(object sender, EventArgs e)
		{
			// Drops the grid's own list so that the editor's new list is shown.
			dataSource = null;
			Reload();
		}

		private void OnMenuColuna(object sender, EventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			DataGridViewColumn coluna = ((WKGridColumn)item.Tag).Coluna;
			coluna.Visible = !coluna.Visible;
			item.Checked = coluna.Visible;
		}
	}
}
