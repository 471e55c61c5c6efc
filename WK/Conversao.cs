using System;
using System.Globalization;

namespace WK
{
	/// <summary>
	/// Conversões de texto digitado.
	/// </summary>
	public sealed class Conversao
	{
		private Conversao() {}

		/// <summary>
		/// Texto em ushort: vazio é 0; texto que não é número (ou passa de 65535) dá erro.
		/// </summary>
		public static ushort ParaUshort(string texto)
		{
			if (texto == null || texto.Trim().Length == 0)
				return 0;
			return ushort.Parse(texto.Trim());
		}

		/// <summary>
		/// Texto em int; vazio ou texto que não é número dá 0.
		/// </summary>
		public static int ParaInt(string texto)
		{
			int valor;
			return texto != null && int.TryParse(texto.Trim(), out valor) ? valor : 0;
		}

		/// <summary>Mês e ano da data.</summary>
		public static MesAno ParaMesAno(DateTime data)
		{
			return new MesAno(data.Month, data.Year);
		}

		/// <summary>Valor com as casas decimais dadas, no formato brasileiro ("1.234,56").</summary>
		public static string ParaString(decimal valor, int casas)
		{
			return valor.ToString("N" + casas, CultureInfo.GetCultureInfo("pt-BR"));
		}

		/// <summary>Data em "dd/MM/yyyy"; a data zerada (DateTime.MinValue) dá texto vazio (StringHelper.FormatDateTimeToString).</summary>
		public static string ParaString(DateTime data)
		{
			return StringHelper.FormatDateTimeToString(data);
		}

		/// <summary>Horas em número decimal (8:30 = 8,5).</summary>
		public static decimal ParaDecimal(Hora hora)
		{
			return hora.TotalMinutos / 60m;
		}

		/// <summary>Número decimal de horas em Hora, arredondado ao minuto (8,5 = 8:30).</summary>
		public static Hora ParaHora(decimal horas)
		{
			Hora hora = new Hora();
			hora.TotalMinutos = (int)Math.Round(horas * 60m);
			return hora;
		}
	}
}
