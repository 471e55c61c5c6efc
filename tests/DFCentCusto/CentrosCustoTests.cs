/*
 * Drives the cost center registry window through its controls and checks both the screen and what
 * CentroCustoBiz stored. The constructor writes one city, one GPS payment code and one branch as
 * XML tables in the EMP folder. The form uses these to resolve labels and to fill the branch
 * fields. Each test saves cost centers and the mask and access form, opens a company, and works
 * the tree, grid, editor fields, dialogs and menus. Stored records are read back with Busca and
 * compared by position. Dialogs are answered by delegates handed to Dialogo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using DFCentCusto;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFCentCusto
{
	/// <summary>Os trabalhos do Cadastro de Centros de Custos pelo MainForm e o CentroCustoRegistroEditor, como o programa os junta.</summary>
	public class CentrosCustoTests : IDisposable
	{
		/// <summary>
		/// OUTRA starts with no cost centers; only the import test fills it.
		/// </summary>
		private Ambiente ambiente = new Ambiente("Cadastro de Centros de Custos", null, "EMP", "OUTRA");
		private MainForm form;

		public CentrosCustoTests()
		{
			// This city id and GPS code are the values Preenche types into the cidade and GPS
			// boxes, so both description labels can be resolved.
			Municipio m = new Municipio(); m.Id = 4205407; m.Nome = "Florianópolis"; m.UF = "SC";
			PagamentoGPS g = new PagamentoGPS(); g.Codigo = 2100; g.Descricao = "Empresas em Geral - CNPJ";
			// Branch 1 is what the branch code box and cost centers saved with IdFilial 1 refer
			// to.
			Filial f = new Filial(); f.Id = 1; f.RazaoSocial = "WK Filial Ltda"; f.CPF_CNPJ = "11.222.333/0001-81";
			f.Endereco.Logradouro = "Rua XV"; f.Endereco.Numero = 100; f.Endereco.Bairro = "Centro"; f.Endereco.IdCidade = 4205407;
			f.Endereco.CEP = 89010000; f.Telefone.DDD = 47; f.Telefone.Numero = 33334444;
			// Each table file ends up holding exactly one record.
			Tabela(m); Tabela(g); Tabela(f);
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			ambiente.Dispose();
		}

		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		private CentroCustoTreeView Arvore { get { return C<CentroCustoTreeView>("treeView"); } }
		private TextBox Caixa(string nome) { return C<TextBox>(nome); }
		private TipoTerceiroComboBox Caracteristica { get { return C<TipoTerceiroComboBox>("caracteristicaComboBox"); } }
		private TipoInscricaoComboBox TipoInscricao { get { return C<TipoInscricaoComboBox>("tipoInscricaoComboBox"); } }
		private MascaraTextBox Inscricao { get { return C<MascaraTextBox>("inscricaoMascaraTextBox"); } }
		private string Celula(int linha, int coluna) { return (string)Grid.GridControl.Rows[linha].Cells[coluna].Value; }
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		private void Ok() { C<Button>("okButton").PerformClick(); }

		private string OkComErro()
		{
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				Ok();
			return dialogo.Texto;
		}

		private void Tabela<T>(T registro)
		{
			// File.Create replaces any existing file. The file is named after the record type and
			// holds a serialized List<T> with that one record.
			using (FileStream fs = File.Create(Path.Combine(Path.Combine(ambiente.Dados, "EMP"), typeof(T).Name + ".xml")))
				new XmlSerializer(typeof(List<T>)).Serialize(fs, new List<T>(new T[] { registro }));
		}

		/// <summary>Grava um centro de custos; sem nome, é o da filial 1.</summary>
		private static void Guarda(ushort codigo, string classificacao, string nome, TipoConta tipo, TipoTerceiro caracteristica)
		{
			CentroCusto c = new CentroCusto();
			c.Codigo = codigo;
			c.Classificacao = classificacao;
			c.Nome = nome;
			c.TipoCentroCusto = tipo;
			c.Caracteristica = caracteristica;
			// An empty name ties the cost center to branch 1; any other name leaves IdFilial at 0.
			c.IdFilial = (ushort)(nome.Length == 0 ? 1 : 0);
			new CentroCustoBiz(new Empresa("EMP")).Grava(ref c);
		}

		private static void Formas(string mascara, TipoFormaAcesso forma)
		{
			FormasAcesso formas = new FormasAcesso();
			formas.MascaraClassificacao = mascara;
			formas.FormaAcesso = forma;
			// The mask drives the classification box, and the access form decides which code boxes
			// open and how the next code is suggested.
			new CentroCustoBiz(new Empresa("EMP")).GravaFormasAcesso(formas);
		}

		private static CentroCusto[] Gravados(string empresa)
		{
			// Reads every stored cost center of a company. The tests take index 1 as the second
			// record saved.
			return new CentroCustoBiz(new Empresa(empresa)).Busca();
		}

		/// <summary>Tipo, característica, inscrição e modalidade pelas descrições (os valores de dois nomes têm uma).</summary>
		private static string Tipos(CentroCusto c)
		{
			object[] valores = { c.TipoCentroCusto, c.Caracteristica, c.TipoInscricao, c.TipoModalidade };
			// EnumHelper.GetDescricao turns each value into its description, joined by spaces. For
			// example, TipoConta.Analitico becomes Analítico and TipoInscricao.PIS becomes
			// NIT/PIS/PASEP.
			return string.Join(" ", Array.ConvertAll(valores, WK.EnumHelper.GetDescricao));
		}

		private static string Nodos(TreeNode pai)
		{
			string textos = "";
			// Each child's text gets a leading |, so a node with no children gives an empty
			// string.
			foreach (TreeNode nodo in pai.Nodes)
				textos += "|" + nodo.Text;
			return textos;
		}

		/// <summary>Um analítico Empregado completo, sob o título "1".</summary>
		private void Preenche()
		{
			// Analytic is chosen first, because the característica box shows only for analytic
			// cost centers, and Empregado then shows the terceiro panel. The inscription type is
			// set before the number so the CNPJ mask formats it.
			C<RadioButton>("analiticoRadioButton").PerformClick();
			Caracteristica.TipoTerceiroSelecionado = TipoTerceiro.Empregado;
			Caixa("classificacaoTextBox").Text = "1.01";
			Caixa("nomeTextBox").Text = "Obra Centro";
			TipoInscricao.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.CNPJ;
			Inscricao.Text = "11222333000181";
			string[] caixas = { "enderecoTextBox", "numeroTextBox", "bairroTextBox", "cidadeTextBox", "cepTextBox", "foneDDDTextBox", "foneFoneTextBox", "codigoPagamentoGPSTextBox", "codigoRecolhimentoFGTSTextBox" };
			// These are typed as text. The cidade and GPS values match the constructor's tables,
			// so their labels resolve.
			string[] valores = { "Rua A", "10", "Trindade", "4205407", "88000100", "48", "32223333", "2100", "115" };
			for (int i = 0; i < caixas.Length; i++)
				Caixa(caixas[i]).Text = valores[i];
			C<TipoModalidadeComboBox>("tipoModalidadComboBox").TipoModalidadeSelecionada = TipoModalidade.Simples;
		}

		[Fact]
		public void AbrirEmpresaMostraArvoreEEscolherNodoMostraAnaliticosEEdita()
		{
			// Codes 1, 2 and 4 are taken, and title 1 holds analytic 1.01.
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Guarda(2, "1.01", "Contabilidade", TipoConta.Analitico, TipoTerceiro.Outros);
			Guarda(4, "2", "Produção", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Formas("#.##", TipoFormaAcesso.ProgressivoFixo);
			// The delegate chooses EMP and accepts the open-company dialog.
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			Assert.Equal("Cadastro de Centros de Custos - EMP", form.Text);
			// The root holds titles only; 1.01 appears one level down, under 1.
			Assert.Equal("Centros de Custos|1  Administrativo|2  Produção", Arvore.Nodes[0].Text + Nodos(Arvore.Nodes[0]));
			Assert.Equal("|1.01  Contabilidade", Nodos(Arvore.Nodes[0].Nodes[0]));
			Assert.Equal("#.##", C<ClassificacaoTextBox>("classificacaoTextBox").Mascara);
			// Under ProgressivoFixo the next code is suggested and both code boxes are locked. The
			// suggestion is 3, the first code not among 1, 2 and 4.
			Assert.Equal("3", Caixa("codigoTextBox").Text);
			Assert.False(Caixa("codigoTextBox").Enabled || Caixa("novoCodigoTextBox").Enabled);
			Assert.Equal("Inclusão", C<Label>("acaoLabel").Text);
			// Selecting title 1 lists its analytic child in the grid and loads the title itself in
			// alteration, with the característica box hidden.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			Assert.Equal(1, Grid.GridControl.Rows.Count);
			Assert.Equal("2|1.01|Contabilidade", Celula(0, 0) + "|" + Celula(0, 1) + "|" + Celula(0, 2));
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.Equal("Administrativo", Caixa("nomeTextBox").Text);
			Assert.True(C<RadioButton>("tituloRadioButton").Checked && !Caracteristica.Visible);
			// Selecting the analytic node loads it. Outros shows the característica box but keeps
			// the terceiro panel hidden.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0].Nodes[0];
			Assert.Equal(1, Grid.GridControl.Rows.Count);
			Assert.True(C<RadioButton>("analiticoRadioButton").Checked && Caracteristica.Visible);
			Assert.Equal(TipoTerceiro.Outros, Caracteristica.TipoTerceiroSelecionado);
			Assert.False(C<Panel>("terceiroPanel").Visible);
		}

		[Fact]
		public void IncluirTituloEAnaliticoComInscricaoEnderecoETelefone()
		{
			Formas("#.##", TipoFormaAcesso.ProgressivoFixo);
			RadarInstance.AbreEmpresa("EMP");
			// A title needs no característica. After Ok it appears in the tree and the suggested
			// code moves to 2.
			Caixa("classificacaoTextBox").Text = "1";
			Caixa("nomeTextBox").Text = "Administrativo";
			Ok();
			Assert.Equal("|1  Administrativo", Nodos(Arvore.Nodes[0]));
			Assert.Equal("2", Caixa("codigoTextBox").Text);
			Preenche();
			Assert.True(C<Panel>("terceiroPanel").Visible && C<GroupBox>("gpsFgtsGroupBox").Visible);
			// The typed digits are shown with the CNPJ mask and the CEP with its dash.
			Assert.Equal("11.222.333/0001-81", Inscricao.Text);
			Assert.Equal("Florianópolis - SC|Empresas em Geral - CNPJ", C<Label>("descricaoCidadeLabel").Text + "|" + C<Label>("codigoPagamentoLabel").Text);
			Assert.Equal("88000-100", Caixa("cepTextBox").Text);
			Ok();
			// The analytic record follows the title at index 1. Its inscription is stored
			// formatted, while CEP and phone are stored as plain numbers.
			CentroCusto c = Gravados("EMP")[1];
			Assert.Equal("2 1.01 Obra Centro Analítico Empregado CNPJ Simples 11.222.333/0001-81 2100 115", c.Codigo + " " + c.Classificacao + " " + c.Nome + " " + Tipos(c)
				+ " " + c.NumeroInscricao + " " + c.CodigoPagamento + " " + c.CodigoRecolhimento);
			Assert.Equal("Rua A 10 Trindade 4205407 88000100 48 32223333", string.Join(" ", new object[] {
				c.Endereco.Logradouro, c.Endereco.Numero, c.Endereco.Bairro, c.Endereco.IdCidade, c.Endereco.CEP, c.Telefone.DDD, c.Telefone.Numero }));
			Assert.Equal("|1.01  Obra Centro", Nodos(Arvore.Nodes[0].Nodes[0]));
			// After Ok the editor is back in inclusion with the title option. The masks are blank:
			// an empty CEP shows as 00000-000 and the inscription as empty text.
			Assert.True(form.Editor.EmInclusao && C<RadioButton>("tituloRadioButton").Checked);
			Assert.Equal("00000-000|", Caixa("cepTextBox").Text + "|" + Inscricao.Text);
			// Selecting the new node loads the stored values back into the boxes.
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0].Nodes[0];
			Assert.Equal("Obra Centro|11.222.333/0001-81|Trindade", Caixa("nomeTextBox").Text + "|" + Inscricao.Text + "|" + Caixa("bairroTextBox").Text);
		}

		[Fact]
		public void EscolherNaListaAlteraComNovoCodigo()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Guarda(2, "1.01", "Contabilidade", TipoConta.Analitico, TipoTerceiro.Outros);
			// Under PropriaInclusao the code box is open for inclusion and the new-code box is
			// closed.
			Formas("#.##", TipoFormaAcesso.PropriaInclusao);
			RadarInstance.AbreEmpresa("EMP");
			Assert.True(Caixa("codigoTextBox").Enabled && !Caixa("novoCodigoTextBox").Enabled);
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			// Selecting the grid row switches to alteration. The code box closes and the new-code
			// box opens holding the current code.
			Grid.GridControl.Rows[0].Selected = true;
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.True(!Caixa("codigoTextBox").Enabled && Caixa("novoCodigoTextBox").Enabled);
			Assert.Equal("2", Caixa("novoCodigoTextBox").Text);
			// The new code replaces Codigo while Id stays 2. The tree text, made from
			// classification and name, shows only the new name.
			Caixa("novoCodigoTextBox").Text = "7";
			Caixa("nomeTextBox").Text = "Contabilidade Geral";
			Ok();
			CentroCusto c = Gravados("EMP")[1];
			Assert.Equal("2 7 Contabilidade Geral", c.Id + " " + c.Codigo + " " + c.Nome);
			Assert.Equal("|1.01  Contabilidade Geral", Nodos(Arvore.Nodes[0].Nodes[0]));
			Assert.True(form.Editor.EmInclusao);
		}

		[Fact]
		public void FilialTrazOsDadosDaFilialEAListaMostraARazaoSocial()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			// Saved with an empty name, so Guarda gives it branch 1.
			Guarda(2, "1.02", "", TipoConta.Analitico, TipoTerceiro.Filial);
			RadarInstance.AbreEmpresa("EMP");
			C<RadioButton>("analiticoRadioButton").PerformClick();
			Caracteristica.TipoTerceiroSelecionado = TipoTerceiro.Filial;
			// Filial shows the branch code box, hides GPS and FGTS, and locks the address, which
			// comes from the branch.
			Assert.True(Caixa("codigoFilialTextBox").Visible && !C<GroupBox>("gpsFgtsGroupBox").Visible && !Caixa("enderecoTextBox").Enabled);
			Caixa("classificacaoTextBox").Text = "1.01";
			// Typing branch 1 fills the tooltip label, the name, the address, the inscription and
			// its type from the branch table.
			Caixa("codigoFilialTextBox").Text = "1";
			Assert.Equal("WK Filial Ltda|WK Filial Ltda|Rua XV|11.222.333/0001-81|CNPJ", C<Label>("wkToolTipLabelFilial").Text + "|" + Caixa("nomeTextBox").Text + "|"
				+ Caixa("enderecoTextBox").Text + "|" + Inscricao.Text + "|" + TipoInscricao.TipoInscricaoSelecionada);
			Ok();
			CentroCusto c = Gravados("EMP")[1];
			// The record keeps the branch name and IdFilial 1 but no inscription or address.
			// Inscription type and modalidade both read Nenhum, and the last two fields are empty.
			Assert.Equal("1.01 WK Filial Ltda 1 Analítico Filial Nenhum Nenhum  ", c.Classificacao + " " + c.Nome + " " + c.IdFilial + " " + Tipos(c) + " " + c.NumeroInscricao + " " + c.Endereco.Logradouro);
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[0];
			// Both branch cost centers show the branch name in the grid, including the one saved
			// with an empty name.
			Assert.Equal("WK Filial Ltda|WK Filial Ltda", Celula(0, 2) + "|" + Celula(1, 2));
			// Trocar a característica na alteração religa o endereço e limpa os campos da filial.
			Grid.GridControl.Rows[0].Selected = true;
			Caracteristica.TipoTerceiroSelecionado = TipoTerceiro.Empresa;
			// Setting the selected value in code does not raise SelectionChangeCommitted, so the
			// protected raiser is invoked by reflection to run the form's handler.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Caracteristica, new object[] { EventArgs.Empty });
			// The handler reopens the address, shows GPS and FGTS, hides the branch code, and
			// clears the fields filled from the branch.
			Assert.True(Caixa("enderecoTextBox").Enabled && C<GroupBox>("gpsFgtsGroupBox").Visible && !Caixa("codigoFilialTextBox").Visible);
			Assert.Equal("|", Caixa("enderecoTextBox").Text + "|" + Caixa("nomeTextBox").Text);
		}

		[Fact]
		public void PropriedadesTrocaAMascaraERefazAsClassificacoes()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Guarda(2, "1.01", "Contabilidade", TipoConta.Analitico, TipoTerceiro.Outros);
			Formas("#.##", TipoFormaAcesso.ProgressivoFixo);
			RadarInstance.AbreEmpresa("EMP");
			// The delegate sets a new mask and access form in the properties dialog and accepts
			// it.
			Dialogo dialogo = new Dialogo(delegate(Form f)
			{
				f.Controls.Find("mascaraTextBox", true)[0].Text = "##.###";
				((EnumComboBox)f.Controls.Find("formaAcessoComboBox", true)[0]).SelectedEnumValue = TipoFormaAcesso.PropriaInclusao;
				((Button)f.AcceptButton).PerformClick();
			});
			using (dialogo)
				Menu("propriedadesMenuItem");
			Assert.StartsWith("Propriedades dos Centros de Custos", dialogo.Texto);
			// Stored classifications are rewritten to the new mask: 1 becomes 01 and 1.01 becomes
			// 01.001.
			Assert.Equal("01|01.001", Gravados("EMP")[0].Classificacao + "|" + Gravados("EMP")[1].Classificacao);
			Assert.Equal("##.###", C<ClassificacaoTextBox>("classificacaoTextBox").Mascara);
			// The new PropriaInclusao opens the code box for inclusion.
			Assert.True(Caixa("codigoTextBox").Enabled);
		}

		private string Leiaute(string menu, string arquivo)
		{
			// Stays null unless the delegate ran and read the result box.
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
			// Joins the dialog text up to its first | with the result text captured inside the
			// delegate.
			return dialogo.Texto.Split('|')[0] + ": " + resultado;
		}

		private static string Colunas(string linha)
		{
			// Keeps fields 0, 1, 2, 6 and 18, which the export assert reads as code, type,
			// característica, inscription type and modalidade.
			string[] c = linha.Split(';');
			return c[0] + " " + c[1] + "/" + c[2] + "/" + c[6] + "/" + c[18];
		}

		[Fact]
		public void ExportarEImportarTraduzTipoCaracteristicaInscricaoEModalidade()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			// Four analytic cost centers, each with a different característica and inscription
			// type; only the first is Normal.
			TipoTerceiro[] caracteristicas = { TipoTerceiro.Empregado, TipoTerceiro.Empresa, TipoTerceiro.Outros, TipoTerceiro.Filial };
			TipoInscricao[] inscricoes = { WK.Radar.Objetos.TipoInscricao.CNPJ, WK.Radar.Objetos.TipoInscricao.PIS, WK.Radar.Objetos.TipoInscricao.CEI, WK.Radar.Objetos.TipoInscricao.Nenhum };
			for (int i = 0; i < 4; i++)
			{
				CentroCusto c = new CentroCusto();
				c.Codigo = (ushort)(i + 2); c.Classificacao = "1.0" + (i + 1); c.Nome = "CC" + i; c.TipoCentroCusto = TipoConta.Analitico;
				c.Caracteristica = caracteristicas[i]; c.TipoInscricao = inscricoes[i]; c.TipoModalidade = i == 0 ? TipoModalidade.Normal : TipoModalidade.Simples;
				new CentroCustoBiz(new Empresa("EMP")).Grava(ref c);
			}
			RadarInstance.AbreEmpresa("EMP");
			string arquivo = Path.Combine(ambiente.Dados, "centros.txt");
			Assert.StartsWith("Exportação de Centros de Custos: 5 registro(s)", Leiaute("exportacaoMenuItem", arquivo));
			// The export writes Empregado as Obra, Empresa as Tomador, Outros as Geral and Filial
			// as Filial. PIS is written as NIT, and modalidade Normal as 0 and Simples as 1. The
			// title has empty característica and inscription fields.
			Assert.Equal(new string[] { "1 Título///1", "2 Analítico/Obra/CNPJ/0", "3 Analítico/Tomador/NIT/1", "4 Analítico/Geral/CEI/1", "5 Analítico/Filial//1" },
				Array.ConvertAll(File.ReadAllLines(arquivo), Colunas));
			// Ten separators after field 6 make fields 7 to 16 empty. The leading ; of the closing
			// chunk leaves 17 empty, so each appended line's last value lands in field 18, the
			// modalidade.
			string vazios = ";;;;;;;;;;";
			// Adds title 2 with sub 2.01 and title 3. These lines use single letters in either
			// case, lower-case cnpj and pis, an unknown type x and modalidade 9.
			File.AppendAllText(arquivo, "6;t;g;2;Outro;0;cnpj;" + vazios + ";0\n7;a;T;2.01;Sub;0;pis;" + vazios + ";1\n8;x;f;3;Nenhum;0;CEI;" + vazios + ";9\n");
			// The import goes into the empty second company, so only the file rebuilds the records
			// there.
			RadarInstance.AbreEmpresa("OUTRA");
			Assert.Contains("8 registro(s) importado(s), 0 linha(s)", Leiaute("importacaoMenuItem", arquivo));
			Assert.Equal("|1  Administrativo|2  Outro|3  Nenhum", Nodos(Arvore.Nodes[0]));
			// The exported five come back with their original values. Of the added lines, t g
			// reads as Título Outros, a T as Analítico Empresa, pis as Nenhum, x as Nenhum and
			// modalidade 9 as Normal.
			string[] esperados = { "Título Nenhum Nenhum Simples", "Analítico Empregado CNPJ Normal", "Analítico Empresa NIT/PIS/PASEP Simples", "Analítico Outros CEI Simples",
				"Analítico Filial Nenhum Simples", "Título Outros CNPJ Normal", "Analítico Empresa Nenhum Simples", "Nenhum Filial CEI Normal" };
			Assert.Equal(esperados, Array.ConvertAll(Gravados("OUTRA"), Tipos));
		}

		[Fact]
		public void ValidadoresRecusamOOk()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Formas("#.##", TipoFormaAcesso.ProgressivoFixo);
			RadarInstance.AbreEmpresa("EMP");
			// caixa=valor (ou "*" e o caso especial) e a mensagem
			string[] casos = { "codigoTextBox=70000|excede o tamanho permitido", "codigoTextBox=0|não pode ser 0(zero)", "*caracteristica|informar uma característica",
				"classificacaoTextBox=1|Esta classificação já existe", "classificacaoTextBox=2.01|não possui um nível superior válido", "nomeTextBox=|informar um Nome",
				"*tipo|informar tipo inscrição", "inscricaoMascaraTextBox=|informar um CNPJ válido", "*cei|informar um CEI válido", "enderecoTextBox=|informar o endereço.",
				"numeroTextBox=|informar o número.", "bairroTextBox=|informar o bairro", "cidadeTextBox=|nessário informar a cidade.", "cepTextBox=|informar o CEP",
				"*filial|informar a filial", "foneDDDTextBox=0|informar um DDD.", "foneFoneTextBox=|informar um número de telefone." };
			// Each case starts from a fresh inclusion with every field valid, breaks one thing,
			// and expects its message from Ok. Only the one saved record may remain.
			foreach (string caso in casos)
			{
				// Splitting on both | and = gives box, value and message, or just case and message
				// for * cases. Either way the message is the last part.
				string[] partes = caso.Split('|', '=');
				form.Editor.OnInclusao();
				Preenche();
				if (partes[0] == "*caracteristica")
					Caracteristica.TipoTerceiroSelecionado = TipoTerceiro.Nenhum;
				else if (partes[0] == "*tipo")
					TipoInscricao.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.Nenhum;
				else if (partes[0] == "*cei")
				{
					// Choosing CEI leaves the blank CEI mask, which Ok rejects as an invalid CEI.
					TipoInscricao.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.CEI;
					Assert.Equal("00.000.000.000-0", Inscricao.Text);
				}
				else if (partes[0] == "*filial")
				{
					// The branch code is set and then cleared, so the box ends empty after Filial
					// is chosen.
					Caracteristica.TipoTerceiroSelecionado = TipoTerceiro.Filial;
					Caixa("codigoFilialTextBox").Text = "1";
					Caixa("codigoFilialTextBox").Text = "";
				}
				else
					Caixa(partes[0]).Text = partes[1];
				Assert.Contains(partes[partes.Length - 1], OkComErro());
				Assert.Single(Gravados("EMP"));
			}
			// Editing the saved record reaches the message for an empty code, which the inclusion
			// cases above never produce.
			form.Editor.EditaRegistros(Gravados("EMP"), true);
			Caixa("codigoTextBox").Text = "";
			Assert.Contains("É necessário informar um código", OkComErro());
		}

		private string Valida(string texto)
		{
			Inscricao.Text = texto;
			// Setting Text does not raise Validating, so OnValidating is invoked by reflection
			// with this fresh argument to read its Cancel flag.
			CancelEventArgs e = new CancelEventArgs();
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Inscricao, new object[] { e });
			// A valid number gives "False " with an empty message. A rejected one gives True and
			// the dialog text.
			return e.Cancel + " " + (e.Cancel ? dialogo.Texto : "");
		}

		[Fact]
		public void InscricaoConfereOsDigitosDoCnpjEDoPis()
		{
			RadarInstance.AbreEmpresa("EMP");
			Preenche();
			Assert.Equal("False ", Valida("11222333000181"));
			Assert.Contains("CNPJ inválido", Valida("11222333000182"));
			// An empty inscription passes validation.
			Assert.Equal("False ", Valida(""));
			TipoInscricao.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.PIS;
			// Switching to PIS applies its mask, so the eleven digits are shown as 120.56412.54-5.
			Assert.Equal("False ", Valida("12056412545"));
			Assert.Equal("120.56412.54-5", Inscricao.Text);
			Assert.Contains("NIT/PIS/PASEP inválido", Valida("12056412546"));
			TipoInscricao.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.CEI;
			Assert.Equal("False ", Valida("123456789012"));
			Assert.Equal("12.345.678.901-2", Inscricao.Text);
			string itens = "";
			foreach (object item in TipoInscricao.Items)
				itens += "|" + item;
			// The combo lists the inscription types in this order, PIS under its description.
			Assert.Equal("|Nenhum|CNPJ|CEI|NIT/PIS/PASEP", itens);
		}

		[Fact]
		public void ModosDoCodigoHabilitamOsCampos()
		{
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			// Each access form is saved and the company reopened, so the form reads the new
			// setting.
			foreach (TipoFormaAcesso forma in new TipoFormaAcesso[] { TipoFormaAcesso.ProgressivoFixo, TipoFormaAcesso.PropriaSempre, TipoFormaAcesso.PropriaInclusao })
			{
				Formas("#.##", forma);
				RadarInstance.AbreEmpresa("EMP");
				// Clearing the code box brings back the suggested code 2 in every mode.
				Caixa("codigoTextBox").Text = "";
				Assert.Equal("2", Caixa("codigoTextBox").Text);
				Assert.Equal(forma == TipoFormaAcesso.PropriaInclusao, Caixa("codigoTextBox").Enabled);
				Assert.False(Caixa("novoCodigoTextBox").Enabled);
				form.Editor.EditaRegistros(Gravados("EMP"), true);
				// Substring(1) drops the first character of the new-code box, so the sum is 1 when
				// both boxes show code 1.
				Assert.Equal("1", Caixa("codigoTextBox").Text + Caixa("novoCodigoTextBox").Text.Substring(1));
				// Only PropriaInclusao opens the new-code box in alteration; the code box is
				// closed in all modes.
				Assert.Equal(forma == TipoFormaAcesso.PropriaInclusao, Caixa("novoCodigoTextBox").Enabled);
				Assert.False(Caixa("codigoTextBox").Enabled);
			}
		}

		[Fact]
		public void MenusBarrasAtualizarEFecharEmpresa()
		{
			// Before a company is open, delete is hidden, properties is disabled, and four toolbar
			// buttons are hidden.
			Assert.False(C<MenuItem>("editarExcluirMenuItem").Visible || C<MenuItem>("propriedadesMenuItem").Enabled);
			RadarToolBar barra = C<RadarToolBar>("radarToolBar");
			Assert.False(barra.ImprimirToolBarButton.Visible || barra.ExcluirToolBarButton.Visible || barra.FiltroToolBarButton.Visible || barra.SobreToolBarButton.Visible);
			Assert.Equal("&Sobre Cadastro de Centros de Custos", C<MenuItem>("ajudaSobreMenuItem").Text);
			Guarda(1, "1", "Administrativo", TipoConta.Titulo, TipoTerceiro.Nenhum);
			RadarInstance.AbreEmpresa("EMP");
			Assert.True(C<MenuItem>("propriedadesMenuItem").Enabled);
			// Saved while the company is open, so the tree shows it only after the refresh below.
			Guarda(2, "2", "Produção", TipoConta.Titulo, TipoTerceiro.Nenhum);
			Menu("exibirAtualizarMenuItem");
			Assert.Equal("|1  Administrativo|2  Produção", Nodos(Arvore.Nodes[0]));
			Arvore.SelectedNode = Arvore.Nodes[0].Nodes[1];
			Caixa("nomeTextBox").Text = "mudado";
			// Limpar puts back the loaded values, undoing the typed name.
			Menu("editarLimparMenuItem");
			Assert.Equal("Produção", Caixa("nomeTextBox").Text);
			Menu("editarIncluirMenuItem");
			Assert.True(form.Editor.EmInclusao);
			// The menu toggles the status bar off and unchecks itself.
			Menu("exibirBarraStatusMenuItem");
			Assert.False(C<RadarStatusBar>("radarStatusBar").Visible || C<MenuItem>("exibirBarraStatusMenuItem").Checked);
			// Closing the company leaves the tree with its root only and empties the grid.
			Menu("arquivoFecharEmpresaMenuItem");
			Assert.Equal("Centros de Custos", Arvore.Nodes[0].Text + Nodos(Arvore.Nodes[0]));
			Assert.Equal(0, Grid.GridControl.Rows.Count);
		}
	}
}
