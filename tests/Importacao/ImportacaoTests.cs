/*
 * Tests the reflection-driven export and import against the catalogs "HorarioImp" and
 * "HorarioExp", using an object and Biz defined by the test itself. HorarioTesteBiz stores through
 * BaseBiz. ExportacaoHorarioTeste and ImportacaoHorarioTeste override how field code 6 is written
 * and read. Each test gets an Ambiente with companies A and B and writes its files into that
 * folder. The tests check counts, per-line error messages and the data stored in the target
 * company.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using WK;
using WK.Importacao;
using WK.Radar.Biz;
using WK.Radar.Importacao;
using WK.Radar.Objetos;
using Xunit;

namespace Radar.Tests.Importacao
{
	// Objeto e Biz do próprio teste, com as propriedades que o catálogo "HorarioImp"/"HorarioExp" nomeia.
	public enum TipoDiaTeste { Nenhum, Entrada, Saida }
	public enum TipoTurnoTeste { Diurno, Flexivel, Noturno }

	public class TurnoTeste
	{
		public Hora HoraInicio { get; set; }
		public Hora HoraFim { get; set; }
		public TipoTurnoTeste TipoTurnoHorario { get; set; }
	}

	public class HorarioTeste
	{
		public int Id { get; set; }
		public ushort Codigo { get; set; }
		public string Descricao { get; set; }
		public Hora TempoAlimentacao { get; set; }
		public Hora HorasDiurnas { get; set; }
		public Hora HorasNoturnas { get; set; }
		public TipoDiaTeste TipoDiaBaseApuracao { get; set; }
		public bool ApurarFaltasFlexiveisComoNaoProgramadas { get; set; }
		public bool ConsiderarIntervaloHorarioNoturno { get; set; }
		public TurnoTeste[] Turnos { get; set; }
	}

	/// <summary>
	/// Exposes the Busca and Grava pair that the import and export call through the type name given
	/// as tipoBiz.
	/// </summary>
	public class HorarioTesteBiz : BaseBiz
	{
		public HorarioTesteBiz(Empresa empresa) : base(empresa) {}

		public HorarioTeste[] Busca(object filtro)
		{
			// The filter is ignored: every stored schedule is returned in stored order.
			return LeTodos<HorarioTeste>().ToArray();
		}

		public void Grava(ref HorarioTeste horario)
		{
			ushort codigo = horario.Codigo;
			// Only new objects (Id 0) are checked for a repeated code. The message text is
			// asserted verbatim as an import error.
			if (horario.Id == 0 && LeTodos<HorarioTeste>().Exists(h => h.Codigo == codigo))
				throw new InvalidOperationException("Já existe o horário " + codigo + ".");
			GravaObjeto(ref horario);
		}
	}

	public class ExportacaoHorarioTeste : ExportacaoReflection
	{
		public ExportacaoHorarioTeste(CampoDisponivelReflection[] campos, string tipoObjeto, string tipoBiz) : base(campos, tipoObjeto, tipoBiz) {}

		protected override object GetValorReflection(object objeto, CampoDisponivelReflection campo)
		{
			// Field 6 is exported as "E" for Entrada and "S" for any other value, Nenhum included.
			if (campo.Codigo == 6)
				return ((HorarioTeste)objeto).TipoDiaBaseApuracao == TipoDiaTeste.Entrada ? "E" : "S";
			return base.GetValorReflection(objeto, campo);
		}
	}

	public class ImportacaoHorarioTeste : RadarImportacaoReflection
	{
		public ImportacaoHorarioTeste(CampoDisponivelReflection[] campos, string tipoObjeto, string tipoBiz) : base(campos, tipoObjeto, tipoBiz) {}

		protected override Type GetCampoType(object objeto, CampoDisponivelReflection campo)
		{
			// Field 6 is declared as a string so the base import hands the raw text to
			// SetValorReflection instead of converting it.
			return campo.Codigo == 6 ? typeof(string) : base.GetCampoType(objeto, campo);
		}

		protected override void SetValorReflection(object objeto, CampoDisponivelReflection campo, object valor)
		{
			if (campo.Codigo == 6)
				((HorarioTeste)objeto).TipoDiaBaseApuracao = (string)valor == "E" ? TipoDiaTeste.Entrada : TipoDiaTeste.Saida;
			else
				base.SetValorReflection(objeto, campo, valor);
		}
	}

	public class ImportacaoTests : IDisposable
	{
		private readonly Ambiente ambiente = new Ambiente("Radar", null, "A", "B");
		private readonly Empresa a = new Empresa("A"), b = new Empresa("B");
		private readonly FuncaoImportacao imp = FuncaoImportacao.Carrega("HorarioImp"), exp = FuncaoImportacao.Carrega("HorarioExp");
		private readonly string tipo = typeof(HorarioTeste).FullName, tipoBiz = typeof(HorarioTesteBiz).FullName;

		public void Dispose()
		{
			ambiente.Dispose();
		}

		private static string Xml(HorarioTeste[] horarios)
		{
			StringWriter sw = new StringWriter();
			new XmlSerializer(typeof(HorarioTeste[])).Serialize(sw, horarios);
			return sw.ToString();
		}

		private HorarioTeste Grava(Empresa empresa, ushort codigo, string descricao, params TurnoTeste[] turnos)
		{
			// Every property other than code, description and turns gets the same fixed value.
			HorarioTeste h = new HorarioTeste { Codigo = codigo, Descricao = descricao, TempoAlimentacao = new Hora(1, 0),
				HorasDiurnas = new Hora(7, 20), HorasNoturnas = new Hora(0, 40), TipoDiaBaseApuracao = TipoDiaTeste.Saida,
				ConsiderarIntervaloHorarioNoturno = true, Turnos = turnos };
			new HorarioTesteBiz(empresa).Grava(ref h);
			return h;
		}

		[Fact]
		public void ExportaDaEmpresaAEImportaNaB()
		{
			Grava(a, 7, "Comercial; \"sábado\"",
				new TurnoTeste { HoraInicio = new Hora(8, 0), HoraFim = new Hora(12, 0) },
				new TurnoTeste { HoraInicio = new Hora(13, 0), HoraFim = new Hora(23, 0), TipoTurnoHorario = TipoTurnoTeste.Noturno });
			// The embedded newline and the 30:00 end (past 24 hours) must both survive export and
			// import.
			Grava(a, 9, "Plantão\nde fim de semana", new TurnoTeste { HoraInicio = new Hora(22, 0), HoraFim = new Hora(30, 0), TipoTurnoHorario = TipoTurnoTeste.Flexivel });
			string arquivo = Path.Combine(ambiente.Dados, "horarios.txt");

			// Exporta returns the number of records written.
			Assert.Equal(2, new ExportacaoReflection(exp.Campos, tipo, tipoBiz).Exporta(arquivo, exp.LeiautePadrao, a));
			ResultadoImportacao resultado = new RadarImportacaoReflection(imp.Campos, tipo, tipoBiz).Importa(arquivo, imp.LeiautePadrao, b);

			Assert.Empty(resultado.Erros);
			Assert.Equal(2, resultado.Importados);
			// Comparing the XML serialisation of both companies compares every property, turns
			// included.
			Assert.Equal(Xml(new HorarioTesteBiz(a).Busca(null)), Xml(new HorarioTesteBiz(b).Busca(null)));
		}

		[Fact]
		public void LinhasComErroSaoInformadasEAsOutrasImportadas()
		{
			Grava(b, 5, "Existente");
			// Layout "Turno" uses the pipe delimiter and field codes 1, 2, 9 and 10. It is loaded
			// below as "turno", and the test expects that to find it.
			FuncaoImportacao.SalvaLeiaute(b, "HorarioImp", new Leiaute { Nome = "Turno", Delimitador = TipoDelimitador.BarraVertical, Campos = new[] { 1, 2, 9, 10 } });
			string arquivo = Path.Combine(ambiente.Dados, "horarios.txt");
			File.WriteAllLines(arquivo, new[] { "1|\"Manhã\ncedo\"|08:00|12:00", "2|Tarde|13:00|1x:00", "", "3|Noite|22:00|05:00", "4|Curta", "5|Repetido|08:00|09:00" });

			ResultadoImportacao resultado = new RadarImportacaoReflection(imp.Campos, tipo, tipoBiz)
				.Importa(arquivo, FuncaoImportacao.CarregaLeiaute(b, "HorarioImp", "turno"), b);

			Assert.Equal(new[] {
				"Linha 3: campo \"Turno 1 - Fim\": valor \"1x:00\" inválido (Hora)",
				"Linha 6: a linha tem 2 campo(s), o leiaute tem 4",
				"Linha 7: Já existe o horário 5." }, resultado.Erros);
			Assert.Equal(2, resultado.Importados);
			HorarioTeste[] gravados = new HorarioTesteBiz(b).Busca(null);
			// The existing code 5 stays first, and codes 1 and 3 follow in file order.
			Assert.Equal(new ushort[] { 5, 1, 3 }, Array.ConvertAll(gravados, h => h.Codigo));
			// The night turn keeps its 05:00 end even though it is earlier than the 22:00 start.
			Assert.Equal(new Hora(5, 0), gravados[2].Turnos[0].HoraFim);
			Assert.Equal("Manhã\ncedo", gravados[1].Descricao);
		}

		[Fact]
		public void ExportacaoEImportacaoPropriasTrocamOTextoDoCampo()
		{
			HorarioTeste h = Grava(a, 3, "Entrada");
			h.TipoDiaBaseApuracao = TipoDiaTeste.Entrada;
			new HorarioTesteBiz(a).Grava(ref h);
			// Only fields 1 and 6, with the default ';' delimiter, as the "3;E" line shows.
			Leiaute leiaute = new Leiaute { Campos = new[] { 1, 6 } };
			string arquivo = Path.Combine(ambiente.Dados, "horarios.txt");

			new ExportacaoHorarioTeste(exp.Campos, tipo, tipoBiz).Exporta(arquivo, leiaute, a);
			Assert.Equal(new[] { "3;E" }, File.ReadAllLines(arquivo));
			new ImportacaoHorarioTeste(imp.Campos, tipo, tipoBiz).Importa(arquivo, leiaute, b);

			// B receives Entrada through the overridden import.
			Assert.Equal(TipoDiaTeste.Entrada, new HorarioTesteBiz(b).Busca(null)[0].TipoDiaBaseApuracao);
		}
	}
}
