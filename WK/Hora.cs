/*
 * Stores a duration as a single minute count. Hours, minutes, text, ordering, equality, hashing
 * and arithmetic are all derived from that count.
 */
using System;

namespace WK
{
	/// <summary>
	/// Quantidade de horas e minutos (as horas podem passar de 24).
	/// </summary>
	[Serializable]
	public struct Hora : IComparable
	{
		private int totalMinutos;

		public static readonly Hora MinValue = new Hora(0, 0);

		public Hora(int horas, int minutos)
		{
			// Minutes are not limited to 0–59: Hora(1, 90) stores 150, which shows as 02:30.
			totalMinutos = horas * 60 + minutos;
		}

		/// <summary>Total em minutos; é o que se grava.</summary>
		public int TotalMinutos
		{
			get { return totalMinutos; }
			set { totalMinutos = value; }
		}

		public int Horas
		{
			get { return totalMinutos / 60; }
		}

		public int Minutos
		{
			// Integer division and remainder truncate toward zero, so -90 minutes gives Horas -1
			// and Minutos -30.
			get { return totalMinutos % 60; }
		}

		public double TotalHoras
		{
			get { return totalMinutos / 60.0; }
		}

		public string HorasMinutos
		{
			// Hours use at least two digits: 125 minutes gives "02:05" and 1500 gives "25:00".
			get { return string.Format("{0:00}:{1:00}", Horas, Minutos); }
		}

		public override string ToString()
		{
			return HorasMinutos;
		}

		public int CompareTo(object obj)
		{
			// A null or non-Hora argument throws on the unboxing cast.
			return totalMinutos.CompareTo(((Hora)obj).totalMinutos);
		}

		public override bool Equals(object obj)
		{
			return obj is Hora && ((Hora)obj).totalMinutos == totalMinutos;
		}

		public override int GetHashCode()
		{
			return totalMinutos;
		}

		public static Hora operator +(Hora a, Hora b) { Hora h = new Hora(); h.totalMinutos = a.totalMinutos + b.totalMinutos; return h; }
		/// <summary>
		/// The result can be negative, e.g. 01:00 minus 02:30 is -90 minutes.
		/// </summary>
		public static Hora operator -(Hora a, Hora b) { Hora h = new Hora(); h.totalMinutos = a.totalMinutos - b.totalMinutos; return h; }
		public static bool operator ==(Hora a, Hora b) { return a.totalMinutos == b.totalMinutos; }
		public static bool operator !=(Hora a, Hora b) { return a.totalMinutos != b.totalMinutos; }
		public static bool operator <(Hora a, Hora b) { return a.totalMinutos < b.totalMinutos; }
		public static bool operator >(Hora a, Hora b) { return a.totalMinutos > b.totalMinutos; }
		public static bool operator <=(Hora a, Hora b) { return a.totalMinutos <= b.totalMinutos; }
		public static bool operator >=(Hora a, Hora b) { return a.totalMinutos >= b.totalMinutos; }
	}
}
