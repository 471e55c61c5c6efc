/*
 * Drives the Horários MainForm, its HorarioRegistroEditor and the TurnoUserControl as a user
 * would. Controls are reached through their private fields, buttons and menu items are clicked,
 * and protected Validating and Validated events are raised by reflection. Modal dialogs are
 * answered or captured with Dialogo. Each test instance gets an Ambiente with companies EMP and
 * OUTRA and a shown form. Results are read back from the form and from HorarioBiz, and the
 * import/export window is driven through JanelaLeiaute.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ObveVex;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Radar.Tests.Importacao;
using Xunit;

namespace Radar.Tests.ObveVex
{
	/// <summary>Os trabalhos do Cadastro de Horários pelo MainForm, o HorarioRegistroEditor e o TurnoUserControl, como o programa os junta.</summary>
	public class HorariosTests : IDisposable
	{
		private Ambiente ambiente = new Ambiente("Horários", null, "EMP", "OUTRA");
		private MainForm form = new MainForm();

		public HorariosTests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			ambiente.Dispose();
		}

		/// <summary>
		/// C reads a private field of the form, and T_ reads one inside turnoUserControl1.
		/// </summary>
		private T C<T>(string nome) { return Ambiente.Campo<T>(form, nome); }
		private T T_<T>(string nome) { return Ambiente.Campo<T>(C<TurnoUserControl>("turnoUserControl1"), nome); }
		private WKGrid Grid { get { return C<WKGrid>("wkGrid"); } }
		private string Celula(int linha, int coluna) { return (string)Grid.GridControl.Rows[linha].Cells[coluna].Value; }
		/// <summary>
		/// DoEvents processes the messages the click queued before the test goes on.
		/// </summary>
		private void Menu(string nome) { C<MenuItem>(nome).PerformClick(); Application.DoEvents(); }
		/// <summary>
		/// Calls a protected Control.On... method such as OnValidating, firing the event without
		/// moving focus.
		/// </summary>
		private static void Evento(Control controle, string metodo, EventArgs e) { typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controle, new object[] { e }); }

		/// <summary>
		/// Fills start, end and type in the turn control, then presses the given button (include or
		/// alter).
		/// </summary>
		private void Turno(string inicio, string fim, TipoTurnoHorario tipo, string botao)
		{
			T_<HoraTextBox>("inicioHoraTextBox").Text = inicio;
			T_<HoraTextBox>("fimHoraTextBox").Text = fim;
			T_<EnumComboBox>("tipoTurnoComboBox").SelectedEnumValue = tipo;
			T_<Button>(botao).PerformClick();
		}

		/// <summary>
		/// The form acts on a typed code only when Validating fires, so the event is raised after
		/// setting the text.
		/// </summary>
		private void Codigo(string codigo)
		{
			C<WKTextBox>("codigoTextBox").Text = codigo;
			Evento(C<WKTextBox>("codigoTextBox"), "OnValidating", new CancelEventArgs());
		}

		/// <summary>
		/// Any modal message raised by OK is captured and closed. The return value is its text, or
		/// null when no dialog appeared.
		/// </summary>
		private string Ok()
		{
			Dialogo dialogo = new Dialogo();
			using (dialogo)
			{
				C<Button>("okButton").PerformClick();
				Application.DoEvents();
			}
			return dialogo.Texto;
		}

		private static TurnoHorario T(int inicio, int fim, TipoTurnoHorario tipo)
		{
			TurnoHorario t = new TurnoHorario();
			t.HoraInicio = new Hora(inicio, 0);
			t.HoraFim = new Hora(fim, 0);
			t.TipoTurnoHorario = tipo;
			return t;
		}

		private static Horario Guarda(string empresa, ushort codigo, string descricao, params TurnoHorario[] turnos)
		{
			Horario h = new Horario();
			h.Codigo = codigo;
			h.Descricao = descricao;
			h.HorasDiurnas = new Hora(8, 0);
			h.TipoDiaBaseApuracao = TipoDiaBaseApuracao.DiaInicio;
			h.SetTurnosHorario(turnos);
			new HorarioBiz(new Empresa(empresa)).Grava(ref h);
			return h;
		}

		private static Horario[] Gravados(string empresa)
		{
			// System schedules are excluded, so only the ones the tests saved are returned.
			return new HorarioBiz(new Empresa(empresa)).Busca(new HorarioFiltro { TrazerHorarioSistema = false });
		}

		[Fact]
		public void AbrirEmpresaListaOsHorariosSemOsDoSistemaESugereOCodigoLivre()
		{
			Guarda("EMP", 1, "Comercial");
			Guarda("EMP", 2, "Sábado");
			Guarda("EMP", 4, "Plantão");
			// Answers the open-company dialog with "EMP" and OK.
			Dialogo dialogo = new Dialogo(delegate(Form f) { ((AbreEmpresaForm)f).Empresa = "EMP"; f.DialogResult = DialogResult.OK; });
			using (dialogo)
				Menu("arquivoAbrirEmpresaMenuItem");
			Assert.Equal(3, Grid.GridControl.Rows.Count);
			Assert.Equal("Plantão", Celula(2, 1));
			// With codes 1, 2 and 4 saved, the first free code, 3, is offered.
			Assert.Equal("3", C<WKTextBox>("codigoTextBox").Text);
			Assert.Equal("Horários - EMP", form.Text);
			Assert.False(C<MenuItem>("arquivoImprimirMenuItem").Visible);
			Assert.True(C<MenuItem>("editarExcluirMenuItem").Enabled);
			Assert.Equal("&Sobre Horários", C<MenuItem>("ajudaSobreMenuItem").Text);
		}

		[Fact]
		public void IncluirHorarioComTurnosGravaMostraNaListaEFicaAoReabrir()
		{
			RadarInstance.AbreEmpresa("EMP");
			C<WKTextBox>("descricaoTextBox").Text = "Comercial";
			Turno("08:00", "12:00", TipoTurnoHorario.Diurno, "incluirButton");
			Turno("13:00", "17:00", TipoTurnoHorario.Diurno, "incluirButton");
			Assert.True(C<HoraTextBox>("tempoAlimentacaoHorasControl").Enabled && C<HoraTextBox>("diurnasHorasControl").Enabled);
			Assert.True(C<CheckBox>("consideraIntervaloHorarioNoturnoCheckBox").Checked);
			C<HoraTextBox>("diurnasHorasControl").Text = "08:00";
			// Validated on the day-hours box recomputes the total shown: 08:00.
			Evento(C<HoraTextBox>("diurnasHorasControl"), "OnValidated", EventArgs.Empty);
			C<HoraTextBox>("tempoAlimentacaoHorasControl").Text = "01:00";
			Assert.Equal(new Hora(8, 0), C<HoraTextBox>("totalHorasControl").HoraValue);
			C<TipoDiaBaseApuracaoComboBox>("diaBaseApuracaoComboBox").SelectedEnumValue = TipoDiaBaseApuracao.DiaInicio;
			Ok();

			Horario h = Gravados("EMP")[0];
			Assert.Equal("Comercial", h.Descricao);
			Assert.Equal(new Hora(1, 0), h.TempoAlimentacao);
			Assert.Equal(TipoDiaBaseApuracao.DiaInicio, h.TipoDiaBaseApuracao);
			// Two 4-hour turns, 08–12 and 13–17, add up to 8 hours.
			Assert.Equal(new Hora(8, 0), h.GetHoras());
			Assert.Equal(new Hora(13, 0), h.GetTurnosHorario()[1].HoraInicio);
			Assert.Equal(new string[] { "1", "Comercial", "01:00", "08:00", "00:00" }, Array.ConvertAll(new int[] { 0, 1, 2, 3, 4 }, delegate(int c) { return Celula(0, c); }));
			// After OK the form returns to inclusion with the next code, 2, and an empty turn
			// list.
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
			Assert.Equal(0, T_<ListView>("turnosListView").Items.Count);

			// Closing the company empties the grid. After reopening, selecting row 0 loads the
			// schedule for alteration with both turns.
			Menu("arquivoFecharEmpresaMenuItem");
			Assert.Equal(0, Grid.GridControl.Rows.Count);
			RadarInstance.AbreEmpresa("EMP");
			Grid.GridControl.Rows[0].Selected = true;
			Assert.Equal("Alteração", C<Label>("acaoLabel").Text);
			Assert.Equal("17:00", T_<ListView>("turnosListView").Items[1].SubItems[1].Text);
		}

		[Fact]
		public void TiposDosTurnosDefinemOsCamposEOTotal()
		{
			RadarInstance.AbreEmpresa("EMP");
			Func<string, bool> ligado = delegate(string nome) { return C<Control>(nome).Enabled; };
			// A flexible turn disables meal time but enables day hours, night hours and the
			// flexible-absence option.
			Turno("08:00", "17:00", TipoTurnoHorario.Flexivel, "incluirButton");
			Assert.False(ligado("tempoAlimentacaoHorasControl"));
			Assert.True(ligado("diurnasHorasControl") && ligado("noturnasHorasControl") && ligado("apurarFaltasFlexiveisComoNaoProgramadascheckBox"));
			C<HoraTextBox>("diurnasHorasControl").Text = "06:00";
			C<HoraTextBox>("noturnasHorasControl").Text = "01:30";
			Evento(C<HoraTextBox>("noturnasHorasControl"), "OnValidated", EventArgs.Empty);
			// 06:00 day plus 01:30 night gives a 07:30 total.
			Assert.Equal(new Hora(7, 30), C<HoraTextBox>("totalHorasControl").HoraValue);

			T_<ListView>("turnosListView").Items[0].Selected = true;
			// Changed to a night turn from 22:00 to 05:00, the hour fields are disabled and the
			// total becomes the 7-hour span.
			Turno("22:00", "05:00", TipoTurnoHorario.Noturno, "alterarButton");
			Assert.False(ligado("tempoAlimentacaoHorasControl") || ligado("diurnasHorasControl") || ligado("noturnasHorasControl"));
			Assert.False(ligado("apurarFaltasFlexiveisComoNaoProgramadascheckBox"));
			Assert.Equal(new Hora(7, 0), C<HoraTextBox>("totalHorasControl").HoraValue);
			Assert.Equal("Noturno", T_<ListView>("turnosListView").Items[0].SubItems[2].Text);

			Guarda("EMP", 5, "Dois turnos", T(8, 12, TipoTurnoHorario.Diurno), T(13, 17, TipoTurnoHorario.Diurno));
			// Typing the code of a stored schedule switches the form to alteration.
			Codigo("5");
			Assert.False(form.Editor.EmInclusao);
			Assert.False(ligado("consideraIntervaloHorarioNoturnoCheckBox"));
			T_<ListView>("turnosListView").Items[1].Selected = true;
			// Changing the second turn to 22:00–02:00 enables the night-interval option.
			Turno("22:00", "02:00", TipoTurnoHorario.Diurno, "alterarButton");
			Assert.True(ligado("consideraIntervaloHorarioNoturnoCheckBox"));
			T_<ListView>("turnosListView").Items[0].Selected = true;
			T_<Button>("excluirButton").PerformClick();
			Assert.Single(T_<ListView>("turnosListView").Items);
			// With only that turn left, the option is disabled again.
			Assert.False(ligado("consideraIntervaloHorarioNoturnoCheckBox"));
			// These edits were never confirmed with OK, so the file still holds both turns.
			Assert.Equal(2, Gravados("EMP")[0].GetTurnosHorario().Length);
		}

		[Fact]
		public void CodigoDigitadoReservadoExistenteOuNovo()
		{
			Guarda("EMP", 1, "Comercial", T(8, 17, TipoTurnoHorario.Diurno));
			RadarInstance.AbreEmpresa("EMP");
			Dialogo dialogo = new Dialogo();
			// Reserved code 251 brings up a message listing the reserved codes. The code goes back
			// to the first free one, 2, and the form stays in inclusion.
			using (dialogo)
				Codigo("251");
			Assert.Contains("Os códigos (251, 252, 254, 255) são reservados pelo sistema", dialogo.Texto);
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
			Assert.True(form.Editor.EmInclusao);

			Codigo("1");
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("Comercial", C<WKTextBox>("descricaoTextBox").Text);
			// An unused code such as 7 keeps the form in inclusion with that code and clears the
			// description.
			Codigo("7");
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("7", C<WKTextBox>("codigoTextBox").Text);
			Assert.Equal("", C<WKTextBox>("descricaoTextBox").Text);
			Codigo("1");
			// A reserved code typed while altering also returns the form to inclusion with code 2.
			using (new Dialogo())
				Codigo("252");
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("2", C<WKTextBox>("codigoTextBox").Text);
		}

		[Fact]
		public void ValidadoresEOTotalImpedemOOk()
		{
			RadarInstance.AbreEmpresa("EMP");
			// Each action breaks one rule of an otherwise valid night schedule: code 0, no base
			// day type, or no turns, which leaves a zero total.
			Action[] erros = {
				delegate { C<WKTextBox>("codigoTextBox").Text = "0"; },
				delegate { C<TipoDiaBaseApuracaoComboBox>("diaBaseApuracaoComboBox").SelectedEnumValue = TipoDiaBaseApuracao.Nenhum; },
				delegate { T_<ListView>("turnosListView").Items[0].Selected = true; T_<Button>("excluirButton").PerformClick(); } };
			string[] mensagens = { "O código não pode ser 0", "Tipo de dia base para apuração não foi informado", "O total de horas não pode ser 0(zero)" };
			for (int i = 0; i < erros.Length; i++)
			{
				// Each round starts from a fresh inclusion.
				form.Editor.OnInclusao();
				C<WKTextBox>("descricaoTextBox").Text = "Noite";
				C<TipoDiaBaseApuracaoComboBox>("diaBaseApuracaoComboBox").SelectedEnumValue = TipoDiaBaseApuracao.DiaTermino;
				Turno("22:00", "05:00", TipoTurnoHorario.Noturno, "incluirButton");
				erros[i]();
				// The matching message is shown, and nothing reaches the file.
				Assert.Contains(mensagens[i], Ok());
				Assert.Empty(Gravados("EMP"));
			}
			// After the zero-total refusal, focus sits on the turn-type combo inside the turn
			// control.
			Assert.Same(T_<EnumComboBox>("tipoTurnoComboBox"), C<TurnoUserControl>("turnoUserControl1").ActiveControl);
		}

		[Fact]
		public void AlterarEExcluirChegamAoArquivo()
		{
			Guarda("EMP", 1, "Comercial", T(8, 12, TipoTurnoHorario.Diurno), T(13, 17, TipoTurnoHorario.Diurno));
			Guarda("EMP", 2, "Noite", T(22, 5, TipoTurnoHorario.Noturno));
			RadarInstance.AbreEmpresa("EMP");
			Grid.GridControl.Rows[0].Selected = true;
			C<WKTextBox>("descricaoTextBox").Text = "Comercial 9h";
			T_<ListView>("turnosListView").Items[1].Selected = true;
			Turno("13:00", "18:00", TipoTurnoHorario.Diurno, "alterarButton");
			Ok();
			Horario[] gravados = Gravados("EMP");
			Assert.Equal("Comercial 9h", gravados[0].Descricao);
			// Turns 08–12 and 13–18 give 4 + 5 = 9 hours.
			Assert.Equal(new Hora(9, 0), gravados[0].GetHoras());

			Grid.GridControl.Rows[1].Selected = true;
			// Deleting row 1 removes code 2 from the file and the grid and leaves the form in
			// inclusion.
			Menu("editarExcluirMenuItem");
			Assert.Equal(new ushort[] { 1 }, Array.ConvertAll(Gravados("EMP"), delegate(Horario h) { return h.Codigo; }));
			Assert.Equal(1, Grid.GridControl.Rows.Count);
			Assert.True(form.Editor.EmInclusao);
			// A second delete while in inclusion changes nothing.
			Menu("editarExcluirMenuItem");
			Assert.Single(Gravados("EMP"));
		}

		[Fact]
		public void HorarioPedidoNaPartidaAbreEmAlteracao()
		{
			// The form from the constructor is dropped and RadarInstance events are cleared so it
			// does not react to the company opening below.
			form.Dispose();
			Ambiente.LimpaEventos(typeof(RadarInstance));
			Guarda("EMP", 1, "Comercial");
			Horario noite = Guarda("EMP", 2, "Noite", T(22, 5, TipoTurnoHorario.Noturno));
			form = new MainForm();
			RadarInstance.AbreEmpresa("EMP");
			// An Id set before Show opens that schedule in alteration, and the form then sets
			// ItemSelecionado back to 0.
			form.ItemSelecionado = noite.Id;
			form.Show();
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("Noite", C<WKTextBox>("descricaoTextBox").Text);
			Assert.Equal(new Hora(7, 0), C<HoraTextBox>("totalHorasControl").HoraValue);
			Assert.Equal(0, form.ItemSelecionado);
		}

		[Fact]
		public void ExportarEImportarHorariosComTurnosPelosMenus()
		{
			Guarda("EMP", 1, "Comercial", T(8, 12, TipoTurnoHorario.Diurno), T(13, 17, TipoTurnoHorario.Diurno));
			Guarda("EMP", 3, "Noite", T(22, 5, TipoTurnoHorario.Noturno));
			string arquivo = Path.Combine(ambiente.Dados, "horarios.txt");
			RadarInstance.AbreEmpresa("EMP");
			Assert.Contains("2 registro(s) exportado(s)", JanelaLeiaute.Executa(C<MenuItem>("exportacaoMenuItem"), arquivo));
			RadarInstance.AbreEmpresa("OUTRA");
			// The import into OUTRA reports both lines, with no errors.
			Assert.Contains("2 registro(s) importado(s), 0 linha(s) com erro", JanelaLeiaute.Executa(C<MenuItem>("importacaoMenuItem"), arquivo));

			Assert.Equal(2, Grid.GridControl.Rows.Count);
			Assert.Equal("Noite", Celula(1, 1));
			string copia = Path.Combine(ambiente.Dados, "copia.txt");
			JanelaLeiaute.Executa(C<MenuItem>("exportacaoMenuItem"), copia);
			// Exporting from OUTRA again produces the same file, so nothing changed in the round
			// trip.
			Assert.Equal(File.ReadAllLines(arquivo), File.ReadAllLines(copia));
			// The night turn's 05:00 end survives export and import.
			Assert.Equal(new Hora(5, 0), Gravados("OUTRA")[1].GetTurnosHorario()[0].HoraFim);
		}
	}
}
