using System;

namespace WK
{
	/// <summary>
	/// Datas dos cadastros: a data zerada ("00/00/0000", não informada) e o nome do dia da semana.
	/// </summary>
	public sealed class DateTimeHelper
	{
		private static readonly string[] diasSemana = { "Domingo", "Segunda-feira", "Terça-feira", "Quarta-feira", "Quinta-feira", "Sexta-feira", "Sábado" };

		private DateTimeHelper() {}

		/// <summary>A data não foi informada (DateTime.MinValue).</summary>
		public static bool EhDataZerada(DateTime data)
		{
			return data.Date == DateTime.MinValue;
		}

		/// <summary>Nome do dia da semana da data ("Segunda-feira").</summary>
		public static string GetDiaSemana(DateTime data)
		{
			return diasSemana[(int)data.DayOfWeek];
		}
	}
}
