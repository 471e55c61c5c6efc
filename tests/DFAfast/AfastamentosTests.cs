/*
 * Exercises the absence registration window (MainForm) together with its record editor. It reaches
 * private controls by name through Ambiente.Campo and checks what the Biz classes read back from
 * the company data. Each test instance gets an Ambiente with the companies EMP and OUTRA. The
 * constructor seeds EMP with three employees and three situations, then shows the form with no
 * company open. Tests either save records directly with Guarda or work through the form, and then
 * compare grid rows, saved records, CAT data, the company log and dialog texts. Calls that open a
 * window are wrapped in a Dialogo, whose Texto the tests read; where a delegate is given, it
 * answers the window by setting DialogResult.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DFAfast;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFAfast
{
	/// <summary>Os trabalhos do Cadastro de Afastamentos pelo MainForm e o AfastamentoRegistroEditor, como o programa os junta.</summary>
	public class AfastamentosTests : IDisposable
	{
		/// <summary>
		/// Passes the program name, the window title and the two company names. The title shows up
		/// again in form.Text as "Cadastro de Afastamentos - EMP".
		/// </summary>
		private Ambiente ambiente = new Ambiente("Afastamentos", "Cadastro de Afastamentos", "EMP", "OUTRA");
		private MainForm form;

		// Empregados 10 Ana (Id 1), 11 Bruno (Id 2), 12 Carla (Id 3, demitida); situações 1 auxílio doença,
		// 2 acidente de trabalho (gera CAT), 3 férias coletivas (empresa em férias)
		public AfastamentosTests()
		{
			Empresa emp = new Empresa("EMP");
			string[] nomes = { "Ana", "Bruno", "Carla" };
			for (int i = 0; i < 3; i++)
			{
				Funcionario f = new Funcionario();
				f.Codigo = (uint)(10 + i);
				f.Nome = nomes[i];
				if (i == 2)
					f.DataDemissao = new DateTime(2024, 1, 31);
				new FuncionarioBiz(emp).Grava(ref f);
			}
			TipoSituacao[] tipos = { TipoSituacao.AuxilioDoenca, TipoSituacao.AcidenteTrabalho, TipoSituacao.EmpresaEmFerias };
			string[] descricoes = { "Auxílio doença", "Acidente", "Férias coletivas" };
			for (int i = 0; i < 3; i++)
			{
				Situacao s = new Situacao();
				s.Codigo = (ushort)(i + 1);
				s.Descricao = descricoes[i];
				s.TipoSituacao = tipos[i];
				s.GerarCAT = i == 1;
				new SituacaoBiz(emp).Grava(ref s);
			}
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			// The form is disposed before the environment whose data it uses.
			form.Dispose();
			ambiente.Dispose();
		}

		/// <summary>
		/// Looks up a field of the form by name and casts it to T. The string must match the field
		/// name exactly.
		/// </summary>
		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private AfastamentoRegistroEditor Editor { get { return (AfastamentoRegistroEditor)((RadarDataForm)form).Editor; } }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		/// <summary>
		/// Rows and cells count from 0 here, and the value is read as a string, as the grid
		/// displays it.
		/// </summary>
		private string Celula(int linha, int coluna) { return (string)Grid.GridControl.Rows[linha].Cells[coluna].Value; }
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		/// <summary>
		/// Clears the selection first so that only this row is selected. The tests expect selecting
		/// a row to load that record into the editor.
		/// </summary>
		private void Escolhe(int linha) { Grid.Selections.Clear(); Grid.GridControl.Rows[linha].Selected = true; }
		private void Ok() { C<Button>("okButton").PerformClick(); }
		/// <summary>
		/// Only sets Text and raises no validation, unlike Empregado. The tests expect label
		/// updates that follow a text change alone, such as funcionarioDescricaoLabel.
		/// </summary>
		private void Texto(string caixa, string texto) { C<Control>(caixa).Text = texto; }

		private string[] Linhas()
		{
			string[] linhas = new string[Grid.GridControl.Rows.Count];
			for (int i = 0; i < linhas.Length; i++)
				linhas[i] = Celula(i, 0) + " " + Celula(i, 2) + " " + Celula(i, 3) + " " + Celula(i, 6);
			return linhas;
		}

		private static Afastamento Guarda(string empresa, uint idFuncionario, ushort idSituacao, string inicio, string termino)
		{
			// Saves straight through AfastamentoBiz without touching the form. With a null end
			// date, Termino keeps the DateTime default, MinValue.
			Afastamento a = new Afastamento();
			a.IdFuncionario = idFuncionario;
			a.IdSituacao = idSituacao;
			a.Inicio = DateTime.Parse(inicio);
			if (termino != null)
				a.Termino = DateTime.Parse(termino);
			new AfastamentoBiz(new Empresa(empresa)).Grava(ref a);
			return a;
		}

		private static Afastamento[] Gravados(string empresa)
		{
			// The tests use a null filter to read back every saved absence of the company.
			return new AfastamentoBiz(new Empresa(empresa)).Busca(null);
		}

		/// <summary>Propriedades gerais da folha da empresa, como o usuário as grava.</summary>
		private void Folha(string empresa, string propriedades)
		{
			// Overwrites the whole file on every call, and the propriedades text is inserted as
			// raw XML. Visualization period and block month are both set this way.
			File.WriteAllText(Path.Combine(Path.Combine(ambiente.Dados, empresa), "PeriodoMovimentacaoBloqueio.xml"),
				"<ArrayOfPeriodoMovimentacaoBloqueio><PeriodoMovimentacaoBloqueio>" + propriedades + "</PeriodoMovimentacaoBloqueio></ArrayOfPeriodoMovimentacaoBloqueio>");
		}

		private void Empregado(string caixa, string codigo)
		{
			Texto(caixa, codigo);
			// Setting Text from code does not raise Validated, which normally fires when focus
			// leaves the control. The protected OnValidated is therefore invoked by reflection,
			// and the filter list is expected to refresh in response.
			typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(C<Control>(caixa), new object[] { EventArgs.Empty });
		}

		private void Preenche(string empregado, int situacao, string inicio, string termino)
		{
			Texto("funcionarioTextBox", empregado);
			// Index 0 is Auxílio doença and 1 is Acidente, the only situation that generates a
			// CAT, following the order in which they were seeded.
			C<ComboBox>("situacaoComboBox").SelectedIndex = situacao;
			Texto("inicioTextBox", inicio);
			Texto("terminoTextBox", termino);
		}

		private string Log()
		{
			return File.ReadAllText(Path.Combine(Path.Combine(ambiente.Dados, "EMP"), "RadarLog.txt"));
		}

		[Fact]
		public void AbrirEmpresaDeixaAListaVaziaEOfereceAsSituacoes()
		{
			// Saved before the company is opened. The list is still expected to be empty
			// afterwards, because no employee filter is set yet.
			Guarda("EMP", 1, 1, "2024-03-10", null);
			Assert.False(C<Panel>("filtroPanel").Enabled || C<Panel>("dataPanel").Enabled);
			// Answers the open-company window with EMP and OK.
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			Assert.Equal(3, C<ComboBox>("situacaoComboBox").Items.Count);
			Assert.True(C<Panel>("filtroPanel").Enabled && C<Panel>("dataPanel").Enabled);
			Assert.Equal("Cadastro de Afastamentos - EMP", form.Text);
			Assert.True(C<RadarToolBar>("radarToolBar").ExcluirToolBarButton.Enabled);
			// janela criada com a empresa já aberta
			using (MainForm outro = new MainForm())
				Assert.Equal(3, Ambiente.Campo<ComboBox>(outro, "situacaoComboBox").Items.Count);
		}

		[Fact]
		public void EmpregadoMostraOsSeusAfastamentosDoPeriodoDeVisualizacao()
		{
			// The visualization period runs from 01/2023 to 12/2024. For Ana (Id 1), the May–Dec
			// 2022 absence ends too early and the 2025 one starts too late. The one from
			// 01/11/2022 to 10/01/2023 overlaps the period and is listed. Bruno's record (Id 2) is
			// excluded by the filter.
			Folha("EMP", "<InicioVisualizacao><Mes>1</Mes><Ano>2023</Ano></InicioVisualizacao><TerminoVisualizacao><Mes>12</Mes><Ano>2024</Ano></TerminoVisualizacao>");
			Guarda("EMP", 1, 1, "2024-06-01", null);
			Guarda("EMP", 1, 1, "2022-05-01", "2022-12-31");
			Guarda("EMP", 2, 1, "2024-03-01", null);
			Guarda("EMP", 1, 1, "2022-11-01", "2023-01-10");
			Guarda("EMP", 1, 2, "2025-01-02", null);
			RadarInstance.AbreEmpresa("EMP");
			Empregado("funcionarioFiltroTextBox", "10");
			Assert.Equal("Ana", C<Label>("funcionarioFiltroDescricaoLabel").Text);
			Assert.Equal(new string[] { "10 - Ana Auxílio doença 01/11/2022 ", "10 - Ana Auxílio doença 01/06/2024 " }, Linhas());
			// Rows are ordered by start date, so the Ids are 3 then 1, the order in which they
			// were saved.
			Assert.Equal(new string[] { "3", "1" }, new string[] { Celula(0, 1), Celula(1, 1) });
		}

		[Fact]
		public void IncluirGravaDoisAfastamentosUmComCAT()
		{
			RadarInstance.AbreEmpresa("EMP");
			Preenche("10", 0, "10/03/2024", "20/03/2024");
			Assert.Equal("Ana", C<Label>("funcionarioDescricaoLabel").Text);
			// The CAT group is disabled for Auxílio doença and enabled below for Acidente.
			Assert.False(C<GroupBox>("catGroupBox").Enabled);
			Ok();
			Preenche("11", 1, "05/04/2024", "");
			Assert.True(C<GroupBox>("catGroupBox").Enabled);
			Texto("numeroCatTextBox", "2024-77");
			Texto("dataAcidenteTextBox", "04/04/2024");
			Ok();

			Afastamento[] gravados = Gravados("EMP");
			Assert.Equal(2, gravados.Length);
			Assert.Equal(new DateTime(2024, 3, 20), gravados[0].Termino);
			// An empty end date is saved as MinValue.
			Assert.Equal(DateTime.MinValue, gravados[1].Termino);
			Assert.Equal(2u, gravados[1].IdFuncionario);
			CAT cat = new AfastamentoBiz(new Empresa("EMP")).LeCAT(gravados[1]);
			Assert.Equal("2024-77", cat.Numero);
			Assert.Equal(new DateTime(2024, 4, 4), cat.DataAcidente);
			// Only the Acidente absence gets a CAT, so the first record has none.
			Assert.Null(new AfastamentoBiz(new Empresa("EMP")).LeCAT(gravados[0]));
			Assert.Equal(new string[] { "10 - Ana Auxílio doença 10/03/2024 ", "11 - Bruno Acidente 05/04/2024 Sim" }, Linhas());
			Assert.Contains(";Inclusão;Afastamento do empregado;2;Afastamento 1 do empregado de ID 2", Log());
			// A GeAutoBaixar.txt file is also expected in the company folder after the saves.
			Assert.StartsWith("1003;", File.ReadAllText(Path.Combine(Path.Combine(ambiente.Dados, "EMP"), "GeAutoBaixar.txt")));
			Assert.True(Editor.EmInclusao);
			// After Ok the editor is expected to be back in inclusion mode with its fields
			// cleared.
			Assert.Equal("", C<Control>("funcionarioTextBox").Text);
		}

		[Fact]
		public void EscolherNaListaAlteraOAfastamentoESuaCAT()
		{
			Afastamento a = Guarda("EMP", 1, 2, "2024-05-02", null);
			CAT cat = new CAT();
			cat.Numero = "1";
			new AfastamentoBiz(new Empresa("EMP")).Grava(ref a, ref cat);
			RadarInstance.AbreEmpresa("EMP");
			Empregado("funcionarioFiltroTextBox", "10");
			Escolhe(0);
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.Equal("10", C<Control>("funcionarioTextBox").Text);
			Assert.Equal("Acidente", C<ComboBox>("situacaoComboBox").Text);
			Assert.Equal("02/05/2024", C<Control>("inicioTextBox").Text);
			Assert.Equal("1", C<Control>("numeroCatTextBox").Text);
			Texto("terminoTextBox", "30/05/2024");
			Texto("numeroCatTextBox", "2");
			Ok();
			// Changing the selected record updates it in place, so there is still a single
			// absence.
			Assert.Single(Gravados("EMP"));
			Assert.Equal(new DateTime(2024, 5, 30), Gravados("EMP")[0].Termino);
			Assert.Equal("2", new AfastamentoBiz(new Empresa("EMP")).LeCAT(a).Numero);
			// The end date entered in the editor is expected in the grid's column 4.
			Assert.Equal("30/05/2024", Celula(0, 4));
			Assert.Equal(1, Grid.GridControl.Rows.Count);
		}

		[Fact]
		public void GravaVariosAfastamentosComCATSoParaOPrimeiro()
		{
			Afastamento a = Guarda("EMP", 1, 2, "2024-05-02", null);
			Afastamento b = Guarda("EMP", 2, 2, "2024-05-03", null);
			RadarInstance.AbreEmpresa("EMP");
			// Two records are edited together, and the test changes the second one's copy directly
			// through Selecionados.
			Editor.EditaRegistros(new object[] { a, b }, false);
			((Afastamento)Editor.Selecionados[1].Editado).Termino = new DateTime(2024, 5, 30);
			CAT cat = new CAT();
			cat.Numero = "7";
			// The CAT is attached to index 0 only, so b must come back without one.
			Editor.AdicionaCAT(cat, 0);
			Editor.Grava();
			Assert.Equal("7", new AfastamentoBiz(new Empresa("EMP")).LeCAT(a).Numero);
			Assert.Null(new AfastamentoBiz(new Empresa("EMP")).LeCAT(b));
			Assert.Equal(new DateTime(2024, 5, 30), Gravados("EMP")[1].Termino);
		}

		[Fact]
		public void PeriodoMostraTodosOsEmpregadosEFeriasColetivasSoComInicioNoPeriodo()
		{
			// Checked against March 2024 below. Ordinary absences that overlap the period are
			// listed, such as Bruno's 20/02–05/03. Férias coletivas (situation 3) are listed only
			// when they start inside it: Ana's 15/03 appears, Bruno's 25/02 does not.
			Guarda("EMP", 2, 1, "2024-02-20", "2024-03-05");
			Guarda("EMP", 1, 1, "2024-03-10", "2024-03-20");
			Guarda("EMP", 1, 1, "2024-05-02", null);
			Guarda("EMP", 2, 3, "2024-02-25", "2024-03-10");
			Guarda("EMP", 1, 3, "2024-03-15", "2024-04-10");
			RadarInstance.AbreEmpresa("EMP");
			Texto("inicioPeriodoTextBox", "01/03/2024");
			Texto("fimPeriodoTextBox", "31/03/2024");
			C<Button>("mostrarPeriodoButton").PerformClick();
			// Rows are expected grouped by employee and then by start date.
			Assert.Equal(new string[] { "10 - Ana Auxílio doença 10/03/2024 ", "10 - Ana Férias coletivas 15/03/2024 ", "11 - Bruno Auxílio doença 20/02/2024 " }, Linhas());

			Texto("fimPeriodoTextBox", "");
			C<Button>("mostrarPeriodoButton").PerformClick();
			// With no end date, everything from 01/03 onward counts. That is the same three rows
			// plus Ana's open absence from 02/05, while Bruno's férias coletivas stay out, giving
			// 4.
			Assert.Equal(4, Grid.GridControl.Rows.Count);
			// Month 13 makes the period invalid, which is expected to be reported in a dialog.
			Texto("fimPeriodoTextBox", "31/13/2024");
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				C<Button>("mostrarPeriodoButton").PerformClick();
			Assert.Contains("Período inválido", dialogo.Texto);
		}

		[Fact]
		public void DemitidosSoAparecemComAOpcao()
		{
			Guarda("EMP", 3, 1, "2024-01-10", null);
			Guarda("EMP", 1, 1, "2024-03-10", null);
			RadarInstance.AbreEmpresa("EMP");
			Empregado("funcionarioFiltroTextBox", "12");
			// Carla (code 12, Id 3) is dismissed, so filtering on her shows nothing while
			// dismissed employees are hidden.
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			C<CheckBox>("exibirDemitidosCheckBox").Checked = true;
			// With the box checked, the rows of every employee are expected, including Carla's,
			// and not only those for the filtered code.
			Assert.Equal(new string[] { "10 - Ana Auxílio doença 10/03/2024 ", "12 - Carla Auxílio doença 10/01/2024 " }, Linhas());
			Editor.MostraAfastamentosFuncionario(C<FuncionarioTextBox>("funcionarioFiltroTextBox").FuncionarioSimplificadoSelecionado);
			// Asking for the absences of the selected filter employee alone is expected to yield
			// one entry.
			Assert.Single(Editor.DataSource as System.Collections.IList);
			C<CheckBox>("exibirDemitidosCheckBox").Checked = false;
			Assert.Equal(new string[] { "10 - Ana Auxílio doença 10/03/2024 " }, Linhas());
		}

		[Fact]
		public void ExcluirSoDepoisDoMesDeBloqueio()
		{
			// Bookings up to 03/2024 are blocked. An absence starting on 31/03/2024 falls inside
			// the block, while one starting on 01/04/2024 does not.
			Folha("EMP", "<BloquearAte><Mes>3</Mes><Ano>2024</Ano></BloquearAte>");
			Afastamento bloqueado = Guarda("EMP", 1, 2, "2024-03-31", null);
			CAT cat = new CAT();
			// Saved again with an empty CAT so that both records have one. This lets the test
			// check that deleting also removes the CAT.
			new AfastamentoBiz(new Empresa("EMP")).Grava(ref bloqueado, ref cat);
			Afastamento livre = Guarda("EMP", 1, 2, "2024-04-01", null);
			cat = new CAT();
			new AfastamentoBiz(new Empresa("EMP")).Grava(ref livre, ref cat);
			RadarInstance.AbreEmpresa("EMP");
			Empregado("funcionarioFiltroTextBox", "10");

			Escolhe(0);
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				Menu("editarExcluirMenuItem");
			Assert.Contains("Radar Folha", dialogo.Texto);
			Assert.Contains("Não é permitido excluir afastamentos com data de início igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais (03/2024).", dialogo.Texto);
			Assert.Equal(2, Gravados("EMP").Length);

			Escolhe(1);
			// Answering Yes confirms the deletion.
			dialogo = new Dialogo(delegate(Form f) { f.DialogResult = DialogResult.Yes; });
			using (dialogo)
				Menu("editarExcluirMenuItem");
			Assert.Contains("Confirmação de exclusão", dialogo.Texto);
			Assert.Contains("Tem certeza que deseja excluir este afastamento?", dialogo.Texto);
			Assert.Equal(new int[] { bloqueado.Id }, Array.ConvertAll(Gravados("EMP"), delegate(Afastamento a) { return a.Id; }));
			Assert.NotNull(new AfastamentoBiz(new Empresa("EMP")).LeCAT(bloqueado));
			// The deleted absence's CAT is expected to be gone, while the blocked one keeps its
			// own.
			Assert.Null(new AfastamentoBiz(new Empresa("EMP")).LeCAT(livre));
			Assert.Equal(new string[] { "10 - Ana Acidente 31/03/2024 Sim" }, Linhas());
			Assert.Contains(";Exclusão;Afastamento do empregado;2;Afastamento 2 do empregado de ID 1", Log());
			Assert.True(Editor.EmInclusao);
		}

		[Fact]
		public void OutraEmpresaTemOsSeusDadosEOSeuBloqueio()
		{
			// A block up to 12/2024 covers the May 2024 absence, so the deletion below is refused
			// and the record stays.
			Folha("EMP", "<BloquearAte><Mes>12</Mes><Ano>2024</Ano></BloquearAte>");
			Guarda("EMP", 1, 1, "2024-05-02", null);
			Directory.CreateDirectory(Path.Combine(ambiente.Dados, "OUTRA"));
			RadarInstance.AbreEmpresa("EMP");
			Empregado("funcionarioFiltroTextBox", "10");
			Escolhe(0);
			using (new Dialogo())
				Menu("editarExcluirMenuItem");
			Assert.Single(Gravados("EMP"));

			Funcionario f = new Funcionario();
			f.Codigo = 10;
			f.Nome = "Zé";
			// This is the first employee saved in OUTRA, so the Guarda call below uses Id 1 for
			// Zé.
			new FuncionarioBiz(new Empresa("OUTRA")).Grava(ref f);
			Situacao s = new Situacao();
			s.Codigo = 1;
			s.Descricao = "Licença";
			new SituacaoBiz(new Empresa("OUTRA")).Grava(ref s);
			Guarda("OUTRA", 1, 1, "2024-05-02", null);
			RadarInstance.AbreEmpresa("OUTRA");
			// Opening OUTRA is expected to empty the list and load only its single situation.
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			Assert.Single(C<ComboBox>("situacaoComboBox").Items);
			Empregado("funcionarioFiltroTextBox", "");
			Empregado("funcionarioFiltroTextBox", "10");
			Assert.Equal(new string[] { "10 - Zé Licença 02/05/2024 " }, Linhas());
			Escolhe(0);
			using (new Dialogo(delegate(Form d) { d.DialogResult = DialogResult.Yes; }))
				Menu("editarExcluirMenuItem");
			Assert.Empty(Gravados("OUTRA"));
			// Deleting in OUTRA leaves EMP's record untouched.
			Assert.Single(Gravados("EMP"));
		}

		[Fact]
		public void GeraCATSegundoASituacao()
		{
			RadarInstance.AbreEmpresa("EMP");
			Afastamento a = new Afastamento();
			bool[] gera = new bool[3];
			for (ushort i = 0; i < 3; i++)
			{
				a.IdSituacao = i;
				// Situation Ids 0, 1 and 2 are expected to give false, false and true. Only
				// situation 2 has GerarCAT set, and Id 0 returns false without an error.
				gera[i] = Editor.GeraCAT(a);
			}
			Assert.Equal(new bool[] { false, false, true }, gera);
			// An Id with no situation behind it is expected to throw WKBizException.
			a.IdSituacao = 9;
			Assert.Equal("Não foi possível carregar as informações da situação do afastamento informado.",
				Assert.Throws<WKBizException>(delegate { Editor.GeraCAT(a); }).Message);
			Assert.False(Editor.ExisteCAT(0));
			Editor.AdicionaCAT(new CAT(), 0);
			// ExisteCAT is expected to report a CAT only at the index where AdicionaCAT put it.
			Assert.True(Editor.ExisteCAT(0) && !Editor.ExisteCAT(1));
		}

		[Fact]
		public void ValidadoresImpedemOOk()
		{
			RadarInstance.AbreEmpresa("EMP");
			Action[] erros = {
				delegate { Texto("funcionarioTextBox", "99"); },
				delegate { C<ComboBox>("situacaoComboBox").SelectedIndex = -1; },
				delegate { Texto("inicioTextBox", ""); },
				delegate { Texto("terminoTextBox", "31/02/2024"); },
				delegate { C<ComboBox>("situacaoComboBox").SelectedIndex = 1; } };
			// Each message must match its entry in erros by index. The last case switches to
			// Acidente without a CAT number.
			string[] mensagens = { "É necessário informar um empregado cadastrado", "É necessário informar uma situação",
				"É necessário informar a data de início", "Data de término inválida", "é necessário informar o número da CAT" };
			for (int i = 0; i < erros.Length; i++)
			{
				// Every iteration starts a fresh inclusion with valid values and then breaks
				// exactly one of them. This way each message comes from its own validator, and
				// nothing is ever saved.
				Editor.OnInclusao();
				Preenche("10", 0, "10/03/2024", "");
				erros[i]();
				Dialogo dialogo = new Dialogo();
				using (dialogo)
					Ok();
				Assert.Contains(mensagens[i], dialogo.Texto);
				Assert.Empty(Gravados("EMP"));
			}
		}
	}
}
