/*
 * Drives the department register end to end through its main form. Each test seeds departments and
 * access settings straight through DepartamentoBiz, opens a company, and works the form's
 * controls, menus and editor. It then checks the tree, the list and the edit boxes, and compares
 * them with the records read back from DepartamentoBiz. Controls are reached by their field names
 * through Ambiente.Campo. Protected event methods such as OnLeave, OnValidating, OnKeyPress,
 * OnSelect and OnButtonClick are invoked by reflection to imitate focus changes, typing and
 * clicks, and modal boxes are met inside Dialogo scopes whose Texto is read once the scope ends.
 * xUnit builds a new instance per test, so every test starts from its own Ambiente and a freshly
 * shown MainForm.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DFDepto;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFDepto
{
	/// <summary>Os trabalhos do Cadastro de Departamentos pelo MainForm e o DepartamentoRegistroEditor, como o programa os junta.</summary>
	public class DepartamentosTests : IDisposable
	{
		/// <summary>
		/// Built by the field initializer, so it exists before the constructor creates the form. It
		/// names the program, its window title and the two companies "EMP" and "OUTRA" that the
		/// tests use, and it is disposed only after the form.
		/// </summary>
		private Ambiente ambiente = new Ambiente("Departamentos", "Cadastro de Departamentos", "EMP", "OUTRA");
		private MainForm form;

		public DepartamentosTests()
		{
			// The form is shown at once because the tests drive its controls, menus and tree
			// selection directly and expect them to react as on a visible window.
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			// The form goes first, then the Ambiente it was built inside.
			form.Dispose();
			ambiente.Dispose();
		}

		/// <summary>
		/// Fetches a field of the main form by name through Ambiente.Campo, cast to T; every
		/// control property below is a shorthand over it.
		/// </summary>
		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		private DepartamentoTreeView Arvore { get { return C<DepartamentoTreeView>("departamentoTreeView"); } }
		/// <summary>
		/// Classif is the classification box used while including; NovaClassif, like NovoCodigo,
		/// carries the new value when an existing department is altered, as the alteration tests
		/// show.
		/// </summary>
		private ClassificacaoTextBox Classif { get { return C<ClassificacaoTextBox>("classificacaoMascaraTextBox"); } }
		private ClassificacaoTextBox NovaClassif { get { return C<ClassificacaoTextBox>("novaClassificacaoMascaraTextBox"); } }
		private WKTextBox Codigo { get { return C<WKTextBox>("codigoTextBox"); } }
		private WKTextBox NovoCodigo { get { return C<WKTextBox>("novoCodigoTextBox"); } }
		/// <summary>
		/// Reads a grid cell as a string; the tests rely on every shown column, the minimum staff
		/// count included, holding text.
		/// </summary>
		private string Celula(int linha, int coluna) { return (string)Grid.GridControl.Rows[linha].Cells[coluna].Value; }
		/// <summary>
		/// Application.DoEvents lets the messages posted by the click be handled before the test
		/// goes on to check the form.
		/// </summary>
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		/// <summary>
		/// Clicks OK with no Dialogo scope; OkComErro wraps the same click when a validation
		/// message is expected.
		/// </summary>
		private void Ok() { C<Button>("okButton").PerformClick(); }

		private string OkComErro()
		{
			// The Dialogo is declared before the using block so its Texto can still be read after
			// the scope has been disposed.
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				Ok();
			return dialogo.Texto;
		}

		private static string Nodos(TreeNode pai)
		{
			// Joins the texts of the direct children only, each preceded by '|'; a node without
			// children yields "", and grandchildren never appear.
			string textos = "";
			foreach (TreeNode nodo in pai.Nodes)
				textos += "|" + nodo.Text;
			return textos;
		}

		private static void Guarda(string classificacao, string codigo, string descricao)
		{
			// Writes a department straight through DepartamentoBiz for "EMP", past the form. Tests
			// therefore call it before opening the company, or refresh the view afterwards as
			// LimparAtualizarEFecharEmpresa does.
			Departamento d = new Departamento();
			d.Classificacao = classificacao;
			d.CodigoUtilizado = codigo;
			d.Descricao = descricao;
			new DepartamentoBiz(new Empresa("EMP")).Grava(ref d);
		}

		private static void Formas(string mascara, TipoFormaAcesso forma)
		{
			// Stores the classification mask and the code's access mode for "EMP"; a test that
			// skips it gets the default mask seen in PropriedadesTrocaMascaraEFormaDoCodigo.
			FormasAcesso formas = new FormasAcesso();
			formas.MascaraClassificacao = mascara;
			formas.FormaAcesso = forma;
			new DepartamentoBiz(new Empresa("EMP")).GravaFormasAcesso(formas);
		}

		private static string Gravados(string empresa)
		{
			// Builds one '|'-prefixed entry per stored department, with classification, used code,
			// description and minimum staff joined by single spaces, e.g. "|01 1 Administração 0".
			// The order is whatever Busca returns, which the assertions expect to follow the
			// classification.
			string texto = "";
			foreach (Departamento d in new DepartamentoBiz(new Empresa(empresa)).Busca())
				texto += "|" + d.Classificacao + " " + d.CodigoUtilizado + " " + d.Descricao + " " + d.NumeroMinimoFuncionarios;
			return texto;
		}

		[Fact]
		public void AbrirEmpresaMostraArvoreFilhosDaRaizESugestoes()
		{
			Guarda("01", "1", "Administração");
			Guarda("01.01", "2", "Financeiro");
			Guarda("02", "5", "Vendas");
			Formas("##.##", TipoFormaAcesso.Input);
			// Before a company is open the data panel stays disabled.
			Assert.False(C<Panel>("dataPanel").Enabled);
			// The delegate answers the open-company box by naming "EMP" and closing it with OK.
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			Assert.Equal("Cadastro de Departamentos - EMP", form.Text);
			// A node's text is the classification, two spaces and the description; only top-level
			// departments hang from the root node, and 01.01 sits under 01.
			Assert.Equal("|01  Administração|02  Vendas", Nodos(Arvore.Nodes[0]));
			Assert.Equal("|01.01  Financeiro", Nodos(Arvore.Nodes[0].Nodes[0]));
			Assert.Same(Arvore.Nodes[0], Arvore.SelectedNode);
			// The root stays selected, so the list shows its two direct children; row 1 is Vendas
			// with code 5, classification 02 and minimum staff 0.
			Assert.Equal(2, Grid.GridControl.Rows.Count);
			Assert.Equal(new string[] { "5", "02", "Vendas", "0" }, Array.ConvertAll(new int[] { 0, 1, 2, 3 }, delegate(int c) { return Celula(1, c); }));
			// Codes 1, 2 and 5 are taken and the code offered is 3, the first free one. In Input
			// mode the box is disabled, and the classification offered is 03, the first free root
			// value after 01 and 02.
			Assert.Equal("3", Codigo.Text);
			Assert.False(Codigo.Enabled);
			Assert.Equal("##.##", Classif.Mascara);
			Assert.Equal("03", Classif.Text);
			Assert.Equal("Inclusão", C<Label>("acaoLabel").Text);
		}

		[Fact]
		public void IncluirPelaArvoreGravaEMostraNaArvoreENaLista()
		{
			// Sugestion mode leaves the code box enabled, and with no departments stored the first
			// classification offered is 01.
			Formas("##.##", TipoFormaAcesso.Sugestion);
			RadarInstance.AbreEmpresa("EMP");
			Assert.Equal("01", Classif.Text);
			Assert.True(Codigo.Enabled);
			C<WKTextBox>("descricaoWkTextBox").Text = "Administração";
			Ok();
			Assert.Equal("|01  Administração", Nodos(Arvore.Nodes[0]));
			Assert.Equal("02", Classif.Text);
			// Selecting node 01 makes it the parent of the next inclusion: the classification
			// offered becomes 01.01 and the code becomes 2, the first free one after 1.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			Assert.Equal("01.01", Classif.Text);
			Assert.Equal("2", Codigo.Text);
			// Codes are text, so a non-numeric code such as FIN is accepted and stored as typed.
			Codigo.Text = "FIN";
			C<WKTextBox>("descricaoWkTextBox").Text = "Financeiro";
			C<WKTextBox>("minFuncionariosWkTextBox").Text = "3";
			Ok();
			Assert.Equal("|01 1 Administração 0|01.01 FIN Financeiro 3", Gravados("EMP"));
			// After the save the tree keeps 01 selected, its list holds the new child, and the
			// suggestion moves on to 01.02 while the editor stays in inclusion.
			Assert.Equal("|01.01  Financeiro", Nodos(Arvore.SelectedNode));
			Assert.Equal(1, Grid.GridControl.Rows.Count);
			Assert.Equal("Financeiro", Celula(0, 2));
			Assert.Equal("01.02", Classif.Text);
			Assert.True(form.Editor.EmInclusao);
		}

		[Fact]
		public void EscolherNaListaAlteraERenumeraASubarvore()
		{
			Guarda("01", "1", "Administração");
			Guarda("01.01", "2", "Financeiro");
			Guarda("01.01.01", "3", "Contas");
			Guarda("01.02", "4", "Pessoal");
			Formas("##.##.##", TipoFormaAcesso.Sugestion);
			RadarInstance.AbreEmpresa("EMP");
			// Selecting a grid row under node 01 loads that department for alteration. The
			// original classification and code are frozen, and the new-value boxes are enabled,
			// with the new-code box prefilled with the current code.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			Grid.GridControl.Rows[0].Selected = true;
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.Equal("01.01", Classif.Text);
			Assert.False(Classif.Enabled || Codigo.Enabled);
			Assert.True(NovaClassif.Enabled && NovoCodigo.Enabled);
			Assert.Equal("2", NovoCodigo.Text);
			// Only the last level changes, from 01.01 to 01.05. The child 01.01.01 is expected to
			// follow as 01.05.01, and the parent's children re-sort to 01.02 then 01.05.
			NovaClassif.Text = "01.05";
			NovoCodigo.Text = "22";
			Ok();
			Assert.Equal("|01 1 Administração 0|01.02 4 Pessoal 0|01.05 22 Financeiro 0|01.05.01 3 Contas 0", Gravados("EMP"));
			Assert.Equal("|01.02  Pessoal|01.05  Financeiro", Nodos(Arvore.Nodes[0].Nodes[0]));
			Assert.Equal("|01.05.01  Contas", Nodos(Arvore.Nodes[0].Nodes[0].Nodes[1]));
			Assert.Equal("Inclusão", C<Label>("acaoLabel").Text);
		}

		[Fact]
		public void PropriedadesTrocaMascaraEFormaDoCodigo()
		{
			// With no Formas call, the mask starts at the default of five two-digit levels and the
			// code box is disabled.
			Guarda("01", "1", "Administração");
			Guarda("01.01", "2", "Financeiro");
			RadarInstance.AbreEmpresa("EMP");
			Assert.Equal("##.##.##.##.##", Classif.Mascara);
			Assert.False(Codigo.Enabled);
			// The properties box gets a three-digit, two-level mask and PropriaInclusao, and is
			// confirmed through its AcceptButton.
			Dialogo dialogo = new Dialogo(delegate(Form f)
			{
				f.Controls.Find("mascaraTextBox", true)[0].Text = "###.###";
				((EnumComboBox)f.Controls.Find("formaAcessoComboBox", true)[0]).SelectedEnumValue = TipoFormaAcesso.PropriaInclusao;
				((Button)f.AcceptButton).PerformClick();
			});
			using (dialogo)
				Menu("propriedadesMenuItem");
			Assert.StartsWith("Propriedades dos Departamentos", dialogo.Texto);
			FormasAcesso formas = new DepartamentoBiz(new Empresa("EMP")).LeFormasAcesso();
			Assert.Equal("###.###", formas.MascaraClassificacao);
			// PropriaInclusao is expected to read back as Sugestion.
			Assert.Equal(TipoFormaAcesso.Sugestion, formas.FormaAcesso);
			// Changing the mask rewrites the stored classifications to the new width: 01 becomes
			// 001 and 01.01 becomes 001.001.
			Assert.Equal("|001 1 Administração 0|001.001 2 Financeiro 0", Gravados("EMP"));
			Assert.Equal("|001  Administração", Nodos(Arvore.Nodes[0]));
			// Substring(7) throws unless the new-classification mask has at least seven
			// characters, so this line also bears on that box's mask length alongside the
			// concatenated text.
			Assert.Equal("###.###", Classif.Mascara + NovaClassif.Mascara.Substring(7));
			Assert.True(Codigo.Enabled);
			// With 001 taken, the next root suggestion is 002, and the code box is now enabled.
			Assert.Equal("002", Classif.Text);
		}

		private string Leiaute(string menu, string arquivo)
		{
			// Set inside the delegate while the layout box is open and read after the scope, so it
			// has to live outside the delegate.
			string resultado = null;
			Dialogo dialogo = new Dialogo(delegate(Form f)
			{
				f.Controls.Find("arquivoTextBox", true)[0].Text = arquivo;
				((Button)f.Controls.Find("executarButton", true)[0]).PerformClick();
				resultado = f.Controls.Find("resultadoTextBox", true)[0].Text;
				f.Close();
			});
			using (dialogo)
				Menu(menu);
			// The captured text is cut at its first '|', and the result box's text is appended
			// after ": ".
			return dialogo.Texto.Split('|')[0] + ": " + resultado;
		}

		[Fact]
		public void ExportarEImportarDepartamentos()
		{
			Guarda("01", "1", "Administração");
			Guarda("01.01", "2", "Financeiro");
			RadarInstance.AbreEmpresa("EMP");
			string arquivo = Path.Combine(ambiente.Dados, "deptos.txt");
			Assert.StartsWith("Exportação de Departamentos: 2 registro(s)", Leiaute("exportacaoMenuItem", arquivo));
			// Each exported line is code;classification;description;minimum staff, in the same
			// order as the stored records.
			Assert.Equal(new string[] { "1;01;Administração;0", "2;01.01;Financeiro;0" }, File.ReadAllLines(arquivo));
			// Adds a department whose parent 02 is absent from the file, so importing into "OUTRA"
			// has to reject that line.
			File.AppendAllText(arquivo, "3;02.01;Órfão;0\n");
			RadarInstance.AbreEmpresa("OUTRA");
			Assert.Contains("nível superior", Leiaute("importacaoMenuItem", arquivo));
			// Only the two lines with a valid parent reach OUTRA, and the tree now shows that
			// company.
			Assert.Equal("|01 1 Administração 0|01.01 2 Financeiro 0", Gravados("OUTRA"));
			Assert.Equal("|01  Administração", Nodos(Arvore.Nodes[0]));
		}

		[Fact]
		public void ValidadoresImpedemOOk()
		{
			Guarda("01", "1", "Administração");
			Formas("##.##", TipoFormaAcesso.Sugestion);
			RadarInstance.AbreEmpresa("EMP");
			WKTextBox descricao = C<WKTextBox>("descricaoWkTextBox");
			// The arrays caixas, valores and mensagens are read in parallel: round i writes
			// valores[i] into caixas[i] and expects mensagens[i]. Classif appears six times for
			// six kinds of bad classification.
			TextBox[] caixas = { Classif, Classif, Classif, Classif, Classif, Classif, descricao, C<WKTextBox>("minFuncionariosWkTextBox"), Codigo };
			// The values are checked against the mask ##.## with 01 stored. The six
			// classifications are empty, already existing, with parent 03 missing, a single digit,
			// a trailing dot, and three levels where the mask has two. They are followed by an
			// empty description, a staff count too large for its field and the taken code 1.
			string[] valores = { "", "01", "03.01", "2", "02.", "02.01.01", "", "70000", "1" };
			string[] mensagens = { "Classificação inválida", "Esta classificação já existe", "Esta classificação não possui um nível superior válido",
				"A classificação não segue o padrão da máscara selecionada", "A classificação não segue o padrão da máscara selecionada",
				"A classificação não segue o padrão da máscara selecionada", "É necessário informar uma descrição",
				"O valor excede o tamanho permitido para o campo Mín. de empregados", "Esse código já existe" };
			for (int i = 0; i < caixas.Length; i++)
			{
				// Each round restarts inclusion and fills a valid department (code 7,
				// classification 02, Vendas), so only the one overridden box is wrong.
				form.Editor.OnInclusao();
				Codigo.Text = "7";
				Classif.Text = "02";
				descricao.Text = "Vendas";
				caixas[i].Text = valores[i];
				Assert.Contains(mensagens[i], OkComErro());
				// A refused OK must leave the store untouched.
				Assert.Equal("|01 1 Administração 0", Gravados("EMP"));
			}
			// Loads department id 1 for alteration to exercise the new-value boxes.
			form.Editor.EditaRegistros(new object[] { new DepartamentoBiz().Le(1) }, true);
			NovoCodigo.Text = "";
			Assert.Contains("É necessário informar um código", OkComErro());
			// The code is restored first, so only the classification with its trailing dot fails.
			NovoCodigo.Text = "1";
			NovaClassif.Text = "01.";
			Assert.Contains("A classificação não segue o padrão da máscara selecionada", OkComErro());
		}

		[Fact]
		public void LimparAtualizarEFecharEmpresa()
		{
			Guarda("01", "1", "Administração");
			RadarInstance.AbreEmpresa("EMP");
			// Limpar on a loaded department returns to inclusion and empties the boxes, discarding
			// the edited description.
			form.Editor.EditaRegistros(new object[] { new DepartamentoBiz().Le(1) }, true);
			C<WKTextBox>("descricaoWkTextBox").Text = "mudada";
			Menu("editarLimparMenuItem");
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("", C<WKTextBox>("descricaoWkTextBox").Text);
			form.Editor.EditaRegistros(new object[] { new DepartamentoBiz().Le(1) }, true);
			RadarToolBar barra = C<RadarToolBar>("radarToolBar");
			// OnButtonClick is protected on ToolBar, so reflection raises the click for the
			// toolbar's fifth button (index 4), which the test expects to return to inclusion as
			// Limpar does.
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(barra, new object[] { new ToolBarButtonClickEventArgs(barra.Buttons[4]) });
			Assert.True(form.Editor.EmInclusao);
			// Stored past the form, so Atualizar is what brings Vendas into the tree and the list.
			Guarda("02", "2", "Vendas");
			Menu("exibirAtualizarMenuItem");
			Assert.Equal("|01  Administração|02  Vendas", Nodos(Arvore.Nodes[0]));
			Assert.Equal(2, Grid.GridControl.Rows.Count);
			// Closing the company leaves only the bare root node titled Departamentos, an empty
			// list and the data panel disabled again.
			Menu("arquivoFecharEmpresaMenuItem");
			Assert.Equal("Departamentos", Arvore.Nodes[0].Text + Nodos(Arvore.Nodes[0]));
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			Assert.False(C<Panel>("dataPanel").Enabled);
		}

		[Fact]
		public void MenusEBarrasDoPrograma()
		{
			Assert.False(C<MenuItem>("arquivoImprimirMenuItem").Visible);
			RadarToolBar barra = C<RadarToolBar>("radarToolBar");
			Assert.False(barra.ExcluirToolBarButton.Visible || barra.FiltroToolBarButton.Visible || barra.LocalizarToolBarButton.Visible || barra.SobreToolBarButton.Visible);
			MenuItem configurar = C<MenuItem>("exibirConfigurarListaMenuItem");
			// OnSelect is protected on MenuItem; raising it by reflection makes the configure-list
			// submenu hold its items, the fourth of which names the minimum-staff column.
			typeof(MenuItem).GetMethod("OnSelect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(configurar, new object[] { EventArgs.Empty });
			Assert.Equal("Mín. empregados", configurar.MenuItems[3].Text);
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				Menu("ajudaSobreMenuItem");
			// The about text holds the window title, the program name and its version on separate
			// lines.
			Assert.Contains("Cadastro de Departamentos\n\nDepartamentos\nVersão 1.0.0.0", dialogo.Texto);
			Assert.Equal("&Sobre Departamentos", C<MenuItem>("ajudaSobreMenuItem").Text);
		}

		[Fact]
		public void CodigoOuClassificacaoExistenteDigitadoAbreODepartamento()
		{
			Guarda("01", "1", "Administração");
			Guarda("02", "2", "Vendas");
			Formas("##", TipoFormaAcesso.Sugestion);
			RadarInstance.AbreEmpresa("EMP");
			// Typing a code that already exists and leaving the box loads that department, here
			// code 2, for alteration.
			Codigo.Text = "2";
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Codigo, new object[] { EventArgs.Empty });
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("Vendas", C<WKTextBox>("descricaoWkTextBox").Text);
			form.Editor.OnInclusao();
			Classif.Text = "01";
			// OnValidating on the classification box does the same for a stored classification: it
			// loads 01 and puts its code 1 into the new-code box.
			typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Classif, new object[] { new System.ComponentModel.CancelEventArgs() });
			Assert.Equal("Administração", C<WKTextBox>("descricaoWkTextBox").Text);
			Assert.Equal("1", NovoCodigo.Text);
		}

		// Regras

		[Fact]
		public void ModosDoCodigoHabilitamOsCampos()
		{
			Guarda("01", "1", "Administração");
			// Each mode is stored and the company reopened, so the boxes are set up afresh for
			// that mode.
			foreach (TipoFormaAcesso forma in new TipoFormaAcesso[] { TipoFormaAcesso.Input, TipoFormaAcesso.KeyUp, TipoFormaAcesso.Sugestion })
			{
				Formas("##.##", forma);
				RadarInstance.AbreEmpresa("EMP");
				// In all three modes, clearing the code box brings back the suggestion 2, and only
				// Sugestion leaves the box enabled.
				Codigo.Text = "";
				Assert.Equal("2", Codigo.Text);
				Assert.Equal(forma == TipoFormaAcesso.Sugestion, Codigo.Enabled);
				Assert.True(Classif.Enabled && !NovoCodigo.Enabled && !NovaClassif.Enabled);
				// On alteration the original code box shows the code only in Input mode. The
				// new-code box always shows 1, and only Sugestion lets it be edited.
				form.Editor.EditaRegistros(new object[] { new DepartamentoBiz().Le(1) }, true);
				Assert.Equal(forma == TipoFormaAcesso.Input ? "1" : "", Codigo.Text);
				Assert.Equal("1", NovoCodigo.Text);
				Assert.Equal(forma == TipoFormaAcesso.Sugestion, NovoCodigo.Enabled);
				Assert.True(!Codigo.Enabled && !Classif.Enabled && NovaClassif.Enabled);
			}
		}

		[Fact]
		public void SugestaoDaProximaClassificacaoOuDoNodoAAlterar()
		{
			// The mask ##.# gives the second level one digit, so 01.1 to 01.9 fill it completely.
			Formas("##.#", TipoFormaAcesso.Sugestion);
			Guarda("01", "1", "Administração");
			Guarda("02", "2", "Vendas");
			Guarda("04", "4", "Compras");
			for (int i = 1; i <= 9; i++)
				Guarda("01." + i, "1" + i, "Setor " + i);
			RadarInstance.AbreEmpresa("EMP");
			// With 01, 02 and 04 stored, the first free root classification is 03, not 05.
			Assert.Equal("03", Classif.Text);
			// Node index 1 under the root is 02, which has no children, so 02.1 is offered.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[1];
			Assert.Equal("02.1", Classif.Text);
			// Node 01 has no free child value left, and the test expects the node itself to open
			// for alteration, with its nine children listed.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			Assert.Equal(9, Grid.GridControl.Rows.Count);
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("01", NovaClassif.Text);
			// 01.3 sits at the mask's last level, so selecting it also opens that department for
			// alteration.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0].Nodes[2];
			Assert.Equal("01.3", NovaClassif.Text);
			Assert.Equal("Setor 3", C<WKTextBox>("descricaoWkTextBox").Text);
		}

		[Fact]
		public void AlteracaoSoTrocaOUltimoNivel()
		{
			Guarda("01", "1", "Administração");
			Guarda("01.01", "2", "Financeiro");
			Guarda("02", "3", "Vendas");
			Formas("##.##", TipoFormaAcesso.Sugestion);
			RadarInstance.AbreEmpresa("EMP");
			// The three attempts are refused for different reasons: moving 01.01 under another
			// parent is refused, 02 is taken, and 01.1 has one digit where the mask needs two.
			string[] novas = { "02.01", "02", "01.1" };
			string[] mensagens = { "Este tipo de modificação não é permitida", "Esta classificação já existe", "A classificação não segue o padrão da máscara selecionada" };
			for (int i = 0; i < novas.Length; i++)
			{
				// Each attempt reloads id 2, the department 01.01.
				form.Editor.EditaRegistros(new object[] { new DepartamentoBiz().Le(2) }, true);
				NovaClassif.Text = novas[i];
				Assert.Contains(mensagens[i], OkComErro());
				Assert.Equal("|01 1 Administração 0|01.01 2 Financeiro 0|02 3 Vendas 0", Gravados("EMP"));
			}
		}

		private static void Digita(TextBox caixa, string teclas)
		{
			// The protected OnKeyPress of ClassificacaoTextBox is fetched once; invoking it on
			// caixa throws unless caixa is a ClassificacaoTextBox.
			MethodInfo onKeyPress = typeof(ClassificacaoTextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (char tecla in teclas)
			{
				KeyPressEventArgs e = new KeyPressEventArgs(tecla);
				onKeyPress.Invoke(caixa, new object[] { e });
				// A key the box did not mark handled is inserted at the caret, as default typing
				// would do; handled keys are not inserted here.
				if (!e.Handled)
					caixa.SelectedText = tecla.ToString();
			}
		}

		[Fact]
		public void CaixaDaClassificacaoSegueAMascara()
		{
			Formas("##.###", TipoFormaAcesso.Input);
			RadarInstance.AbreEmpresa("EMP");
			Classif.Text = "";
			// Against ##.###, the leading '.', 'a' and 'x' are refused, while 1 and 2 fill the
			// first level. The box is expected to supply the dot before 345.
			Digita(Classif, ".a1x2345");
			Assert.Equal("12.345", Classif.Text);
			// Once all five digits are filled, a further digit and dot change nothing.
			Digita(Classif, "6.");
			Assert.Equal("12.345", Classif.Text);
			Classif.Text = "";
			// A typed dot closes a level early, giving 01.1. TextoNaoFormatado drops the dots, and
			// setting it formats the digits back to the mask.
			Digita(Classif, "01.1");
			Assert.Equal("01.1", Classif.Text);
			Assert.Equal("011", Classif.TextoNaoFormatado);
			Classif.TextoNaoFormatado = "12345";
			Assert.Equal("12.345", Classif.Text);
		}
	}
}
