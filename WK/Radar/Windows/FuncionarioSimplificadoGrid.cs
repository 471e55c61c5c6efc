/*
 * Grid of FuncionarioSimplificado rows that always shows code and name, followed by the optional
 * columns switched on by the Exibir* properties, in a fixed order. Code, name and the two dates
 * are bound by property name. Department, cargo, filial and escala have no mapping and get their
 * text in OnLoadCellStyle, which reads the department, cargo and filial by id for each cell. Every
 * Exibir* setter rebuilds the column list immediately.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Lista de empregados (FuncionarioSimplificado): código e nome, e as colunas pedidas com Exibir*
	/// (departamento, cargo, filial e escala do empregado, datas de admissão e de demissão).
	/// </summary>
	public class FuncionarioSimplificadoGrid : WKGrid
	{
		private WKGridColumn codigoColumn = Coluna("Código", "Codigo", 60);
		private WKGridColumn nomeColumn = Coluna("Nome", "Nome", 200);
		/// <summary>
		/// A null mapping name means the cell text is not bound; OnLoadCellStyle fills it in for
		/// this column and the next three.
		/// </summary>
		private WKGridColumn departamentoColumn = Coluna("Departamento", null, 150);
		private WKGridColumn cargoColumn = Coluna("Cargo", null, 120);
		private WKGridColumn filialColumn = Coluna("Filial", null, 120);
		private WKGridColumn escalaColumn = Coluna("Escala", null, 60);
		private WKGridColumn admissaoColumn = Coluna("Admissão", "DataAdmissao", 80);
		private WKGridColumn demissaoColumn = Coluna("Demissão", "DataDemissao", 80);
		/// <summary>
		/// All flags start false, so a new grid shows only code and name.
		/// </summary>
		private bool exibirDepartamento, exibirCargo, exibirFilial, exibirEscala, exibirDataAdmissao, exibirDataDemissao;

		public FuncionarioSimplificadoGrid()
		{
			codigoColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
			LoadCellStyle += new LoadCellStyleEventHandler(OnLoadCellStyle);
			// Building the columns here gives the grid its two fixed columns before any Exibir*
			// property is set.
			MontaColunas();
		}

		public bool ExibirDepartamentoFuncionario
		{
			get { return exibirDepartamento; }
			set { exibirDepartamento = value; MontaColunas(); }
		}

		public bool ExibirCargoFuncionario
		{
			get { return exibirCargo; }
			set { exibirCargo = value; MontaColunas(); }
		}

		public bool ExibirFilialFuncionario
		{
			get { return exibirFilial; }
			set { exibirFilial = value; MontaColunas(); }
		}

		public bool ExibirEscalaFuncionario
		{
			get { return exibirEscala; }
			set { exibirEscala = value; MontaColunas(); }
		}

		public bool ExibirDataAdmissaoFuncionario
		{
			get { return exibirDataAdmissao; }
			set { exibirDataAdmissao = value; MontaColunas(); }
		}

		public bool ExibirDataDemissaoFuncionario
		{
			get { return exibirDataDemissao; }
			set { exibirDataDemissao = value; MontaColunas(); }
		}

		private static WKGridColumn Coluna(string texto, string propriedade, int largura)
		{
			WKGridColumn coluna = new WKGridColumn();
			coluna.Text = texto;
			coluna.MappingName = propriedade;
			coluna.DefaultWidth = largura;
			return coluna;
		}

		private void MontaColunas()
		{
			// Clearing and re-adding keeps the order independent of the order the flags were set.
			// For example, setting ExibirDataDemissao and then ExibirDepartamento still puts
			// Departamento before Demissão. The same column instances are reused, so the identity
			// checks in OnLoadCellStyle still match.
			Columns.Clear();
			Columns.AddRange(new WKGridColumn[] { codigoColumn, nomeColumn });
			if (exibirDepartamento) Columns.Add(departamentoColumn);
			if (exibirCargo) Columns.Add(cargoColumn);
			if (exibirFilial) Columns.Add(filialColumn);
			if (exibirEscala) Columns.Add(escalaColumn);
			if (exibirDataAdmissao) Columns.Add(admissaoColumn);
			if (exibirDataDemissao) Columns.Add(demissaoColumn);
		}

		private void OnLoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			// The data rows must be FuncionarioSimplificado objects; any other type makes this
			// cast throw.
			FuncionarioSimplificado funcionario = (FuncionarioSimplificado)e.DataSource;
			if (e.Column == departamentoColumn)
			{
				// Each cell of a shown lookup column creates a business object and makes one read
				// by id. An id with no record shows blank.
				Departamento departamento = new DepartamentoBiz().Le(funcionario.IdDepartamento);
				e.Style.Text = departamento != null ? departamento.Descricao : "";
			}
			else if (e.Column == cargoColumn)
			{
				Cargo cargo = new CargoBiz().Le(funcionario.IdCargo);
				e.Style.Text = cargo != null ? cargo.Descricao : "";
			}
			else if (e.Column == filialColumn)
			{
				Filial filial = new FilialBiz().Le(funcionario.IdFilial);
				e.Style.Text = filial != null ? filial.RazaoSocial : "";
			}
			else if (e.Column == escalaColumn)
				e.Style.Text = funcionario.IdEscala != 0 ? funcionario.IdEscala.ToString() : "";
		}
	}
}
