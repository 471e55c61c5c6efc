using System;
using System.Collections;
using System.Text;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Relatorio;

namespace DFEscala
{
	/// <summary>
	/// Linhas da simulação: um dia por linha, com o horário da posição do ciclo em que o dia cai.
	/// </summary>
	public partial class DocumentoSimulacaoEscala
	{
		private Escala escala;

		/// <summary>Escala a simular já carregada (a da tela, mesmo não gravada); sem ela, a do filtro (IdEscala).</summary>
		public Escala Escala
		{
			get { return escala; }
			set { escala = value; }
		}

		private void AdicionaLinhas(AbreEmpresaResult empresa, ReflectionGeradorRelatorios gerador)
		{
			if (escalaBiz == null)
				escalaBiz = new EscalaBiz();

			Escala escalaSimulada = escala != null ? escala : escalaBiz.Le(simulacaoEscalaFiltro.IdEscala);
			if (escalaSimulada == null)
				return;

			foreach (ItemSimulacaoEscala item in Simula(escalaSimulada, simulacaoEscalaFiltro.InicioPeriodo, simulacaoEscalaFiltro.TerminoPeriodo))
				gerador.AdicionaLinha(item);
		}

		/// <summary>
		/// Um item por dia de início a fim. O dia cai na posição (dias desde o início da escala) módulo o
		/// número de posições, também antes do início. Horas: nas posições de DSR, as da posição; nas
		/// outras, as do horário. Início não informado (data zerada) é o início da escala.
		/// </summary>
		public static ItemSimulacaoEscala[] Simula(Escala escala, DateTime inicio, DateTime fim)
		{
			if (horarioBiz == null)
				horarioBiz = new HorarioBiz();

			if (DateTimeHelper.EhDataZerada(inicio))
				inicio = escala.DataInicio;

			Escala.HorarioEscala[] posicoes = escala.GetHorariosEscala();
			if (posicoes.Length == 0)
				return new ItemSimulacaoEscala[0];

			ArrayList itens = new ArrayList();
			Hashtable horarios = new Hashtable();
			foreach (Horario horario in horarioBiz.Busca(null))
				horarios[horario.Id] = horario;

			for (DateTime dia = inicio.Date; dia <= fim.Date; dia = dia.AddDays(1))
			{
				int n = posicoes.Length;
				Escala.HorarioEscala posicao = posicoes[(int)(((dia - escala.DataInicio.Date).Days % n + n) % n)];
				Horario horario = (Horario)horarios[posicao.IdHorario];

				ItemSimulacaoEscala item = new ItemSimulacaoEscala();
				item.DataSimulada = dia;
				item.DiaSemana = DateTimeHelper.GetDiaSemana(dia);
				if (horario != null)
				{
					item.Codigo = horario.Codigo;
					item.Descricao = horario.Descricao;
					item.Horario = TextoTurnos(horario);
					item.Horas = horario.GetHoras();
				}
				if (posicao.EhDSR())
					item.Horas = posicao.Horas;
				itens.Add(item);
			}
			return (ItemSimulacaoEscala[])itens.ToArray(typeof(ItemSimulacaoEscala));
		}

		/// <summary>Turnos do horário: "08:00-12:00 13:00-17:00".</summary>
		private static string TextoTurnos(Horario horario)
		{
			StringBuilder texto = new StringBuilder();
			foreach (TurnoHorario turno in horario.GetTurnosHorario())
			{
				if (texto.Length > 0)
					texto.Append(' ');
				texto.Append(turno.HoraInicio + "-" + turno.HoraFim);
			}
			return texto.ToString();
		}
	}
}
