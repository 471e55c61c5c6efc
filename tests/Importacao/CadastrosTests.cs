/*
 * JanelaLeiaute drives the modal import/export window through a Dialogo: it clicks the menu, fills
 * the file box, runs, and returns the report text. CadastrosTests opens the Situações MainForm,
 * exports the situations of company A, appends two hand-written lines and imports the file into
 * company B. It then compares the grid rows and the stored colour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DFSituac;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.Importacao
{
	/// <summary>Janela de importação/exportação aberta pelo menu de um cadastro (modal, atendida por um Dialogo).</summary>
	public static class JanelaLeiaute
	{
		/// <summary>Clica o menu, põe o arquivo, executa, fecha a janela e devolve o relatório.</summary>
		public static string Executa(MenuItem menu, string arquivo)
		{
			// Set inside the handler while the modal window is open and read after it closes.
			string relatorio = null;
			using (new Dialogo(delegate(Form f)
			{
				// Find with true searches nested controls, and [0] expects the control to exist.
				f.Controls.Find("arquivoTextBox", true)[0].Text = arquivo;
				((Button)f.Controls.Find("executarButton", true)[0]).PerformClick();
				relatorio = f.Controls.Find("resultadoTextBox", true)[0].Text;
				f.Close();
			}))
			{
				// The click blocks in the modal window until the Dialogo timer handler closes it.
				// DoEvents then processes the messages left behind before the timer is disposed.
				menu.PerformClick();
				Application.DoEvents();
			}
			return relatorio;
		}
	}

	/// <summary>Exportação e importação de situações pelos comandos do Cadastro de Situações (008).</summary>
	public class CadastrosTests : IDisposable
	{
		private Ambiente ambiente = new Ambiente("Situações", "Cadastro de Situações", "A", "B");
		private MainForm form;

		public CadastrosTests()
		{
			// Static events of SituacaoRegistroEditor are cleared so forms from earlier tests stop
			// receiving them.
			Ambiente.LimpaEventos(typeof(SituacaoRegistroEditor));
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			ambiente.Dispose();
		}

		private string[] Linha(int linha)
		{
			// The grid is read through its private field "wkGrid", cell by cell as strings.
			DataGridViewRow row = Ambiente.Campo<WKGrid>(form, "wkGrid").GridControl.Rows[linha];
			string[] textos = new string[row.Cells.Count];
			for (int c = 0; c < textos.Length; c++)
				textos[c] = (string)row.Cells[c].Value;
			return textos;
		}

		[Fact]
		public void SituacoesDeAImportadasEmBComALinhaRuimApontada()
		{
			// The semicolon and quotes in the description exercise quoting in the ';'-delimited
			// file.
			Situacao falta = new Situacao { Codigo = 1, Descricao = "Falta; \"injustificada\"", TipoSituacao = TipoSituacao.Falta, ToleranciaHorasFalta = new Hora(0, 45) };
			Situacao acidente = new Situacao { Codigo = 2, Descricao = "Acidente", TipoSituacao = TipoSituacao.AcidenteTrabalho, GerarCAT = true, Color = Color.Red };
			new SituacaoBiz(new Empresa("A")).Grava(ref falta);
			new SituacaoBiz(new Empresa("A")).Grava(ref acidente);
			string arquivo = Path.Combine(ambiente.Dados, "situacoes.txt");
			MenuItem importar = Ambiente.Campo<MenuItem>(form, "importacaoMenuItem"), exportar = Ambiente.Campo<MenuItem>(form, "exportacaoMenuItem");

			RadarInstance.AbreEmpresa("A");
			string[][] emA = { Linha(0), Linha(1) };
			Assert.Contains("2 registro(s) exportado(s)", JanelaLeiaute.Executa(exportar, arquivo));
			// The third line has an invalid type text, "Atrasado". The fourth leaves the times and
			// the colour blank.
			File.AppendAllText(arquivo, "3;Atraso;Atrasado;00:10;00:10;N;N;N;#000000\r\n4;Suspensão;Suspensao;;;N;N;N;\r\n");
			RadarInstance.AbreEmpresa("B");
			string relatorio = JanelaLeiaute.Executa(importar, arquivo);

			Assert.Contains("Linha 3: campo \"Tipo\": valor \"Atrasado\" inválido (TipoSituacao)", relatorio);
			Assert.Contains("3 registro(s) importado(s), 1 linha(s) com erro.", relatorio);
			Assert.Equal(emA[0], Linha(0));
			Assert.Equal(emA[1], Linha(1));
			Assert.Equal("Suspensão", Linha(2)[1]);
			// The red colour of situation 2 survives the round trip from A to B.
			Assert.Equal(Color.Red.ToArgb(), new SituacaoBiz(new Empresa("B")).Existe(2).Color.ToArgb());
		}
	}
}
