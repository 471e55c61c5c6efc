/*
 * Drives the scale register end to end. The tests store three work schedules, seed scales through
 * EscalaBiz, open a company, edit through MainForm's boxes and buttons, and check the composition
 * grid, the stored Escala and the simulation output. A scale is a cycle of positions, each a
 * schedule id with a system type and hours, counted from the scale's start date.
 * DocumentoSimulacaoEscala maps each day of a period onto that cycle and writes the report.
 * Protected control methods and private layout-form fields are reached by reflection, and modal
 * boxes are handled in Dialogo scopes whose Texto is read afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DFEscala;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Radar.Tests.DFEscala
{
	/// <summary>Os trabalhos do Cadastro de Escalas pelo MainForm, o EscalaRegistroEditor e o DocumentoSimulacaoEscala.</summary>
	public class EscalasTests : IDisposable
	{
		// Ids dos horários de Horarios(): os do sistema (DSR 1, DSR combinado extra fixo 2) são criados antes.
		private const int Dsr = 1, DsrFixo = 2, Comercial = 5, Sabado = 6, Noturno = 7;

		/// <summary>
		/// Initialised before the constructor body runs, so its companies exist when
		/// Horarios("EMP") stores into them.
		/// </summary>
		private Ambiente ambiente = new Ambiente("Escalas", "Cadastro de Escalas", "EMP", "OUTRA");
		private MainForm form;

		public EscalasTests()
		{
			// The schedules are stored before any test opens EMP, since the tests look them up in
			// the form's schedule list by id.
			Horarios("EMP");
			form = new MainForm();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			ambiente.Dispose();
		}

		#region Auxiliares

		/// <summary>Comercial 08-12 13-17 (8h, código 1), Sábado 08-12 (4h, código 2), Noturno 22-06 (8h, código 3).</summary>
		private static void Horarios(string empresa)
		{
			HorarioBiz biz = new HorarioBiz(new Empresa(empresa));
			// Each row holds flat start/end hour pairs, and half the length is the turn count: two
			// for Comercial and one for each of the others. The pair 22 to 6 runs past midnight.
			int[][] turnos = { new int[] { 8, 12, 13, 17 }, new int[] { 8, 12 }, new int[] { 22, 6 } };
			string[] nomes = { "Comercial", "Sábado", "Noturno" };
			for (int i = 0; i < 3; i++)
			{
				Horario h = new Horario();
				h.Codigo = (ushort)(i + 1);
				h.Descricao = nomes[i];
				TurnoHorario[] t = new TurnoHorario[turnos[i].Length / 2];
				for (int j = 0; j < t.Length; j++)
				{
					t[j] = new TurnoHorario();
					t[j].HoraInicio = new Hora(turnos[i][2 * j], 0);
					t[j].HoraFim = new Hora(turnos[i][2 * j + 1], 0);
				}
				h.SetTurnosHorario(t);
				biz.Grava(ref h);
			}
		}

		/// <summary>
		/// Builds one cycle position with its hours given in minutes, so 440 becomes 07:20 and 270
		/// becomes 04:30.
		/// </summary>
		private static Escala.HorarioEscala P(int id, TipoHorarioSistema tipo = TipoHorarioSistema.Desativado, int minutos = 0)
		{
			Escala.HorarioEscala p = new Escala.HorarioEscala();
			p.IdHorario = id;
			p.TipoHorarioSistema = tipo;
			p.Horas = new Hora(0, minutos);
			return p;
		}

		private static Escala Guarda(ushort codigo, string descricao, params Escala.HorarioEscala[] posicoes)
		{
			Escala e = new Escala();
			e.CodEscala = codigo;
			e.Descricao = descricao;
			// Every seeded scale starts on the same Monday, which the simulation tests treat as
			// position 0 of its cycle.
			e.DataInicio = new DateTime(2024, 6, 3);
			e.SetHorariosEscala(posicoes);
			new EscalaBiz(new Empresa("EMP")).Grava(ref e);
			return e;
		}

		private static Escala[] Gravadas(string empresa = "EMP")
		{
			return new EscalaBiz(new Empresa(empresa)).Busca();
		}

		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		private HorariosSelecionadosGrid Composicao { get { return C<HorariosSelecionadosGrid>("horariosSelecionadosGrid"); } }
		private static string Celula(WKGrid grid, int linha, int coluna) { return (string)grid.GridControl.Rows[linha].Cells[coluna].Value; }
		/// <summary>
		/// Returns one cell text per column, with ColumnCount setting the array length.
		/// </summary>
		private static string[] Linha(WKGrid grid, int linha)
		{
			string[] textos = new string[grid.GridControl.ColumnCount];
			for (int c = 0; c < textos.Length; c++) textos[c] = Celula(grid, linha, c);
			return textos;
		}
		/// <summary>
		/// Reads a private field declared on RadarLeiauteForm from f. f must derive from that
		/// class, and an unknown name makes GetField return null and the call fail.
		/// </summary>
		private static T Leiaute<T>(Form f, string nome) { return (T)typeof(RadarLeiauteForm).GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f); }
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		private void Ok() { C<Button>("okButton").PerformClick(); }
		/// <summary>
		/// Invokes a protected Control method such as OnLeave or OnValidating, running that event's
		/// handling without moving focus.
		/// </summary>
		private static void Chama(Control controle, string metodo, EventArgs e) { typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controle, new object[] { e }); }

		private void Preenche(string codigo, string descricao, string inicio)
		{
			C<WKTextBox>("codigoTextBox").Text = codigo;
			// The Leave handling runs on the code before the description and start date are set.
			Chama(C<WKTextBox>("codigoTextBox"), "OnLeave", EventArgs.Empty);
			C<WKTextBox>("descricaoTextBox").Text = descricao;
			C<DataTextBox>("inicioEscalaDataTextBox").Text = inicio;
		}

		private static void Seleciona(WKGrid grid, int linha)
		{
			// The selection is cleared first so only the wanted row is selected; a negative index,
			// as FindIndex gives for an unknown id, leaves no row selected.
			grid.GridControl.ClearSelection();
			if (linha >= 0) grid.GridControl.Rows[linha].Selected = true;
		}

		/// <summary>Escolhe o horário na lista de horários e tecla ">".</summary>
		private void Adiciona(params int[] ids)
		{
			foreach (int id in ids)
			{
				// The grid is fetched on each pass, and its DataSource is cast to Horario[] to
				// find the row whose Id matches.
				WKGrid horarios = C<WKGrid>("gridHorarios");
				Seleciona(horarios, Array.FindIndex((Horario[])horarios.DataSource, delegate(Horario h) { return h.Id == id; }));
				C<Button>("AdicionaHorarioButton").PerformClick();
			}
		}

		private string Mensagem(Action acao)
		{
			// Texto is read after the scope ends, so the Dialogo is declared outside the using.
			Dialogo dialogo = new Dialogo();
			using (dialogo)
				acao();
			return dialogo.Texto;
		}

		#endregion

		[Fact]
		public void AbrirEmpresaListaEscalasEHorariosESugereOCodigo()
		{
			Guarda(1, "Escala 6x1", P(Comercial));
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			// A list row holds the code, the description and the start date.
			Assert.Equal(new string[] { "1", "Escala 6x1", "03/06/2024" }, Linha(Grid, 0));
			WKGrid horarios = C<WKGrid>("gridHorarios");
			// The schedule list holds seven rows, among them the three seeded schedules and, at
			// row 3, the DSR system schedule with code 251.
			Assert.Equal(7, horarios.GridControl.Rows.Count);
			Assert.Equal(new string[] { "251", "DSR" }, Linha(horarios, 3));
			// Code 1 is taken, so 2 is offered.
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
			Assert.Equal("Cadastro de Escalas - EMP", form.Text);
		}

		[Fact]
		public void IncluirEscalaComHorariosEDSRGravaEMostraNaLista()
		{
			RadarInstance.AbreEmpresa("EMP");
			Preenche("1", "Escala 6x1", "03/06/2024");
			Assert.Equal("Segunda-feira", C<Label>("DiaSemanaLabel").Text);
			// The DSR Sunday option stays disabled until a DSR position is in the composition.
			Assert.False(C<TipoDomingoDSRComboBox>("tipoDomingoDSRComboBox").Enabled);
			Adiciona(Comercial, Comercial, Comercial, Comercial, Comercial, Sabado, Dsr);
			Assert.True(C<TipoDomingoDSRComboBox>("tipoDomingoDSRComboBox").Enabled);
			// DSR hours are the average of the days since the previous DSR. Five 8-hour days and a
			// 4-hour Saturday give 44/6 hours, which is 07:20 and is stored as 440 minutes.
			Assert.Equal(new string[] { "09/06/2024", "Domingo", "251", "DSR", "07:20" }, Linha(Composicao, 6));
			Assert.Equal(new string[] { "08/06/2024", "Sábado", "2", "Sábado", "04:00" }, Linha(Composicao, 5));
			Ok();

			Escala gravada = Gravadas()[0];
			Assert.Equal(1, gravada.Id);
			// Positions are stored in the order added, as ids 5, 6 and 1, and the DSR position
			// gets type Dsr.
			Assert.Equal(new int[] { 5, 5, 5, 5, 5, 6, 1 }, Array.ConvertAll(gravada.GetHorariosEscala(), delegate(Escala.HorarioEscala p) { return p.IdHorario; }));
			Assert.Equal(TipoHorarioSistema.Dsr, gravada.GetHorariosEscala(6).TipoHorarioSistema);
			Assert.Equal(440, gravada.GetHorariosEscala(6).Horas.TotalMinutos);
			Assert.Equal(new string[] { "1", "Escala 6x1", "03/06/2024" }, Linha(Grid, 0));
			// After saving, the editor is back in inclusion, offers code 2 and has an empty
			// composition.
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
			Assert.Equal(0, Composicao.GridControl.Rows.Count);
		}

		[Fact]
		public void EscolherNaListaTrocaRetiraPosicoesERenumera()
		{
			Guarda(1, "Escala", P(Comercial), P(Comercial), P(Sabado), P(Dsr, TipoHorarioSistema.Dsr, 400));
			RadarInstance.AbreEmpresa("EMP");
			Seleciona(Grid, 0);
			// Selecting the row opens the scale for alteration: the original code is frozen and
			// offered in the new-code box.
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.False(C<WKTextBox>("codigoTextBox").Enabled);
			Assert.Equal("1", C<WKTextBox>("novoCodigoTextBox").Text);
			Assert.Equal(4, Composicao.RowCount);

			Seleciona(Composicao, 0);
			// With composition row 0 selected, adding Noturno replaces that position instead of
			// appending, so the count stays at four.
			Adiciona(Noturno);
			Assert.Equal(new string[] { "03/06/2024", "Segunda-feira", "3", "Noturno", "08:00" }, Linha(Composicao, 0));
			// After the replacement, the Inicial object of the selected item still has Comercial
			// at position 0.
			Assert.Equal(Comercial, ((Escala)form.Editor.Selecionados[0].Inicial).GetHorariosEscala(0).IdHorario);
			Seleciona(Composicao, 1);
			C<Button>("RemoveHorarioButton").PerformClick();
			// Removing row 1 moves Sábado up and gives it the second day's date and weekday; the
			// count goes from four to three.
			Assert.Equal(new string[] { "04/06/2024", "Terça-feira", "2", "Sábado", "04:00" }, Linha(Composicao, 1));
			Seleciona(Composicao, 1);
			// The Delete key on the grid removes the selected row as the button does, leaving
			// Noturno and DSR.
			Chama(Composicao.GridControl, "OnKeyDown", new KeyEventArgs(Keys.Delete));
			Assert.Equal(2, Composicao.RowCount);
			C<WKTextBox>("novoCodigoTextBox").Text = "7";
			C<WKTextBox>("descricaoTextBox").Text = "Noturno e DSR";
			Ok();

			Escala gravada = Gravadas()[0];
			// The stored Id stays 1 while the code becomes 7.
			Assert.Equal(new object[] { (ushort)1, (ushort)7, "Noturno e DSR" }, new object[] { gravada.Id, gravada.CodEscala, gravada.Descricao });
			Assert.Equal(new int[] { Noturno, Dsr }, Array.ConvertAll(gravada.GetHorariosEscala(), delegate(Escala.HorarioEscala p) { return p.IdHorario; }));
			Assert.Equal(new string[] { "7", "Noturno e DSR", "03/06/2024" }, Linha(Grid, 0));
			// With only code 7 in use the suggestion is 1, the first free code.
			Assert.Equal("1", C<WKTextBox>("codigoTextBox").Text);
		}

		[Fact]
		public void CodigoExistenteDigitadoAbreAEscala()
		{
			Guarda(5, "Revezamento", P(Noturno));
			RadarInstance.AbreEmpresa("EMP");
			WKTextBox codigo = C<WKTextBox>("codigoTextBox");
			codigo.Text = "5";
			// OnValidating with an existing code loads that scale; its first position shows code
			// 3, which is Noturno's.
			Chama(codigo, "OnValidating", new CancelEventArgs());
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("Revezamento", C<WKTextBox>("descricaoTextBox").Text);
			Assert.Equal("3", Linha(Composicao, 0)[2]);
		}

		[Fact]
		public void ItemSelecionadoAbreAEscalaAoCarregar()
		{
			// P(0) makes a position with schedule id 0, which the later tests show as code 0 with
			// 00:00.
			Escala escala = Guarda(4, "Doze por trinta e seis", P(Comercial), P(0));
			using (MainForm outro = new MainForm())
			{
				// ItemSelecionado is set on a second form before it is shown and after EMP is
				// opened. Showing that form loads the scale for alteration and resets the property
				// to 0.
				outro.ItemSelecionado = escala.Id;
				RadarInstance.AbreEmpresa("EMP");
				outro.Show();
				Assert.False(outro.Editor.EmInclusao);
				Assert.Equal("Doze por trinta e seis", Ambiente.Campo<WKTextBox>(outro, "descricaoTextBox").Text);
				Assert.Equal(0, outro.ItemSelecionado);
			}
		}

		[Fact]
		public void ValidadoresImpedemOOk()
		{
			RadarInstance.AbreEmpresa("EMP");
			// Each erros[i] makes one change to an otherwise valid scale, and mensagens[i] is the
			// expected text. The cases are an empty description, an empty code, code 0, an empty
			// start date, a start beyond the allowed range, a DSR swap without its schedule, no
			// positions at all, and a fixed extra DSR with no hours.
			Action[] erros = {
				delegate { C<WKTextBox>("descricaoTextBox").Text = ""; },
				delegate { C<WKTextBox>("codigoTextBox").Text = ""; },
				delegate { C<WKTextBox>("codigoTextBox").Text = "0"; },
				delegate { C<DataTextBox>("inicioEscalaDataTextBox").Text = "00/00/0000"; },
				delegate { C<DataTextBox>("inicioEscalaDataTextBox").Text = "01/01/2027"; },
				delegate { C<TipoDomingoDSRComboBox>("tipoDomingoDSRComboBox").SelectedEnumValue = TipoDomingoDSR.ComporNoProcessamento;
					C<TipoTrocaDSRComboBox>("tipoTrocaDSRComboBox").SelectedEnumValue = TipoTrocaDSR.TrocarHorario; },
				delegate { for (int j = 0; j < 2; j++) { Seleciona(Composicao, 0); C<Button>("RemoveHorarioButton").PerformClick(); } },
				delegate { Adiciona(DsrFixo); } };
			string[] mensagens = { "\"Descrição\" deve ser informado", "\"Código\" deve ser informado", "\"Código\" possui um valor que excede",
				"\"Início da Escala\" deve ser informado!", "entre 01/01/1927 e 31/12/2026", "Horário deve ser informado para troca de DSR",
				"Ao menos um horário deve ser selecionado", "As horas do DSR combinado extra fixo devem ser informadas" };
			for (int i = 0; i < erros.Length; i++)
			{
				// Each round restarts inclusion and rebuilds a valid scale of Comercial and DSR
				// before applying its one change.
				form.Editor.OnInclusao();
				Preenche("1", "Escala", "03/06/2024");
				Adiciona(Comercial, Dsr);
				erros[i]();
				Assert.Contains(mensagens[i], Mensagem(Ok));
				// Nothing may be stored after a refused OK.
				Assert.Empty(Gravadas());
			}
		}

		[Fact]
		public void DomingoETrocaDoDSRSeguemAComposicaoEOHorarioDaTroca()
		{
			RadarInstance.AbreEmpresa("EMP");
			TipoDomingoDSRComboBox domingo = C<TipoDomingoDSRComboBox>("tipoDomingoDSRComboBox");
			TipoTrocaDSRComboBox troca = C<TipoTrocaDSRComboBox>("tipoTrocaDSRComboBox");
			HorarioTextBox horario = C<HorarioTextBox>("horarioTextBox");
			Preenche("1", "Escala", "03/06/2024");
			Adiciona(Comercial, Dsr);
			// Composing the Sunday in processing enables the swap type and its schedule box.
			domingo.SelectedEnumValue = TipoDomingoDSR.ComporNoProcessamento;
			Assert.True(troca.Enabled && horario.Enabled);
			troca.SelectedEnumValue = TipoTrocaDSR.TrocarHorario;
			// 251 is the DSR system schedule: the box gives no id for it, and validating reports
			// it as not registered.
			horario.Text = "251";
			Assert.Equal(0, horario.IdHorario);
			Assert.Contains("Horário 251 não cadastrado!", Mensagem(delegate { Chama(horario, "OnValidating", new CancelEventArgs()); }));
			// Code 3 is Noturno, so the stored swap schedule id is 7.
			horario.Text = "3";
			Ok();
			Escala gravada = Gravadas()[0];
			Assert.Equal(new object[] { TipoDomingoDSR.ComporNoProcessamento, TipoTrocaDSR.TrocarHorario, Noturno },
				new object[] { gravada.TipoDomingoDSR, gravada.TipoTrocaDSR, gravada.IdHorarioTrocaDSR });

			Seleciona(Grid, 0);
			// Reloading the scale shows the swap schedule by its code.
			Assert.Equal("3", horario.Text);
			// Turning composition off disables both swap fields and resets them.
			domingo.SelectedEnumValue = TipoDomingoDSR.NaoComporNoProcessamento;
			Assert.False(troca.Enabled || horario.Enabled);
			Assert.Equal(new object[] { TipoTrocaDSR.NaoTrocarHorario, "" }, new object[] { troca.TipoTrocaDSRSelecionado, horario.Text });
			domingo.SelectedEnumValue = TipoDomingoDSR.ComporNoProcessamento;
			// Removing the DSR position (row 1) disables the Sunday option and sets it back to not
			// composing.
			Seleciona(Composicao, 1);
			C<Button>("RemoveHorarioButton").PerformClick();
			Assert.False(domingo.Enabled);
			Assert.Equal(TipoDomingoDSR.NaoComporNoProcessamento, domingo.TipoDomingoDSRSelecionado);
		}

		[Fact]
		public void SimularMostraOsDiasDoPeriodoEORelatorio()
		{
			Guarda(1, "Escala 6x1", P(Comercial), P(Comercial), P(Comercial), P(Comercial), P(Comercial), P(Sabado), P(Dsr, TipoHorarioSistema.Dsr, 440));
			RadarInstance.AbreEmpresa("EMP");
			DataTextBox inicio = C<DataTextBox>("inicioSimulacaoDataTextBox"), fim = C<DataTextBox>("fimSimulacaoDataTextBox");
			Button simular = C<WKButton>("simularButton");
			// Before a scale is selected, the simulation has no positions to run.
			Assert.Contains("A escala não possui horários!", Mensagem(delegate { fim.Text = "14/06/2024"; simular.PerformClick(); }));
			Seleciona(Grid, 0);
			inicio.Text = "01/06/2024";
			fim.Text = "00/00/0000";
			Assert.Contains("Campo \"Fim\" deve ser informado!", Mensagem(simular.PerformClick));
			fim.Text = "31/05/2024";
			Assert.Contains("A data final de simulação deve ser maior do que a data inicial.", Mensagem(simular.PerformClick));
			fim.Text = "14/06/2024";
			// The start date is changed in the editor without saving, and the expected rows count
			// the cycle from the edited date. The first period day lies three days before it, at
			// position (-3 mod 7) = 4, which is Comercial. The tenth day lies six days after it,
			// at position 6, which is the DSR.
			C<DataTextBox>("inicioEscalaDataTextBox").Text = "04/06/2024";

			string[] primeira = null, decima = null;
			string relatorio = null;
			Dialogo dialogo = new Dialogo(delegate(Form f)
			{
				WKGrid dias = Ambiente.Campo<WKGrid>(f, "simulacaoGrid");
				// There are fourteen rows, one per day of the period, with both ends included.
				Assert.Equal(14, dias.GridControl.Rows.Count);
				primeira = Linha(dias, 0);
				decima = Linha(dias, 9);
				// The report box is modal and opens inside PerformClick, so a WinForms timer
				// ticking every 50 ms on the UI thread looks for it. When found, the timer copies
				// the text of its first two controls and closes it.
				Timer visor = new Timer();
				visor.Interval = 50;
				visor.Tick += delegate
				{
					foreach (Form aberto in Application.OpenForms)
						if (aberto.Modal && aberto.Text.StartsWith("Simulação de Escala - "))
						{
							visor.Stop();
							relatorio = aberto.Controls[0].Text + "|" + aberto.Controls[1].Text;
							aberto.Close();
							return;
						}
				};
				visor.Start();
				Ambiente.Campo<Button>(f, "relatorioButton").PerformClick();
				visor.Dispose();
				f.Close();
			});
			using (dialogo)
				simular.PerformClick();
			Assert.Contains("Escala 1 - Escala 6x1, de 01/06/2024 a 14/06/2024", dialogo.Texto);
			Assert.Equal(new string[] { "01/06/2024", "Sábado", "1", "Comercial", "08:00" }, primeira);
			Assert.Equal(new string[] { "10/06/2024", "Segunda-feira", "251", "DSR", "07:20" }, decima);
			Assert.Contains("10/06/2024 Segunda-feira  251 DSR", relatorio);
			// The text after "Arquivo: " is the report file's path, and the file is deleted once
			// its existence is checked.
			string arquivo = relatorio.Substring(relatorio.IndexOf("Arquivo: ") + 9);
			Assert.True(File.Exists(arquivo));
			File.Delete(arquivo);
		}

		[Fact]
		public void ExportarEImportarEscalasPelosMenus()
		{
			// OUTRA gets the same three schedules, so the exported schedule ids resolve on import.
			Guarda(3, "Doze horas", P(Comercial), P(0), P(Dsr, TipoHorarioSistema.Dsr, 270));
			Horarios("OUTRA");
			string arquivo = Path.Combine(ambiente.Dados, "escalas.txt");
			string[] resultados = new string[2];
			string[] menus = { "exportacaoMenuItem", "importacaoMenuItem" };
			string[] empresas = { "EMP", "OUTRA" };
			for (int i = 0; i < 2; i++)
			{
				// n gives each delegate its own copy of the loop index.
				int n = i;
				RadarInstance.AbreEmpresa(empresas[i]);
				using (new Dialogo(delegate(Form f)
				{
					Leiaute<TextBox>(f, "arquivoTextBox").Text = arquivo;
					Leiaute<Button>(f, "executarButton").PerformClick();
					resultados[n] = f.Text + ": " + Leiaute<TextBox>(f, "resultadoTextBox").Text;
					f.Close();
				}))
					Menu(menus[i]);
			}
			Assert.StartsWith("Exportação de Escalas", resultados[0]);
			// Each line holds the code, description, start, Sunday and swap types and swap
			// schedule id, then id;type;hours for each position, with 270 minutes written as
			// 04:30.
			Assert.StartsWith("3;Doze horas;03/06/2024;NaoComporNoProcessamento;NaoTrocarHorario;0;5;Desativado;00:00;0;Desativado;00:00;1;Dsr;04:30;;;",
				File.ReadAllLines(arquivo)[0]);
			Assert.StartsWith("Importação de Escalas", resultados[1]);
			Escala importada = Gravadas("OUTRA")[0];
			Assert.Equal(new int[] { Comercial, 0, Dsr }, Array.ConvertAll(importada.GetHorariosEscala(), delegate(Escala.HorarioEscala p) { return p.IdHorario; }));
			Assert.Equal(270, importada.GetHorariosEscala(2).Horas.TotalMinutos);
			// The list shows the imported scale because OUTRA is the open company after the loop.
			Assert.Equal(new string[] { "3", "Doze horas", "03/06/2024" }, Linha(Grid, 0));
		}

		[Fact]
		public void MenusDoCadastro()
		{
			Guarda(1, "Escala", P(Comercial));
			RadarInstance.AbreEmpresa("EMP");
			Assert.Equal("&Sobre Escalas", C<MenuItem>("ajudaSobreMenuItem").Text);
			Assert.Contains("Escalas\nVersão", Mensagem(delegate { Menu("ajudaSobreMenuItem"); }));
			Assert.False(C<RadarToolBar>("radarToolBar").ExcluirToolBarButton.Visible);

			Seleciona(Grid, 0);
			C<WKTextBox>("descricaoTextBox").Text = "mudada";
			// Here Limpar on a loaded scale keeps it loaded and brings back its stored
			// description; Incluir is what starts a new scale with code 2.
			Menu("editarLimparMenuItem");
			Assert.Equal("Escala", C<WKTextBox>("descricaoTextBox").Text);
			Menu("editarIncluirMenuItem");
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);

			Guarda(2, "Outra", P(Sabado));
			Menu("exibirAtualizarMenuItem");
			Assert.Equal(2, Grid.GridControl.Rows.Count);

			WKTextBox descricao = C<WKTextBox>("descricaoTextBox");
			descricao.Text = "copiada";
			descricao.Focus();
			descricao.SelectAll();
			// Cut empties the focused, fully selected description, and the item named menuItem3
			// then brings the text back.
			Menu("editarRecortarMenuItem");
			Assert.Equal("", descricao.Text);
			Menu("menuItem3");
			Assert.Equal("copiada", descricao.Text);
		}

		[Fact]
		public void PosicaoDoCicloDeCadaDiaInclusiveAntesDoInicio()
		{
			// A five-position cycle: Comercial, no schedule, Noturno, a 400-minute DSR and a
			// 90-minute fixed extra DSR.
			Escala escala = Guarda(1, "Ciclo", P(Comercial), P(0), P(Noturno), P(Dsr, TipoHorarioSistema.Dsr, 400), P(DsrFixo, TipoHorarioSistema.DsrCombinadoExtraFixo, 90));
			RadarInstance.AbreEmpresa("EMP");
			ItemSimulacaoEscala[] dias = DocumentoSimulacaoEscala.Simula(escala, new DateTime(2024, 5, 27), new DateTime(2024, 6, 8));
			Assert.Equal(13, dias.Length);
			// 03/06 é a posição 0; 27/05 está 7 dias antes: posição (-7 mod 5) = 3.
			Assert.Equal(new ushort[] { 251, 252, 1, 0, 3, 251, 252, 1, 0, 3, 251, 252, 1 }, Array.ConvertAll(dias, delegate(ItemSimulacaoEscala d) { return d.Codigo; }));
			// Hours per position: 400 minutes is 06:40 and 90 is 01:30, and HorasValor gives the
			// same as a decimal, 400/60 ≈ 6.667.
			Assert.Equal(new string[] { "06:40", "01:30", "08:00", "00:00", "08:00" }, Array.ConvertAll(new int[] { 0, 1, 2, 3, 4 }, delegate(int i) { return dias[i].Horas.ToString(); }));
			Assert.Equal(new object[] { "Segunda-feira", new DateTime(2024, 5, 27), 6.667, "" },
				new object[] { dias[0].DiaSemana, dias[0].DataSimulada, Math.Round(dias[0].HorasValor, 3), dias[1].Horario });
			// A position with no schedule has a null description and an empty Horario. The other
			// Horario texts list each turn as start-end, separated by spaces.
			Assert.Equal(new object[] { null, "", "22:00-06:00", "08:00-12:00 13:00-17:00" }, new object[] { dias[3].Descricao, dias[3].Horario, dias[4].Horario, dias[2].Horario });
			// A period starting at DateTime.MinValue is expected to begin at the scale's start
			// date.
			Assert.Equal(new DateTime(2024, 6, 3), DocumentoSimulacaoEscala.Simula(escala, DateTime.MinValue, new DateTime(2024, 6, 3))[0].DataSimulada);
			// A start after the end, or a scale without positions, gives no days.
			Assert.Empty(DocumentoSimulacaoEscala.Simula(escala, new DateTime(2024, 6, 4), new DateTime(2024, 6, 3)));
			Assert.Empty(DocumentoSimulacaoEscala.Simula(new Escala(), new DateTime(2024, 6, 1), new DateTime(2024, 6, 3)));
		}

		[Fact]
		public void HorasDoDSRSaoAMediaDosDiasDesdeODSRAnterior()
		{
			RadarInstance.AbreEmpresa("EMP");
			Preenche("1", "Escala", "03/06/2024");
			Adiciona(Dsr, Comercial, Sabado, Dsr, Comercial, Comercial, Dsr);
			// Row 0's DSR has no working day between it and the DSR at row 6, so it shows 00:00.
			// Row 3 averages 8 and 4 hours into 06:00, and row 6 averages two 8-hour days into
			// 08:00.
			Assert.Equal(new string[] { "00:00", "06:00", "08:00" }, Array.ConvertAll(new int[] { 0, 3, 6 }, delegate(int i) { return Linha(Composicao, i)[4]; }));
			// A primeira posição volta ao fim do ciclo: a média vai até o DSR da posição 3.
			Seleciona(Composicao, 6);
			// Adding with a row selected replaces that row: row 6 becomes Sábado, and row 0 is
			// added again as DSR so its hours are recomputed.
			Adiciona(Sabado);
			Seleciona(Composicao, 0);
			Adiciona(Dsr);
			// From the DSR at row 3 round to row 0, 8 + 8 + 4 hours over three days is 20/3 hours,
			// which is 06:40.
			Assert.Equal("06:40", Linha(Composicao, 0)[4]);
		}

		[Fact]
		public void RelatorioDaSimulacaoTemAsColunasDeclaradas()
		{
			// A schedule with no turns and a description too long for the 40-character column.
			Horario longo = new Horario();
			longo.Codigo = 40;
			longo.Descricao = "Horário com uma descrição longa demais para a coluna";
			new HorarioBiz(new Empresa("EMP")).Grava(ref longo);
			Escala escala = Guarda(1, "Ciclo", P(Comercial), P(longo.Id), P(Dsr, TipoHorarioSistema.Dsr, 400));
			RadarInstance.AbreEmpresa("EMP");
			RelatorioSimulacaoEscalaFiltro filtro = new RelatorioSimulacaoEscalaFiltro();
			filtro.IdEscala = escala.Id;
			filtro.InicioPeriodo = new DateTime(2024, 6, 3);
			filtro.TerminoPeriodo = new DateTime(2024, 6, 5);
			string saida = Path.Combine(ambiente.Dados, "simulacao.txt");
			string arquivo = new DocumentoSimulacaoEscala(filtro).GeraRelatorio(new AbreEmpresaResult(RadarInstance.EmpresaAtual, Modulo.Escala), DocumentoSimulacaoEscala.TITULO, saida);
			Assert.Equal(saida, arquivo);
			string[] linhas = File.ReadAllLines(arquivo);
			// The Descricao column starts after 10 + 1 + 13 + 1 + 4 + 1 = 30 characters, so the
			// wrapped rest of the long description is indented 30 spaces. The break falls before
			// "para", because adding that word would take the line past 40 characters, and decimal
			// hours are written with a comma.
			Assert.Equal(new string[] {
				"Simulação de Escala",
				"Empresa: EMP",
				"",
				"DataSimula DiaSemana     Codi Descricao                                Horas HorasValor      Horario",
				"---------- ------------- ---- ---------------------------------------- ----- --------------- ----------------------------------------",
				"03/06/2024 Segunda-feira    1 Comercial                                08:00            8,00 08:00-12:00 13:00-17:00",
				"04/06/2024 Terça-feira     40 Horário com uma descrição longa demais   00:00            0,00",
				new string(' ', 30) + "para a coluna",
				"05/06/2024 Quarta-feira   251 DSR                                      06:40            6,67" }, linhas);
			// An unknown scale id 99 with no open-company result leaves only the five heading
			// lines.
			filtro.IdEscala = 99;
			Assert.Equal(5, File.ReadAllLines(new DocumentoSimulacaoEscala(filtro).GeraRelatorio(null, "Vazio", saida)).Length);
		}

		[Fact]
		public void RelatorioEscreveIntervaloEmHorasEMinutos()
		{
			// The generator is built directly, with one untyped column of width 10.
			WK.Radar.Relatorio.GeradorRelatorios gerador = new WK.Radar.Relatorio.GeradorRelatorios(null, Modulo.Escala, "ESC", "Intervalos", Path.Combine(ambiente.Dados, "intervalos.txt"));
			gerador.AdicionaColuna(new WK.Radar.Relatorio.InformacaoColunaRelatorio(typeof(object), "Intervalo", 10));
			gerador.AdicionaLinha(new object[] { new TimeSpan(26, 5, 0) });
			Assert.Equal("26:05", File.ReadAllLines(gerador.GeraRelatorio())[5]);
		}
	}
}
