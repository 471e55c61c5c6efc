/*
 * Tests of the framework pieces under the Radar screens. The first test uses an Ambiente with
 * companies A and B to show how BaseBiz-derived classes assign ids, refuse duplicate codes and
 * follow the open company. The other tests build WinForms controls in memory and bind them by
 * property path through FormDataBinder. They then check what Mostra writes to each control and
 * what Recupera writes back, including through a RegistroEditor that edits a copy.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.Framework
{
	public class FrameworkTests
	{
		private static Situacao Nova(ushort codigo, string descricao)
		{
			Situacao s = new Situacao();
			s.Codigo = codigo;
			s.Descricao = descricao;
			return s;
		}

		[Fact]
		public void BizGravaComIdsNovosRecusaCodigoRepetidoEUsaAEmpresaAberta()
		{
			using (new Ambiente("t", "t", "A", "B"))
			{
				SituacaoBiz semEmpresa = new SituacaoBiz();
				SituacaoBiz a = new SituacaoBiz(new Empresa("A"));
				// s2 is saved first and gets Id 1, then s1 gets Id 2: Ids follow save order, not
				// code.
				Situacao s2 = Nova(2, "dois"), s1 = Nova(1, "um");
				a.Grava(ref s2);
				a.Grava(ref s1);
				Assert.Equal(1, s2.Id);
				Assert.Equal(2, s1.Id);
				s2.Codigo = 3;
				// s2 already has an Id, so this save changes its code from 2 to 3 instead of
				// adding a record.
				a.Grava(ref s2);
				// Busca returns the records ordered by code, 1 then 3.
				Assert.Equal(new ushort[] { 1, 3 }, a.Busca().ConvertAll(delegate(Situacao s) { return s.Codigo; }).ToArray());
				Assert.Equal("dois", a.Existe(3).Descricao);
				Assert.Null(a.Existe(2));
				Situacao repetida = Nova(1, "outra");
				// The duplicate code 1 is refused, and the message names the existing record as
				// "código 1: um".
				Exception erro = Assert.Throws<WKBizException>(delegate { a.Grava(ref repetida); });
				Assert.Contains("código 1: um", erro.Message);

				// A Biz made without a company reads whichever company is open: none at first,
				// then A with its 2 records, then B, which is empty.
				Assert.Empty(semEmpresa.Busca());
				RadarInstance.AbreEmpresa("A");
				Assert.Equal(2, semEmpresa.Busca().Count);
				RadarInstance.AbreEmpresa("B");
				Assert.Empty(semEmpresa.Busca());
			}
		}

		[Fact]
		public void BinderMostraERecuperaCadaTipoDeControle()
		{
			WKTextBox codigo = new WKTextBox(), descricao = new WKTextBox();
			TipoSituacaoComboBox tipo = new TipoSituacaoComboBox();
			HoraTextBox horas = new HoraTextBox();
			// With mask "00:00" and prompt '0', unfilled positions read as zero, so the text
			// "12:3" later becomes 12:30.
			horas.Mask = "00:00";
			horas.PromptChar = '0';
			CheckBox cat = new CheckBox();
			FormDataBinder binder = new FormDataBinder();
			binder.SetBindProperty(codigo, "Codigo");
			binder.SetBindProperty(descricao, "Descricao");
			binder.SetBindProperty(tipo, "TipoSituacao");
			binder.SetBindProperty(horas, "ToleranciaHorasFalta");
			binder.SetBindProperty(cat, "GerarCAT");
			Situacao s = Nova(0, "x");
			s.TipoSituacao = TipoSituacao.AcidenteTrabalho;
			s.ToleranciaHorasFalta = new Hora(1, 5);
			s.GerarCAT = true;
			RegistroCollection registros = new RegistroCollection();
			registros.Add(new Registro(s, s));
			binder.Mostra(registros);
			// A Codigo of 0 is shown as an empty box.
			Assert.Equal("", codigo.Text);
			Assert.Equal("Acidente de Trabalho", tipo.Text);
			Assert.Equal(new Hora(1, 5), horas.HoraValue);
			Assert.True(cat.Checked);

			codigo.Text = "12";
			tipo.SelectedEnumValue = TipoSituacao.Falta;
			horas.Text = "12:3";
			cat.Checked = false;
			// Binding the box to an empty property name unbinds it, so Recupera leaves Descricao
			// at "x".
			binder.SetBindProperty(descricao, "");
			descricao.Text = "não recuperada";
			binder.Recupera(registros);
			Assert.Equal(12, s.Codigo);
			Assert.Equal(TipoSituacao.Falta, s.TipoSituacao);
			Assert.Equal(new Hora(12, 30), s.ToleranciaHorasFalta);
			Assert.False(s.GerarCAT);
			Assert.Equal("x", s.Descricao);
		}

		[Fact]
		public void BinderRecuperaCaixaEmBrancoComoZeroNumDecimal()
		{
			WKTextBox valor = new WKTextBox();
			FormDataBinder binder = new FormDataBinder();
			// Recupera reads a blank box into the decimal property as 0, overwriting 85.4.
			binder.SetBindProperty(valor, "ValorContribuicao");
			AnotacaoCTPSContribuicaoSindical contribuicao = new AnotacaoCTPSContribuicaoSindical();
			contribuicao.ValorContribuicao = 85.4m;
			RegistroCollection registros = new RegistroCollection();
			registros.Add(new Registro(contribuicao, contribuicao));
			binder.Recupera(registros);
			Assert.Equal(0m, contribuicao.ValorContribuicao);
		}

		[Fact]
		public void EditorRecuperaNaCopiaSemMudarOObjetoInicialNemOsDeDentro()
		{
			CentroCusto centro = new CentroCusto();
			centro.Endereco.Bairro = "Centro";
			WKTextBox bairro = new WKTextBox();
			FormDataBinder binder = new FormDataBinder();
			binder.SetBindProperty(bairro, "Endereco.Bairro");
			RegistroEditor editor = new RegistroEditor();
			// The editor raises these events, and the handlers move data between the registros and
			// the binder.
			editor.MostraRegistros += delegate(object sender, RegistroEventArgs e) { binder.Mostra(e.Registros); };
			editor.RecuperaRegistros += delegate(object sender, RegistroEventArgs e) { binder.Recupera(e.Registros); };
			editor.EditaRegistros(centro);
			bairro.Text = "Trindade";
			// Recupera writes into the editor's copy (Editado), so the nested Endereco of the
			// original keeps "Centro".
			editor.Recupera();
			Assert.Equal("Trindade", ((CentroCusto)editor.Selecionados[0].Editado).Endereco.Bairro);
			Assert.Equal("Centro", centro.Endereco.Bairro);
		}
	}
}
