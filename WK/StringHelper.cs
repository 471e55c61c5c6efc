using System;
using System.Globalization;

namespace WK
{
	/// <summary>
	/// Textos das telas: primeira letra maiúscula, datas e números no formato brasileiro.
	/// </summary>
	public sealed class StringHelper
	{
		private static readonly CultureInfo cultura = CultureInfo.GetCultureInfo("pt-BR");

		private StringHelper() {}

		/// <summary>"empregado" em "Empregado".</summary>
		public static string FirstCharToUpper(string texto)
		{
			if (texto == null || texto.Length == 0)
				return texto;
			return char.ToUpper(texto[0], cultura) + texto.Substring(1);
		}

		/// <summary>Data em "dd/mm/aaaa"; vazio para a data não informada (DateTimeHelper.EhDataZerada).</summary>
		public static string FormatDateTimeToString(DateTime data)
		{
			return DateTimeHelper.EhDataZerada(data) ? "" : data.ToString("dd/MM/yyyy", cultura);
		}

		/// <summary>Número com vírgula decimal e sem os zeros à direita ("30", "1,5").</summary>
		public static string FormatDecimalToString(decimal valor)
		{
			return valor.ToString("0.##########", cultura);
		}
	}
}
