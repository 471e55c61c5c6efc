/*
 * Row object for the scale simulation report. Its public properties are read by name as report
 * columns, so their names must match the strings registered in DocumentoSimulacaoEscala.
 */
using System;
using WK.Radar.Objetos;
using WK.Radar.DataBases;
using WK.Radar.Relatorio;

namespace DFEscala
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ItemSimulacaoEscala
	{
		/// <summary>
		/// Unlike the other strings, descricao starts as null rather than empty.
		/// </summary>
		private string descricao;
		private DateTime dataSimulada = DateTime.MinValue;
		private string diaSemana = string.Empty;
		private ushort codigo = 0;
		private WK.Hora hora = WK.Hora.MinValue;
		private string horario = string.Empty;

		public ItemSimulacaoEscala()
		{
		}

		public DateTime DataSimulada
		{
			get { return dataSimulada; }
			set { dataSimulada = value; }
		}

		public string DiaSemana
		{
			get { return diaSemana; }
			set { diaSemana = value; }
		}

		public ushort Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		public string Descricao
		{
			get { return descricao; }
			set { descricao = value; }
		}

		public WK.Hora Horas
		{
			get { return hora; }
			set { hora = value; }
		}

		/// <summary>
		/// Read-only and derived from Horas through TotalHoras, giving the report a numeric column
		/// alongside the Hora value.
		/// </summary>
		public double HorasValor
		{
			get
			{
				return hora.TotalHoras;
			}
		}

		public string Horario
		{
			get
			{
				return horario;
			}
			set
			{
				horario = value;
			}
		}
	}
}
