/*
 * Models work schedules: Horario keeps its turns in a TurnoHorario array that the XmlSerializer
 * fills through Turnos, and Horario.GetHoras adds each turn's GetHoras into the scheduled total.
 * The enums name the reserved system schedules, the day hours count toward and the kind of turn,
 * with EnumDescricao giving each value's text. HorarioFiltro only says whether searches bring the
 * reserved schedules.
 */
using System;
using System.Xml.Serialization;
using WK;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Horários do sistema: códigos reservados (251, 252, 254, 255); Desativado é o horário comum do usuário.
	/// </summary>
	public enum TipoHorarioSistema
	{
		/// <summary>
		/// Zero marks a user's own schedule; the others are fixed codes, and
		/// Escala.HorarioEscala.EhDSR treats Dsr and DsrCombinadoExtraFixo as rest days.
		/// </summary>
		[EnumDescricao("Nenhum")] Desativado = 0,
		[EnumDescricao("DSR")] Dsr = 251,
		[EnumDescricao("DSR combinado extra fixo")] DsrCombinadoExtraFixo = 252,
		[EnumDescricao("Folga")] Folga = 254,
		[EnumDescricao("Feriado")] Feriado = 255
	}

	public enum TipoDiaBaseApuracao
	{
		[EnumDescricao("(Nenhum)")] Nenhum,
		[EnumDescricao("Dia do início do horário")] DiaInicio,
		[EnumDescricao("Dia do término do horário")] DiaTermino
	}

	public enum TipoTurnoHorario
	{
		[EnumDescricao("Diurno")] Diurno,
		[EnumDescricao("Flexível")] Flexivel,
		[EnumDescricao("Noturno")] Noturno
	}

	/// <summary>
	/// Turno de um horário: início, fim (passando da meia-noite quando fim &lt;= início) e tipo.
	/// </summary>
	[Serializable]
	public class TurnoHorario
	{
		private Hora horaInicio;
		private Hora horaFim;
		private TipoTurnoHorario tipoTurnoHorario;

		public Hora HoraInicio
		{
			get { return horaInicio; }
			set { horaInicio = value; }
		}

		public Hora HoraFim
		{
			get { return horaFim; }
			set { horaFim = value; }
		}

		public TipoTurnoHorario TipoTurnoHorario
		{
			get { return tipoTurnoHorario; }
			set { tipoTurnoHorario = value; }
		}

		/// <summary>Duração do turno.</summary>
		public Hora GetHoras()
		{
			Hora horas = horaFim - horaInicio;
			// An end not after the start means the turn crosses midnight, so 24:00 is added: 22:00
			// to 06:00 gives 08:00, and equal start and end count as 24:00.
			if (horaFim <= horaInicio)
				horas += new Hora(24, 0);
			return horas;
		}
	}

	/// <summary>
	/// Filtro da busca de horários.
	/// </summary>
	public class HorarioFiltro
	{
		/// <summary>
		/// Defaults to true, so a new filter includes the reserved system schedules unless turned
		/// off.
		/// </summary>
		private bool trazerHorarioSistema = true;

		public bool TrazerHorarioSistema
		{
			get { return trazerHorarioSistema; }
			set { trazerHorarioSistema = value; }
		}
	}

	[Serializable]
	public class Horario
	{
		private int id;
		private ushort codigo;
		private string descricao = "";
		private Hora tempoAlimentacao;
		private Hora horasDiurnas;
		private Hora horasNoturnas;
		private TipoDiaBaseApuracao tipoDiaBaseApuracao;
		private bool apurarFaltasFlexiveisComoNaoProgramadas;
		private bool considerarIntervaloHorarioNoturno;
		private TipoHorarioSistema tipoHorarioSistema;
		private TurnoHorario[] turnos = new TurnoHorario[0];

		public int Id
		{
			get { return id; }
			set { id = value; }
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

		public Hora TempoAlimentacao
		{
			get { return tempoAlimentacao; }
			set { tempoAlimentacao = value; }
		}

		public Hora HorasDiurnas
		{
			get { return horasDiurnas; }
			set { horasDiurnas = value; }
		}

		public Hora HorasNoturnas
		{
			get { return horasNoturnas; }
			set { horasNoturnas = value; }
		}

		public TipoDiaBaseApuracao TipoDiaBaseApuracao
		{
			get { return tipoDiaBaseApuracao; }
			set { tipoDiaBaseApuracao = value; }
		}

		public bool ApurarFaltasFlexiveisComoNaoProgramadas
		{
			get { return apurarFaltasFlexiveisComoNaoProgramadas; }
			set { apurarFaltasFlexiveisComoNaoProgramadas = value; }
		}

		public bool ConsiderarIntervaloHorarioNoturno
		{
			get { return considerarIntervaloHorarioNoturno; }
			set { considerarIntervaloHorarioNoturno = value; }
		}

		public TipoHorarioSistema TipoHorarioSistema
		{
			get { return tipoHorarioSistema; }
			set { tipoHorarioSistema = value; }
		}

		/// <summary>Turnos gravados (para o XmlSerializer); use GetTurnosHorario/SetTurnosHorario.</summary>
		[XmlArray("Turnos")]
		public TurnoHorario[] Turnos
		{
			get { return turnos; }
			// A null from the serializer or SetTurnosHorario becomes an empty array, so
			// GetTurnosHorario and GetHoras can loop without a null check.
			set { turnos = value ?? new TurnoHorario[0]; }
		}

		public TurnoHorario[] GetTurnosHorario()
		{
			// Returns the stored array itself, so changing its elements alters this schedule.
			return turnos;
		}

		public void SetTurnosHorario(TurnoHorario[] turnos)
		{
			// Goes through Turnos to get the null rule; unlike Escala.SetHorariosEscala, the array
			// is kept as given, not cloned.
			Turnos = turnos;
		}

		/// <summary>Total de horas dos turnos.</summary>
		public Hora GetHoras()
		{
			// Starts from Hora.MinValue as the empty total, so a schedule without turns returns
			// that value.
			Hora total = Hora.MinValue;
			foreach (TurnoHorario turno in turnos)
				total += turno.GetHoras();
			return total;
		}

		public override string ToString()
		{
			return descricao;
		}
	}
}
