/*
 * Drives the situations-registration window end to end: each test gets a fresh Ambiente and a
 * shown MainForm, seeds records for company EMP through SituacaoBiz, then acts on controls looked
 * up by field name and checks the grid, the editor state and what the business layer reads back.
 * Menu and OK clicks that open a dialog run inside a using block of Dialogo, and its Texto is
 * asserted afterwards. Menu clicks pump the message queue so queued UI work finishes before the
 * asserts. Dispose releases the form before the environment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DFSituac;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFSituac
{
	/// <summary>Os trabalhos do Cadastro de Situações pelo MainForm e o SituacaoRegistroEditor, como o programa os junta.</summary>
	public class SituacoesTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new class instance per test, so every test gets its own environment; EMP
		/// and OUTRA are the company codes the tests later open.
		/// </summary>
		private Ambiente ambiente = new Ambiente("Situações", "Cadastro de Situações", "EMP", "OUTRA");
		private MainForm form;

		public SituacoesTests()
		{
			// Runs before the new form is created, so only handlers added by this test's form stay
			// registered on the editor type.
			Ambiente.LimpaEventos(typeof(SituacaoRegistroEditor));
			form = new MainForm();
			form.Show();
		}

		/// <summary>
		/// The form is released first, while the environment it depends on still exists.
		/// </summary>
		public void Dispose()
		{
			form.Dispose();
			ambiente.Dispose();
		}

		/// <summary>
		/// Every control is reached through this lookup on the form's named fields, so renaming a
		/// field in MainForm breaks the matching test.
		/// </summary>
		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		/// <summary>
		/// Cell values are cast to string, so each checked column must hold text; any other value
		/// type would throw InvalidCastException.
		/// </summary>
		private string Celula(int linha, int coluna) { return (string)Grid.GridControl.Rows[linha].Cells[coluna].Value; }
		/// <summary>
		/// DoEvents lets messages posted by the click run before the caller asserts on their
		/// effects.
		/// </summary>
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		private void Ok() { C<Button>("okButton").PerformClick(); }

		/// <summary>
		/// Writes straight through the business layer, bypassing the form, and always sets a DSR
		/// tolerance of 1:30, which the print test later sees as 001:30.
		/// </summary>
		private static void Guarda(ushort codigo, string descricao, TipoSituacao tipo)
		{
			Situacao s = new Situacao();
			s.Codigo = codigo;
			s.Descricao = descricao;
			s.TipoSituacao = tipo;
			s.ToleranciaPerdaDSR = new Hora(1, 30);
			new SituacaoBiz(new Empresa("EMP")).Grava(ref s);
		}

		private void Preenche(string codigo, string descricao, TipoSituacao tipo)
		{
			C<WKTextBox>("codigoTextBox").Text = codigo;
			C<WKTextBox>("descricaoTextBox").Text = descricao;
			C<TipoSituacaoComboBox>("tipoSituacaoComboBox").SelectedEnumValue = tipo;
		}

		/// <summary>
		/// Reads back what is persisted for EMP, independent of what the grid shows.
		/// </summary>
		private static Situacao[] Gravadas()
		{
			return new SituacaoBiz(new Empresa("EMP")).Busca().ToArray();
		}

		[Fact]
		public void AbrirEmpresaListaAsSituacoesESugereOProximoCodigoLivre()
		{
			// Codes 1, 2 and 4 leave 3 as the first gap, which the form must propose as the next
			// code.
			Guarda(1, "Falta", TipoSituacao.Falta);
			Guarda(2, "Atraso", TipoSituacao.Atraso);
			Guarda(4, "Férias", TipoSituacao.Ferias);
			Assert.False(C<Panel>("dataPanel").Enabled);
			// The callback fills the open-company dialog with EMP and confirms it with OK.
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			// The dialog text lists both companies separated by bars.
			Assert.Contains("|EMP|OUTRA", dialogo.Texto);
			Assert.Equal("EMP", RadarInstance.EmpresaAtual.Codigo);
			Assert.Equal(3, Grid.GridControl.Rows.Count);
			// Rows follow code order, so the third row is code 4; column 1 holds the description.
			Assert.Equal("Férias", Celula(2, 1));
			Assert.Equal("3", C<WKTextBox>("codigoTextBox").Text);
			Assert.True(C<Panel>("dataPanel").Enabled);
			Assert.Equal("Cadastro de Situações - EMP", form.Text);
		}

		[Fact]
		public void IncluirGravaASituacaoEAMostraNaLista()
		{
			// Opens the company directly, skipping the dialog.
			RadarInstance.AbreEmpresa("EMP");
			Preenche("1", "Acidente", TipoSituacao.AcidenteTrabalho);
			C<CheckBox>("CatCheckBox").Checked = true;
			C<Button>("changeColorButton").BackColor = Color.Red;
			Estabilidade estabilidade = new Estabilidade();
			estabilidade.GeraEstabilidade = true;
			estabilidade.Prazo = 12;
			C<EstabilidadeUserControl>("estabilidadeUserControl").SetEstabilidade(estabilidade);
			// After each save the editor stays in inclusion and proposes the next free code, here
			// 2.
			Ok();
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
			Preenche("2", "Falta", TipoSituacao.Falta);
			C<HoraTextBox>("perdaHorasControl").Text = "01:30";
			C<HoraTextBox>("horasFaltasControl").Text = "00:45";
			Ok();

			Situacao[] gravadas = Gravadas();
			// Ids are assigned 1 and 2 in save order.
			Assert.Equal(new int[] { 1, 2 }, Array.ConvertAll(gravadas, delegate(Situacao s) { return s.Id; }));
			Assert.True(gravadas[0].GerarCAT);
			Assert.Equal(Color.Red.ToArgb(), gravadas[0].Color.ToArgb());
			Assert.Equal(12, gravadas[0].Estabilidade.Prazo);
			// "01:30" typed into the box is stored as 90 minutes, and "00:45" as 45.
			Assert.Equal(90, gravadas[1].ToleranciaPerdaDSR.TotalMinutos);
			Assert.Equal(45, gravadas[1].ToleranciaHorasFalta.TotalMinutos);
			// Columns 0 to 7 are code, description, type text, DSR loss, absence hours and three
			// yes/no flags; the accident record leaves both hour columns blank.
			Assert.Equal(new string[] { "1", "Acidente", "Acidente de Trabalho", "", "", "Sim", "Não", "Não" },
				Array.ConvertAll(new int[] { 0, 1, 2, 3, 4, 5, 6, 7 }, delegate(int c) { return Celula(0, c); }));
			// Hours are shown with a three-digit hour part.
			Assert.Equal("001:30", Celula(1, 3));
			Assert.Equal("000:45", Celula(1, 4));
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("3", C<WKTextBox>("codigoTextBox").Text);
		}

		[Fact]
		public void EscolherNaListaAlteraERenumeraComNovoCodigo()
		{
			Guarda(1, "Falta", TipoSituacao.Falta);
			RadarInstance.AbreEmpresa("EMP");
			// Selecting a row switches the editor to alteration, locks the original code and
			// copies it into the new-code box.
			Grid.GridControl.Rows[0].Selected = true;
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.False(C<WKTextBox>("codigoTextBox").Enabled);
			Assert.Equal("1", C<WKTextBox>("novoCodigoTextBox").Text);
			C<WKTextBox>("novoCodigoTextBox").Text = "7";
			C<WKTextBox>("descricaoTextBox").Text = "Falta não justificada";
			Ok();
			Situacao[] gravadas = Gravadas();
			Assert.Single(gravadas);
			// Renumbering keeps Id 1 and changes only Codigo to 7, so Id and Codigo are separate
			// values.
			Assert.Equal(1, gravadas[0].Id);
			Assert.Equal(7, gravadas[0].Codigo);
			Assert.Equal(1, Grid.GridControl.Rows.Count);
			Assert.Equal("7", Celula(0, 0));
			Assert.Equal("Falta não justificada", Celula(0, 1));
			Assert.Equal("Inclusão", C<Label>("acaoLabel").Text);
		}

		[Fact]
		public void CodigoExistenteDigitadoAbreASituacao()
		{
			Guarda(5, "Férias", TipoSituacao.Ferias);
			RadarInstance.AbreEmpresa("EMP");
			WKTextBox codigo = C<WKTextBox>("codigoTextBox");
			codigo.Text = "5";
			// OnValidating is protected, so it is invoked by reflection to run the check that
			// leaving the box would trigger; an existing code loads that record into the editor.
			typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(codigo, new object[] { new CancelEventArgs() });
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("Férias", C<WKTextBox>("descricaoTextBox").Text);
			Assert.Equal(TipoSituacao.Ferias, C<TipoSituacaoComboBox>("tipoSituacaoComboBox").TipoSituacaoSelecionada);
		}

		[Fact]
		public void ValidadoresImpedemOOk()
		{
			RadarInstance.AbreEmpresa("EMP");
			// Each action breaks exactly one field of an otherwise valid form; the last one turns
			// stability on with no term.
			Action[] erros = {
				delegate { C<WKTextBox>("descricaoTextBox").Text = ""; },
				delegate { C<TipoSituacaoComboBox>("tipoSituacaoComboBox").SelectedEnumValue = TipoSituacao.Nenhum; },
				delegate { C<WKTextBox>("codigoTextBox").Text = ""; },
				delegate { C<WKTextBox>("codigoTextBox").Text = "0"; },
				delegate { Estabilidade e = new Estabilidade(); e.GeraEstabilidade = true; C<EstabilidadeUserControl>("estabilidadeUserControl").SetEstabilidade(e); } };
			// mensagens[i] is the text expected for erros[i], so both arrays must stay in the same
			// order.
			string[] mensagens = { "É necessário informar uma descrição", "É necessário informar um tipo", "É necessário informar um código",
				"excede o tamanho permitido ou é 0(zero)", "É necessário informar o prazo da estabilidade" };
			for (int i = 0; i < erros.Length; i++)
			{
				// Resets the editor each round so the previous case's broken field does not carry
				// over.
				form.Editor.OnInclusao();
				Preenche("1", "Falta", TipoSituacao.Falta);
				erros[i]();
				Dialogo dialogo = new Dialogo();
				using (dialogo)
					Ok();
				Assert.Contains(mensagens[i], dialogo.Texto);
				// No failed OK may persist anything.
				Assert.Empty(Gravadas());
			}
		}

		[Fact]
		public void TipoDefineCatETolerancias()
		{
			RadarInstance.AbreEmpresa("EMP");
			TipoSituacaoComboBox tipo = C<TipoSituacaoComboBox>("tipoSituacaoComboBox");
			CheckBox cat = C<CheckBox>("CatCheckBox");
			// Every enum value is checked: CAT only for work accident, hour tolerances only for
			// Falta and Atraso, the two consider boxes for any type but Nenhum.
			foreach (TipoSituacao t in Enum.GetValues(typeof(TipoSituacao)))
			{
				tipo.SelectedEnumValue = t;
				Assert.Equal(t == TipoSituacao.AcidenteTrabalho, cat.Enabled);
				Assert.Equal(t == TipoSituacao.Falta || t == TipoSituacao.Atraso, C<HoraTextBox>("perdaHorasControl").Enabled);
				Assert.Equal(t == TipoSituacao.Falta || t == TipoSituacao.Atraso, C<HoraTextBox>("horasFaltasControl").Enabled);
				Assert.Equal(t != TipoSituacao.Nenhum, C<CheckBox>("considerarHorasTrabalhadasCheckBox").Enabled);
				Assert.Equal(t != TipoSituacao.Nenhum, C<CheckBox>("considerarDSRHECheckBox").Enabled);
			}
			// Leaving the accident type must also uncheck CAT, not only disable it.
			tipo.SelectedEnumValue = TipoSituacao.AcidenteTrabalho;
			cat.Checked = true;
			tipo.SelectedEnumValue = TipoSituacao.AuxilioDoenca;
			Assert.False(cat.Checked);
		}

		[Fact]
		public void FecharEReabrirAEmpresaMantemOsDados()
		{
			RadarInstance.AbreEmpresa("EMP");
			Preenche("1", "Falta", TipoSituacao.Falta);
			C<HoraTextBox>("horasFaltasControl").Text = "02:15";
			Ok();
			// Closing the company empties the grid, disables the data panel and updates status
			// panel 1.
			Menu("arquivoFecharEmpresaMenuItem");
			Assert.False(RadarInstance.TemEmpresaAberta);
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			Assert.False(C<Panel>("dataPanel").Enabled);
			Assert.Equal("Nenhuma empresa aberta", C<RadarStatusBar>("radarStatusBar").Panels[1].Text);
			// OUTRA shows no rows, so records are kept per company.
			RadarInstance.AbreEmpresa("OUTRA");
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			RadarInstance.AbreEmpresa("EMP");
			// The 02:15 saved earlier comes back as 002:15 after reopening EMP.
			Assert.Equal("002:15", Celula(0, 4));
			Grid.GridControl.Rows[0].Selected = true;
			Assert.Equal(new Hora(2, 15), C<HoraTextBox>("horasFaltasControl").HoraValue);
		}

		[Fact]
		public void ImprimirGravaAListaVisivelNumArquivo()
		{
			Guarda(3, "Atraso", TipoSituacao.Atraso);
			RadarInstance.AbreEmpresa("EMP");
			MenuItem configurar = C<MenuItem>("exibirConfigurarListaMenuItem");
			// OnSelect is protected and is invoked by reflection so the column submenu gets
			// filled, one item per grid column.
			typeof(MenuItem).GetMethod("OnSelect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(configurar, new object[] { EventArgs.Empty });
			Assert.Equal(8, configurar.MenuItems.Count);
			// Unchecking item 2 hides the type column, which is why the printed header goes from
			// Descrição straight to Perda DSR.
			configurar.MenuItems[2].PerformClick();
			Assert.False(configurar.MenuItems[2].Checked);
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				Menu("arquivoImprimirMenuItem");
			// The printed file's path is taken from the dialog text by pattern, and the file is
			// deleted once read.
			string arquivo = Regex.Match(dialogo.Texto, @"\S+impressao-\S+\.txt").Value;
			string[] linhas = File.ReadAllLines(arquivo);
			File.Delete(arquivo);
			Assert.Equal("Cadastro de Situações - EMP", linhas[0]);
			Assert.StartsWith("Código  Descrição  Perda DSR  Horas Falta", linhas[3]);
			Assert.StartsWith("3       Atraso        001:30", linhas[5]);
		}

		[Fact]
		public void BarrasDeFerramentasEStatusAlternam()
		{
			MenuItem ferramentas = C<MenuItem>("exibirBarraFerramentasMenuItem");
			MenuItem status = C<MenuItem>("exibirBarraStatusMenuItem");
			// The toolbar starts visible; each click toggles both its visibility and the menu
			// check mark.
			Assert.True(ferramentas.Checked);
			Menu("exibirBarraFerramentasMenuItem");
			Menu("exibirBarraStatusMenuItem");
			Assert.False(C<RadarToolBar>("radarToolBar").Visible || ferramentas.Checked);
			Assert.False(C<RadarStatusBar>("radarStatusBar").Visible || status.Checked);
			Menu("exibirBarraFerramentasMenuItem");
			Assert.True(C<RadarToolBar>("radarToolBar").Visible && ferramentas.Checked);
		}

		[Fact]
		public void AtualizarLimparEIncluir()
		{
			Guarda(1, "Falta", TipoSituacao.Falta);
			RadarInstance.AbreEmpresa("EMP");
			// Code 2 is saved after the company is opened, so it appears only after Atualizar
			// reloads the list.
			Guarda(2, "Atraso", TipoSituacao.Atraso);
			Menu("exibirAtualizarMenuItem");
			Assert.Equal(2, Grid.GridControl.Rows.Count);
			Assert.Equal("3", C<WKTextBox>("codigoTextBox").Text);
			Grid.GridControl.Rows[1].Selected = true;
			C<WKTextBox>("descricaoTextBox").Text = "mudada";
			// Limpar restores the selected record's saved values and stays in alteration; Incluir
			// then clears the fields and proposes code 3.
			Menu("editarLimparMenuItem");
			Assert.Equal("Atraso", C<WKTextBox>("descricaoTextBox").Text);
			Assert.False(form.Editor.EmInclusao);
			Menu("editarIncluirMenuItem");
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("", C<WKTextBox>("descricaoTextBox").Text);
			Assert.Equal("3", C<WKTextBox>("codigoTextBox").Text);
		}

		[Fact]
		public void SobreEAjudaMostramONomeEOsMenus()
		{
			string[] itens = { "ajudaSobreMenuItem", "ajudaConteudoIndiceMenuItem", "ajudaAjudaRadarMenuItem" };
			// textos[i] is what itens[i] must show; the third text comes from the environment's
			// Dados.
			string[] textos = { "Situações\nVersão 1.0.0.0", "Abrir Empresa... - Abre uma empresa", ambiente.Dados };
			for (int i = 0; i < itens.Length; i++)
			{
				Dialogo dialogo = new Dialogo();
				using (dialogo)
					Menu(itens[i]);
				Assert.Contains(textos[i], dialogo.Texto);
			}
			// The ampersand marks the menu mnemonic.
			Assert.Equal("&Sobre Situações", C<MenuItem>("ajudaSobreMenuItem").Text);
		}
	}
}
