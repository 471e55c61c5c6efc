/*
 * Drives the CTPS updates main window end to end through its controls. The constructor saves three
 * departments, three employees, a job title, a history entry, a situation and a leave record for
 * company EMP. It also writes the annotations and unions as XML files in that company's folder,
 * then shows the form. Tests open the company, pick a tree node to fill the employee grid, and
 * pick or type an employee to load the editor's five grids. Grid contents are read back as
 * pipe-joined text. Helpers reach the form's controls by their member names and raise protected
 * events by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DFCTPS;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFCTPS
{
	/// <summary>Os trabalhos das Atualizações CTPS pelo MainForm e o AnotacaoCTPSRegistroEditor, como o programa os junta.</summary>
	public class CTPSTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own environment. The
		/// constructor writes into its Dados folder for EMP. OUTRA has no data and serves as the
		/// second company.
		/// </summary>
		private Ambiente ambiente = new Ambiente("Atualizações CTPS", "Atualizações CTPS", "EMP", "OUTRA");
		private MainForm form;

		// Departamentos 01 Administração, 01.01 Financeiro, 02 Produção; empregados 10 Ana (01), 11 Bruno (01.01,
		// demitido, Id 2: as anotações), 12 Carla (02). Anotações e sindicatos como arquivos, como diz o README.
		public CTPSTests()
		{
			// Records are saved through the Biz classes of EMP. Grava takes the object by ref, and
			// d.Id is read right after, so each department must be saved before its employee.
			Empresa emp = new Empresa("EMP");
			string[] classificacoes = { "01", "01.01", "02" }, departamentos = { "Administração", "Financeiro", "Produção" };
			string[] nomes = { "Ana", "Bruno", "Carla" };
			for (int i = 0; i < 3; i++)
			{
				Departamento d = new Departamento();
				d.Classificacao = classificacoes[i];
				// Departments get the used codes 1, 2 and 3, in the same order as the
				// classifications.
				d.CodigoUtilizado = (i + 1).ToString();
				d.Descricao = departamentos[i];
				new DepartamentoBiz(emp).Grava(ref d);
				Funcionario f = new Funcionario();
				// Codes 10, 11 and 12. The tests expect ids 1 to 3 in this order (typing 12 is
				// checked as id 3), so the leave and the annotations use IdFuncionario 2 for code
				// 11.
				f.Codigo = (uint)(10 + i);
				f.Nome = nomes[i];
				f.IdDepartamento = d.Id;
				// Only the second employee is demitido. The department grid still lists it, with
				// the demission date in the last column.
				if (i == 1)
					f.DataDemissao = new DateTime(2023, 6, 30);
				new FuncionarioBiz(emp).Grava(ref f);
			}
			Cargo c = new Cargo();
			c.Codigo = "ANL";
			c.Descricao = "Analista financeiro";
			new CargoBiz(emp).Grava(ref c);
			Historico h = new Historico();
			h.Codigo = "10";
			// The * is replaced by the annotation's complements. History 10 with complements
			// dissídio and 2022 shows as 10 - Reajuste por dissídio 2022.
			h.Descricao = "Reajuste por *";
			new HistoricoBiz(emp).Grava(ref h);
			Situacao s = new Situacao();
			s.Codigo = 1;
			s.Descricao = "Auxílio doença";
			new SituacaoBiz(emp).Grava(ref s);
			Afastamento a = new Afastamento();
			// The leave belongs to employee id 2 with situation 1, so its grid row ends with that
			// situation's description.
			a.IdFuncionario = 2;
			a.IdSituacao = 1;
			a.Inicio = new DateTime(2022, 5, 2);
			a.Termino = new DateTime(2022, 5, 20);
			a.Retorno = new DateTime(2022, 5, 21);
			new AfastamentoBiz(emp).Grava(ref a);
			// One list whose subtypes are chosen by xsi:type, all for employee 2. One contribution
			// points to union 9, which the unions file lacks, so its union cell stays empty. The
			// second salary adjustment has no value and no history, so only its complement is
			// shown.
			Arquivo("AnotacaoCTPS.xml", "<ArrayOfAnotacaoCTPS xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSContribuicaoSindical\"><IdFuncionario>2</IdFuncionario><DataContribuicao>2023-03-01</DataContribuicao><ValorContribuicao>85.40</ValorContribuicao><IdSindicato>1</IdSindicato></AnotacaoCTPS>" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSContribuicaoSindical\"><IdFuncionario>2</IdFuncionario><DataContribuicao>2022-03-01</DataContribuicao><ValorContribuicao>40</ValorContribuicao><IdSindicato>9</IdSindicato></AnotacaoCTPS>" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSFerias\"><IdFuncionario>2</IdFuncionario><InicioPeriodoAquisitivo>2021-02-01</InicioPeriodoAquisitivo><FinalPeriodoAquisitivo>2022-01-31</FinalPeriodoAquisitivo>" +
				"<InicioPeriodo>2022-02-01</InicioPeriodo><FinalPeriodo>2023-01-31</FinalPeriodo><InicioFerias>2022-07-01</InicioFerias><FinalFerias>2022-07-20</FinalFerias><DiasGozo>20</DiasGozo><DiasAbono>0</DiasAbono></AnotacaoCTPS>" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSReajusteSalarial\"><IdFuncionario>2</IdFuncionario><DataReajuste>2022-03-01</DataReajuste><ValorSalario>3250.5</ValorSalario><TipoSalario>Mensal</TipoSalario>" +
				"<IdHistorico>1</IdHistorico><ComplementoHistorico><Complementos><string>dissídio</string><string>2022</string></Complementos></ComplementoHistorico></AnotacaoCTPS>" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSReajusteSalarial\"><IdFuncionario>2</IdFuncionario><DataReajuste>2021-01-04</DataReajuste><TipoSalario>ValoresFinais</TipoSalario>" +
				"<ComplementoHistorico><Complementos><string>admissão</string></Complementos></ComplementoHistorico></AnotacaoCTPS>" +
				"<AnotacaoCTPS xsi:type=\"AnotacaoCTPSCargo\"><IdFuncionario>2</IdFuncionario><DataAlteracao>2021-08-01</DataAlteracao><IdCargo>1</IdCargo></AnotacaoCTPS></ArrayOfAnotacaoCTPS>");
			// Writes a single union with id 1; the refresh test calls it again to rename that
			// union.
			Sindicatos("Sindicato dos Comerciários");
			// The form is built only after all data exists on disk.
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			// The form goes first, then the environment holding the company data it was reading.
			form.Dispose();
			ambiente.Dispose();
		}

		private void Arquivo(string nome, string texto)
		{
			// WriteAllText replaces any existing file, so a second call with the same name
			// overwrites the first.
			File.WriteAllText(Path.Combine(Path.Combine(ambiente.Dados, "EMP"), nome), texto);
		}

		private void Sindicatos(string nome)
		{
			Arquivo("Sindicato.xml", "<ArrayOfSindicato><Sindicato><Id>1</Id><Nome>" + nome + "</Nome></Sindicato></ArrayOfSindicato>");
		}

		/// <summary>
		/// Looks up a control of the form by its member name through Ambiente.Campo.
		/// </summary>
		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		/// <summary>
		/// The form is used as a RadarDataForm, and its Editor is cast to the CTPS editor to read
		/// the selection and inclusion state.
		/// </summary>
		private AnotacaoCTPSRegistroEditor Editor { get { return (AnotacaoCTPSRegistroEditor)((RadarDataForm)form).Editor; } }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		private DepartamentoTreeView Arvore { get { return C<DepartamentoTreeView>("treeView"); } }
		/// <summary>
		/// DoEvents processes pending window messages, so the click's effects are in place before
		/// the asserts.
		/// </summary>
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }

		/// <summary>Linhas da grade, as células separadas por "|".</summary>
		private string[] Linhas(string grade)
		{
			// Each row is built by appending every cell value. A null cell adds nothing, so the
			// demitido row shows four empty cells between the department name and the demission
			// date.
			DataGridView g = C<WKGrid>(grade).GridControl;
			string[] linhas = new string[g.Rows.Count];
			for (int i = 0; i < linhas.Length; i++)
				for (int c = 0; c < g.Columns.Count; c++)
					linhas[i] += (c > 0 ? "|" : "") + g.Rows[i].Cells[c].Value;
			return linhas;
		}

		private string[] Empregados()
		{
			// Keeps the second cell of each row, the name column, so employee lists compare by
			// name.
			return Array.ConvertAll(Linhas("wkGrid"), delegate(string l) { return l.Split('|')[1]; });
		}

		private void Escolhe(string nome)
		{
			// The selection is cleared first so that only the matching row ends up selected.
			// Selecting a row is what loads that employee into the editor.
			Grid.Selections.Clear();
			foreach (DataGridViewRow linha in Grid.GridControl.Rows)
				if ((string)linha.Cells[1].Value == nome)
					linha.Selected = true;
		}

		private void Digita(string codigo)
		{
			Control caixa = C<Control>("funcionarioTextBox");
			caixa.Text = codigo;
			// Setting Text does not raise Validated, so the protected OnValidated is invoked by
			// reflection to run the form's handling of the typed code.
			typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(caixa, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void AbrirEmpresaMostraOsDepartamentosEAListaVazia()
		{
			Assert.Equal("Empregado:", C<Label>("empregadoLabel").Text);
			Assert.Equal("&Sobre Atualizações CTPS", C<MenuItem>("ajudaSobreMenuItem").Text);
			// Before any company is opened, the delete, print and filter menus are hidden.
			Assert.False(C<MenuItem>("editarExcluirMenuItem").Visible || C<MenuItem>("arquivoImprimirMenuItem").Visible || C<MenuItem>("exibirFiltroMenuItem").Visible);
			// The delegate fills the open-company dialog with EMP and accepts it, so the menu
			// click opens the company without user input.
			using (new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; }))
				Menu("arquivoAbrirEmpresaMenuItem");
			Assert.Equal("Atualizações CTPS - EMP", form.Text);
			TreeNode raiz = (TreeNode)Assert.Single(Arvore.Nodes);
			Assert.Equal("Departamentos", raiz.Text);
			// Only departments 01 and 02 are children of the root; 01.01 sits under 01. Node text
			// is the classification, two spaces, then the description.
			Assert.Equal(new string[] { "01  Administração", "02  Produção" }, Array.ConvertAll(new TreeNode[] { raiz.Nodes[0], raiz.Nodes[1] }, n => n.Text));
			Assert.Empty(Empregados());

			// Outra empresa: lista e árvore dela (vazias).
			Arvore.SelectedNode = raiz;
			// Selecting the root lists all three employees, so the switch to OUTRA below is seen
			// emptying a filled list.
			Assert.Equal(3, Empregados().Length);
			// Opening a company through RadarInstance also refreshes this already open window's
			// tree and list.
			RadarInstance.AbreEmpresa("OUTRA");
			Assert.Empty(Empregados());
			Assert.Empty(Arvore.Nodes[0].Nodes);
		}

		[Fact]
		public void DepartamentoListaOsSeusEmpregadosEOsDosSubordinadosComDemitidos()
		{
			RadarInstance.AbreEmpresa("EMP");
			TreeNode raiz = Arvore.Nodes[0];
			Arvore.SelectedNode = raiz.Nodes[0];
			// Department 01 lists its own employee plus the one in 01.01, demitido included.
			Assert.Equal(new string[] { "Ana", "Bruno" }, Empregados());
			Assert.Equal("11|Bruno|Financeiro|||||30/06/2023", Linhas("wkGrid")[1]);
			Arvore.SelectedNode = raiz.Nodes[0].Nodes[0];
			Assert.Equal(new string[] { "Bruno" }, Empregados());
			Arvore.SelectedNode = raiz.Nodes[1];
			Assert.Equal(new string[] { "Carla" }, Empregados());
			Arvore.SelectedNode = raiz;
			Assert.Equal(new string[] { "Ana", "Bruno", "Carla" }, Empregados());
		}

		[Fact]
		public void JanelaAbertaComAEmpresaJaAbertaMostraOsDepartamentos()
		{
			RadarInstance.AbreEmpresa("EMP");
			// A window created after the company is already open fills its tree at once, without
			// opening the company again.
			using (MainForm outra = new MainForm())
			{
				TreeNode raiz = (TreeNode)Assert.Single(Ambiente.Campo<DepartamentoTreeView>(outra, "treeView").Nodes);
				Assert.Equal(new string[] { "01  Administração", "02  Produção" }, Array.ConvertAll(new TreeNode[] { raiz.Nodes[0], raiz.Nodes[1] }, n => n.Text));
			}
		}

		[Fact]
		public void EscolherNaListaPreencheAsCincoAbas()
		{
			RadarInstance.AbreEmpresa("EMP");
			Arvore.SelectedNode = Arvore.Nodes[0];
			Escolhe("Bruno");
			// Picking from the list puts the editor into alteration for that employee.
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.Equal("11", C<Control>("funcionarioTextBox").Text);
			Assert.Equal("Bruno", C<Label>("descFuncionarioLabel").Text);
			// Contributions are sorted by date, so the file's second entry comes first. Union 9 is
			// unknown, so its last cell is empty, and values get two decimals (40 shows as 40,00).
			Assert.Equal(new string[] { "03/2022|40,00|", "03/2023|85,40|Sindicato dos Comerciários" }, Linhas("contSindicWKGrid"));
			// The last column is an empty period, shown as its separator alone.
			Assert.Equal(new string[] { "01/02/2021 à 31/01/2022|01/02/2022 à 31/01/2023|20|01/07/2022 à 20/07/2022|0| à " }, Linhas("feriasWKGrid"));
			// The adjustment without value or history shows an empty value and the bare
			// complement. The other shows the history code, a dash, and the description with the
			// complements in place of *.
			Assert.Equal(new string[] { "04/01/2021||Valores finais|admissão", "01/03/2022|3.250,50|Mensal|10 - Reajuste por dissídio 2022" }, Linhas("altSalWKGrid"));
			Assert.Equal(new string[] { "02/05/2022|20/05/2022|21/05/2022|Auxílio doença" }, Linhas("afastamentosWKGrid"));
			Assert.Equal(new string[] { "01/08/2021|ANL|Analista financeiro" }, Linhas("cargosGrid"));

			// Outro empregado: as abas dele (nenhuma anotação).
			Escolhe("Ana");
			// The grids are reloaded for the newly picked employee, not kept from the previous
			// one.
			Assert.Equal("10", C<Control>("funcionarioTextBox").Text);
			Assert.Empty(Linhas("contSindicWKGrid"));
			Assert.Empty(Linhas("cargosGrid"));
		}

		[Fact]
		public void DigitarOCodigoMostraOEmpregadoDemitidoInclusive()
		{
			RadarInstance.AbreEmpresa("EMP");
			Arvore.SelectedNode = Arvore.Nodes[0];
			Escolhe("Ana");
			Digita("11");
			// The editor's selected item is the very object that the text box resolved from code
			// 11.
			Assert.Same(Editor.Selecionados[0].Inicial, C<FuncionarioTextBox>("funcionarioTextBox").FuncionarioSimplificadoSelecionado);
			Assert.Equal("Bruno", C<Label>("descFuncionarioLabel").Text);
			// The demitido employee is found by code as well, and its one job title row appears.
			Assert.Single(Linhas("cargosGrid"));
			Digita("12");
			Assert.Equal(3u, ((FuncionarioSimplificado)Editor.Selecionados[0].Inicial).Id);
			Assert.Empty(Linhas("cargosGrid"));
			// An unknown code only changes the label; the editor keeps employee id 3 selected.
			Digita("99");
			Assert.Equal("Empregado não cadastrado", C<Label>("descFuncionarioLabel").Text);
			Assert.Equal(3u, ((FuncionarioSimplificado)Editor.Selecionados[0].Inicial).Id);
		}

		[Fact]
		public void OkEIncluirVoltamAInclusaoEmBranco()
		{
			RadarInstance.AbreEmpresa("EMP");
			Arvore.SelectedNode = Arvore.Nodes[0];
			// Ok and the Include menu are both checked, and each must end in the same blank
			// inclusion state.
			foreach (string passo in new string[] { "okButton", "editarIncluirMenuItem" })
			{
				Digita("11");
				Assert.Single(Linhas("afastamentosWKGrid"));
				if (passo == "okButton") C<Button>(passo).PerformClick(); else Menu(passo);
				// In inclusion the selected item is a new salary adjustment, not an employee. The
				// code box is empty and no leave rows remain.
				Assert.True(Editor.EmInclusao);
				Assert.IsType<AnotacaoCTPSReajusteSalarial>(Editor.Selecionados[0].Inicial);
				Assert.Equal("Inclusão", C<Label>("acaoLabel").Text);
				Assert.Equal("", C<Control>("funcionarioTextBox").Text);
				Assert.Empty(Linhas("afastamentosWKGrid"));
				// Focus returns to the code box. When the active control is a container, its own
				// active control is compared instead.
				Assert.Same(C<Control>("funcionarioTextBox"), form.ActiveControl is ContainerControl ? ((ContainerControl)form.ActiveControl).ActiveControl : form.ActiveControl);
			}
			// Neither action changes the employee list, which still shows the three employees of
			// the root.
			Assert.Equal(3, Empregados().Length);
		}

		[Fact]
		public void AtualizarRelêOsSindicatosEFecharEmpresaLimpaTudo()
		{
			RadarInstance.AbreEmpresa("EMP");
			Arvore.SelectedNode = Arvore.Nodes[0];
			Escolhe("Bruno");
			Assert.EndsWith("|Sindicato dos Comerciários", Linhas("contSindicWKGrid")[1]);
			// Renames union 1 on disk; the loaded grids keep the old name until the next reload.
			Sindicatos("Sindicato dos Bancários");
			Menu("exibirAtualizarMenuItem");
			// Refresh empties the employee list, so the employee is loaded again by typing its
			// code.
			Assert.Empty(Empregados());
			Digita("11");
			// The new name proves that refresh read the unions file again.
			Assert.EndsWith("|Sindicato dos Bancários", Linhas("contSindicWKGrid")[1]);

			// Closing the company resets the title and empties the department tree and the grids.
			// It leaves the editor in inclusion.
			Menu("arquivoFecharEmpresaMenuItem");
			Assert.Equal("Atualizações CTPS", form.Text);
			Assert.Empty(Arvore.Nodes[0].Nodes);
			Assert.Empty(Linhas("contSindicWKGrid"));
			Assert.True(Editor.EmInclusao);
		}
	}
}
