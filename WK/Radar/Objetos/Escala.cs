using System;
using System.Xml.Serialization;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Escala: ciclo de horários que se repete a partir da data de início (a primeira posição cai em
	/// DataInicio, a seguinte no dia seguinte, e assim por diante).
	/// </summary>
	[Serializable]
	public class Escala
	{
		/// <summary>
		/// Uma posição (um dia) do ciclo: o horário (0 = posição vazia), o tipo de horário do sistema e,
		/// nas posições de DSR, as horas do DSR.
		/// </summary>
		[Serializable]
		public class HorarioEscala
		{
			private int idHorario;
			private TipoHorarioSistema tipoHorarioSistema;
			private Hora horas;

			public int IdHorario
			{
				get { return idHorario; }
				set { idHorario = value; }
			}

			public TipoHorarioSistema TipoHorarioSistema
			{
				get { return tipoHorarioSistema; }
				set { tipoHorarioSistema = value; }
			}

			public Hora Horas
			{
				get { return horas; }
				set { horas = value; }
			}

			/// <summary>Posição de DSR: as horas do dia são as da posição, não as do horário.</summary>
			public bool EhDSR()
			{
				return tipoHorarioSistema == TipoHorarioSistema.Dsr || tipoHorarioSistema == TipoHorarioSistema.DsrCombinadoExtraFixo;
			}
		}

		private ushort id;
		private ushort codEscala;
		private string descricao = "";
		private DateTime dataInicio;
		private TipoDomingoDSR tipoDomingoDSR;
		private TipoTrocaDSR tipoTrocaDSR;
		private int idHorarioTrocaDSR;
		private HorarioEscala[] horariosEscala = new HorarioEscala[0];

		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}

		public ushort CodEscala
		{
			get { return codEscala; }
			set { codEscala = value; }
		}

		public string Descricao
		{
			get { return descricao; }
			set { descricao = value; }
		}

		public DateTime DataInicio
		{
			get { return dataInicio; }
			set { dataInicio = value; }
		}

		public TipoDomingoDSR TipoDomingoDSR
		{
			get { return tipoDomingoDSR; }
			set { tipoDomingoDSR = value; }
		}

		public TipoTrocaDSR TipoTrocaDSR
		{
			get { return tipoTrocaDSR; }
			set { tipoTrocaDSR = value; }
		}

		public int IdHorarioTrocaDSR
		{
			get { return idHorarioTrocaDSR; }
			set { idHorarioTrocaDSR = value; }
		}

		/// <summary>Posições gravadas (para o XmlSerializer e a importação); use GetHorariosEscala/SetHorariosEscala.</summary>
		[XmlArray("HorariosEscala")]
		public HorarioEscala[] HorariosEscala
		{
			get { return horariosEscala; }
			set { horariosEscala = value ?? new HorarioEscala[0]; }
		}

		public HorarioEscala[] GetHorariosEscala()
		{
			return horariosEscala;
		}

		/// <summary>A posição do índice (o próprio objeto, que se pode alterar).</summary>
		public HorarioEscala GetHorariosEscala(int indice)
		{
			return horariosEscala[indice];
		}

		/// <summary>Troca as posições (a escala passa a ter o seu próprio vetor).</summary>
		public void SetHorariosEscala(HorarioEscala[] horariosEscala)
		{
			HorariosEscala = horariosEscala == null ? null : (HorarioEscala[])horariosEscala.Clone();
		}

		/// <summary>Acrescenta uma posição no fim do ciclo.</summary>
		public void AdicionaHorarioEscala(HorarioEscala horarioEscala)
		{
			HorarioEscala[] novos = new HorarioEscala[horariosEscala.Length + 1];
			horariosEscala.CopyTo(novos, 0);
			novos[horariosEscala.Length] = horarioEscala;
			horariosEscala = novos;
		}
	}
}
