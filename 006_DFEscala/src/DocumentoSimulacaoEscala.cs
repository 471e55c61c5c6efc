/*
 * Builds the "Simulação de Escala" report for the Escala module. The constructor stores the
 * filter, then GeraRelatorio creates a GeradorRelatorios, wraps it in a reflection-based
 * generator, registers the columns, adds the rows and asks the generator for the output file name.
 * The filter and both business objects are static, so every instance shares them, and the filter
 * in effect is the one from the most recently constructed instance. Columns are bound by property
 * name to ItemSimulacaoEscala, so renaming a property there breaks the matching column here.
 */
using System;
using WK.Radar;
using WK.Radar.DataBases;
using WK.Radar.Interop;
using WK.Radar.Objetos;
using WK.Radar.Relatorio;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Interop;
using WK.Radar.Biz;

namespace DFEscala
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class DocumentoSimulacaoEscala : IGeradorWKRel
	{
		public const string FUNCAO = "ESC";
		public const string TITULO = "Simulação de Escala";

		public static RelatorioSimulacaoEscalaFiltro simulacaoEscalaFiltro;

		public static EscalaBiz escalaBiz;
		public static HorarioBiz horarioBiz;

		public DocumentoSimulacaoEscala(RelatorioSimulacaoEscalaFiltro filtro)
		{
			simulacaoEscalaFiltro = filtro;
		}

		public string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio)
		{
			// Overload without an output file; it forwards null as arquivoSaida.
			return GeraRelatorio(empresa, nomeRelatorio, null);
		}

		public string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio, string arquivoSaida)
		{
			try
			{
				// The wait cursor is set before any work, and the finally block restores the
				// default cursor whether generation succeeds or throws; the catch only rethrows,
				// so exceptions reach the caller unchanged.
				SetCursorForm.SetWaitCursor();

				GeradorRelatorios gerador = new GeradorRelatorios(empresa, Modulo.Escala, FUNCAO, nomeRelatorio, arquivoSaida);

				ReflectionGeradorRelatorios gerador2 = new ReflectionGeradorRelatorios(gerador);
				// Columns are registered before AdicionaLinhas runs, and both go through the
				// wrapper, which feeds the same gerador that produces the file below.
				AdicionaInformacaoColunas(gerador2);
				AdicionaLinhas(empresa, gerador2);

				string NomeArquivo = gerador.GeraRelatorio();

				return NomeArquivo;
			}
			catch
			{
				throw;
			}
			finally
			{
				SetCursorForm.SetDefaultCursor();
			}
		}

		/// <summary>
		/// Column identifiers; each value is cast to ushort when registered, so each must stay
		/// within ushort range and be unique.
		/// </summary>
		public enum Campos : int
		{
			Data = 101,
			DiaSemana = 102,
			Codigo = 103,
			Descricao = 104,
			Horas = 105,
			HorasValor = 106,
			Horario = 107
		}

		private void AdicionaInformacaoColunas(ReflectionGeradorRelatorios gerador)
		{
			// Each property-name string must match a public property of ItemSimulacaoEscala
			// exactly, because the value is read by that name.
			gerador.AdicionaColuna((ushort)Campos.Data, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "DataSimulada", 10));
			gerador.AdicionaColuna((ushort)Campos.DiaSemana, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "DiaSemana", 13));
			gerador.AdicionaColuna((ushort)Campos.Codigo, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "Codigo", 4));
			gerador.AdicionaColuna((ushort)Campos.Descricao, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "Descricao", 40, true));
			gerador.AdicionaColuna((ushort)Campos.Horas, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "Horas", 5));
			// HorasValor is the numeric form of Horas, computed from TotalHoras in
			// ItemSimulacaoEscala.
			gerador.AdicionaColuna((ushort)Campos.HorasValor, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "HorasValor", 15));
			gerador.AdicionaColuna((ushort)Campos.Horario, new InformacaoColunaRelatorio(typeof(ItemSimulacaoEscala), "Horario", 40, true));
		}
	}

	/// <summary>
	/// Filter for the report, holding a scale id and the period bounds; as a struct it is copied
	/// when passed into the constructor.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public struct RelatorioSimulacaoEscalaFiltro
	{
		private ushort idEscala;
		public ushort IdEscala
		{
			get { return idEscala; }
			set { idEscala = value; }
		}

		private DateTime inicioPeriodo;
		public DateTime InicioPeriodo
		{
			get { return inicioPeriodo; }
			set { inicioPeriodo = value; }
		}

		private DateTime terminoPeriodo;
		public DateTime TerminoPeriodo
		{
			get { return terminoPeriodo; }
			set { terminoPeriodo = value; }
		}
	}
}
