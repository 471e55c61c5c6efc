using System;
using System.Collections.Generic;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Afastamento de um funcionário pela situação IdSituacao, de Inicio até Termino, com retorno em Retorno
	/// (datas não informadas = DateTime.MinValue). O Codigo numera os afastamentos de cada funcionário.
	/// Ordem: funcionário, depois início.
	/// </summary>
	[Serializable]
	public class Afastamento : IComparable
	{
		private int id;
		private uint codigo;
		private uint idFuncionario;
		private ushort idSituacao;
		private DateTime inicio;
		private DateTime termino;
		private DateTime retorno;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public uint Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		public uint IdFuncionario
		{
			get { return idFuncionario; }
			set { idFuncionario = value; }
		}

		public ushort IdSituacao
		{
			get { return idSituacao; }
			set { idSituacao = value; }
		}

		public DateTime Inicio
		{
			get { return inicio; }
			set { inicio = value; }
		}

		public DateTime Termino
		{
			get { return termino; }
			set { termino = value; }
		}

		public DateTime Retorno
		{
			get { return retorno; }
			set { retorno = value; }
		}

		public int CompareTo(object obj)
		{
			Afastamento outro = (Afastamento)obj;
			int comparacao = idFuncionario.CompareTo(outro.idFuncionario);
			return comparacao != 0 ? comparacao : inicio.CompareTo(outro.inicio);
		}

		/// <summary>O Id (chave do afastamento no log).</summary>
		public override int GetHashCode()
		{
			return id;
		}
	}

	/// <summary>
	/// Comunicação de Acidente de Trabalho, gravada com o afastamento que a exige.
	/// </summary>
	[Serializable]
	public class CAT
	{
		private int id;
		private int idAfastamento;
		private string numero = "";
		private DateTime dataAcidente;
		private DateTime dataEmissao;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public int IdAfastamento
		{
			get { return idAfastamento; }
			set { idAfastamento = value; }
		}

		public string Numero
		{
			get { return numero; }
			set { numero = value; }
		}

		public DateTime DataAcidente
		{
			get { return dataAcidente; }
			set { dataAcidente = value; }
		}

		public DateTime DataEmissao
		{
			get { return dataEmissao; }
			set { dataEmissao = value; }
		}
	}

	/// <summary>
	/// Filtro da busca de afastamentos. Sem funcionários, todos; demitidos só se pedidos.
	/// Período (DataInicial a DataFinal): normalmente entra o afastamento que o cruza (de Inicio a Termino, ou até
	/// o Retorno com IncluirRetorno; sem término, em aberto). Com DesconsiderarPeriodo não se olha o período do
	/// afastamento, só a data TipoPeriodo dele, e também Termino (IncluirTermino) e Retorno (IncluirRetorno).
	/// Sem ConsiderarHora as datas são comparadas sem a hora.
	/// </summary>
	public class AfastamentoFiltro
	{
		/// <summary>Data do afastamento testada no período quando DesconsiderarPeriodo.</summary>
		public enum TipoPeriodoAfastamento
		{
			Inicio,
			Termino,
			Retorno
		}

		private List<uint> funcionarios = new List<uint>();
		private bool incluirDemitidos;
		private DateTime dataInicial = DateTime.MinValue;
		private DateTime dataFinal = DateTime.MaxValue;
		private bool incluirRetorno;
		private bool incluirTermino;
		private TipoPeriodoAfastamento tipoPeriodo;
		private bool desconsiderarPeriodo;
		private bool considerarHora;

		public void AdicionaFuncionario(uint idFuncionario)
		{
			funcionarios.Add(idFuncionario);
		}

		public bool IncluirDemitidos
		{
			get { return incluirDemitidos; }
			set { incluirDemitidos = value; }
		}

		public DateTime DataInicial
		{
			get { return dataInicial; }
			set { dataInicial = value; }
		}

		public DateTime DataFinal
		{
			get { return dataFinal; }
			set { dataFinal = value; }
		}

		public bool IncluirRetorno
		{
			get { return incluirRetorno; }
			set { incluirRetorno = value; }
		}

		public bool IncluirTermino
		{
			get { return incluirTermino; }
			set { incluirTermino = value; }
		}

		public TipoPeriodoAfastamento TipoPeriodo
		{
			get { return tipoPeriodo; }
			set { tipoPeriodo = value; }
		}

		public bool DesconsiderarPeriodo
		{
			get { return desconsiderarPeriodo; }
			set { desconsiderarPeriodo = value; }
		}

		public bool ConsiderarHora
		{
			get { return considerarHora; }
			set { considerarHora = value; }
		}

		internal bool AceitaFuncionario(uint idFuncionario)
		{
			return funcionarios.Count == 0 || funcionarios.Contains(idFuncionario);
		}

		private DateTime Ajusta(DateTime data)
		{
			return considerarHora ? data : data.Date;
		}

		private bool NoPeriodo(DateTime data)
		{
			return data != DateTime.MinValue && Ajusta(data) >= Ajusta(dataInicial) && Ajusta(data) <= Ajusta(dataFinal);
		}

		/// <summary>O afastamento cai no período do filtro.</summary>
		internal bool AceitaPeriodo(Afastamento afastamento)
		{
			if (desconsiderarPeriodo)
			{
				DateTime data = tipoPeriodo == TipoPeriodoAfastamento.Inicio ? afastamento.Inicio :
					tipoPeriodo == TipoPeriodoAfastamento.Termino ? afastamento.Termino : afastamento.Retorno;
				return NoPeriodo(data) || (incluirTermino && NoPeriodo(afastamento.Termino)) || (incluirRetorno && NoPeriodo(afastamento.Retorno));
			}
			DateTime fim = afastamento.Termino == DateTime.MinValue ? DateTime.MaxValue : afastamento.Termino;
			if (incluirRetorno && afastamento.Retorno != DateTime.MinValue && afastamento.Retorno > fim)
				fim = afastamento.Retorno;
			return Ajusta(afastamento.Inicio) <= Ajusta(dataFinal) && Ajusta(fim) >= Ajusta(dataInicial);
		}
	}
}
