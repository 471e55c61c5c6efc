using System;

namespace WK
{
	/// <summary>
	/// Mês de um ano (competência): do primeiro ao último dia do mês. Mostrado como "MM/aaaa".
	/// </summary>
	[Serializable]
	public struct MesAno
	{
		/// <summary>Janeiro do ano 1: antes de qualquer data informada.</summary>
		public static readonly MesAno MinValue = new MesAno(1, 1);
		/// <summary>Dezembro de 9999: depois de qualquer data informada.</summary>
		public static readonly MesAno MaxValue = new MesAno(12, 9999);

		private int mes;
		private int ano;

		public MesAno(int mes, int ano)
		{
			this.mes = mes;
			this.ano = ano;
		}

		public int Mes
		{
			get { return mes; }
			set { mes = value; }
		}

		public int Ano
		{
			get { return ano; }
			set { ano = value; }
		}

		/// <summary>Primeiro dia do mês.</summary>
		public DateTime DataInicial
		{
			get { return new DateTime(ano, mes, 1); }
		}

		/// <summary>Último dia do mês.</summary>
		public DateTime DataFinal
		{
			get { return new DateTime(ano, mes, DateTime.DaysInMonth(ano, mes)); }
		}

		public override string ToString()
		{
			return mes.ToString("00") + "/" + ano.ToString("0000");
		}
	}
}
