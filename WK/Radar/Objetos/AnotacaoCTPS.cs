/*
 * Defines the kinds of work-card (CTPS) annotations, the salary forms, and an abstract annotation
 * holding Id and IdFuncionario, with one concrete subclass for each TipoAnotacao member. Each
 * subclass reports its kind through the TipoAnotacaoCTPS override, so callers can switch on the
 * enum instead of testing types. The XmlInclude list on the base lets XmlSerializer read and write
 * base-typed annotations holding any of the five subclasses. A new kind therefore needs a new enum
 * member, a subclass returning it, and an XmlInclude entry. Dates never set stay
 * DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;
using WK;

namespace WK.Radar.Objetos
{
	/// <summary>Tipo de anotação da carteira de trabalho (CTPS).</summary>
	public enum TipoAnotacao
	{
		/// <summary>
		/// Members take the implicit values 0 to 4 in this order, so inserting or reordering one
		/// renumbers every later member.
		/// </summary>
		[EnumDescricao("Contribuição sindical")] ContribuicaoSindical,
		[EnumDescricao("Férias")] Ferias,
		[EnumDescricao("Alteração salarial")] ReajusteSalarial,
		[EnumDescricao("Afastamento")] Afastamento,
		[EnumDescricao("Alteração de cargo")] Cargo
	}

	/// <summary>Forma do salário numa alteração salarial.</summary>
	public enum TipoSalario
	{
		/// <summary>
		/// Mensal is 0, so it is the salary form of a newly built AnotacaoCTPSReajusteSalarial.
		/// </summary>
		[EnumDescricao("Mensal")] Mensal,
		[EnumDescricao("Quinzenal")] Quinzenal,
		[EnumDescricao("Semanal")] Semanal,
		[EnumDescricao("Diário")] Diario,
		[EnumDescricao("Horário")] Horario,
		[EnumDescricao("Tarefa")] Tarefa,
		/// <summary>Só os valores finais do salário (sem valor base).</summary>
		[EnumDescricao("Valores finais")] ValoresFinais
	}

	/// <summary>
	/// Anotação da CTPS de um funcionário; a classe concreta é a do TipoAnotacaoCTPS.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(AnotacaoCTPSContribuicaoSindical)), XmlInclude(typeof(AnotacaoCTPSFerias)),
	 XmlInclude(typeof(AnotacaoCTPSReajusteSalarial)), XmlInclude(typeof(AnotacaoCTPSAfastamento)), XmlInclude(typeof(AnotacaoCTPSCargo))]
	public abstract class AnotacaoCTPS
	{
		private int id;
		/// <summary>
		/// Same type as Afastamento.IdFuncionario, so the value copies between them without
		/// conversion.
		/// </summary>
		private uint idFuncionario;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public uint IdFuncionario
		{
			get { return idFuncionario; }
			set { idFuncionario = value; }
		}

		/// <summary>
		/// Being read-only, XmlSerializer does not write this property; the kind is restored from
		/// the subclass recorded for the element.
		/// </summary>
		public abstract TipoAnotacao TipoAnotacaoCTPS { get; }
	}

	[Serializable]
	public class AnotacaoCTPSContribuicaoSindical : AnotacaoCTPS
	{
		private DateTime dataContribuicao;
		private decimal valorContribuicao;
		private ushort idSindicato;

		public override TipoAnotacao TipoAnotacaoCTPS
		{
			get { return TipoAnotacao.ContribuicaoSindical; }
		}

		public DateTime DataContribuicao
		{
			get { return dataContribuicao; }
			set { dataContribuicao = value; }
		}

		public decimal ValorContribuicao
		{
			get { return valorContribuicao; }
			set { valorContribuicao = value; }
		}

		public ushort IdSindicato
		{
			get { return idSindicato; }
			set { idSindicato = value; }
		}
	}

	/// <summary>Férias: períodos aquisitivo, concessivo, de gozo e do abono pecuniário.</summary>
	[Serializable]
	public class AnotacaoCTPSFerias : AnotacaoCTPS
	{
		private DateTime inicioPeriodoAquisitivo;
		private DateTime finalPeriodoAquisitivo;
		private DateTime inicioPeriodo;
		private DateTime finalPeriodo;
		private DateTime inicioFerias;
		private DateTime finalFerias;
		private DateTime inicioAbonoPecuniario;
		private DateTime finalAbonoPecuniario;
		/// <summary>
		/// The day counts are decimal, so fractional values are accepted.
		/// </summary>
		private decimal diasGozo;
		private decimal diasAbono;

		public override TipoAnotacao TipoAnotacaoCTPS
		{
			get { return TipoAnotacao.Ferias; }
		}

		public DateTime InicioPeriodoAquisitivo
		{
			get { return inicioPeriodoAquisitivo; }
			set { inicioPeriodoAquisitivo = value; }
		}

		public DateTime FinalPeriodoAquisitivo
		{
			get { return finalPeriodoAquisitivo; }
			set { finalPeriodoAquisitivo = value; }
		}

		/// <summary>Início do período concessivo.</summary>
		public DateTime InicioPeriodo
		{
			get { return inicioPeriodo; }
			set { inicioPeriodo = value; }
		}

		public DateTime FinalPeriodo
		{
			get { return finalPeriodo; }
			set { finalPeriodo = value; }
		}

		public DateTime InicioFerias
		{
			get { return inicioFerias; }
			set { inicioFerias = value; }
		}

		public DateTime FinalFerias
		{
			get { return finalFerias; }
			set { finalFerias = value; }
		}

		public DateTime InicioAbonoPecuniario
		{
			get { return inicioAbonoPecuniario; }
			set { inicioAbonoPecuniario = value; }
		}

		public DateTime FinalAbonoPecuniario
		{
			get { return finalAbonoPecuniario; }
			set { finalAbonoPecuniario = value; }
		}

		public decimal DiasGozo
		{
			get { return diasGozo; }
			set { diasGozo = value; }
		}

		public decimal DiasAbono
		{
			get { return diasAbono; }
			set { diasAbono = value; }
		}
	}

	[Serializable]
	public class AnotacaoCTPSReajusteSalarial : AnotacaoCTPS
	{
		private DateTime dataReajuste;
		private decimal valorSalario;
		private TipoSalario tipoSalario;
		private ushort idHistorico;
		/// <summary>
		/// Starts with an instance so a new object never exposes null here.
		/// </summary>
		private ComplementoHistorico complementoHistorico = new ComplementoHistorico();

		public override TipoAnotacao TipoAnotacaoCTPS
		{
			get { return TipoAnotacao.ReajusteSalarial; }
		}

		public DateTime DataReajuste
		{
			get { return dataReajuste; }
			set { dataReajuste = value; }
		}

		public decimal ValorSalario
		{
			get { return valorSalario; }
			set { valorSalario = value; }
		}

		public TipoSalario TipoSalario
		{
			get { return tipoSalario; }
			set { tipoSalario = value; }
		}

		/// <summary>Histórico padrão (0 = nenhum).</summary>
		public ushort IdHistorico
		{
			get { return idHistorico; }
			set { idHistorico = value; }
		}

		public ComplementoHistorico ComplementoHistorico
		{
			get { return complementoHistorico; }
			// Assigning null stores a fresh empty ComplementoHistorico instead, so readers can use
			// this property without a null check.
			set { complementoHistorico = value ?? new ComplementoHistorico(); }
		}
	}

	/// <summary>Afastamento na CTPS; AnotacaoCTPSBiz o monta dos afastamentos do funcionário.</summary>
	[Serializable]
	public class AnotacaoCTPSAfastamento : AnotacaoCTPS
	{
		/// <summary>
		/// These dates follow the Afastamento convention: DateTime.MinValue means not informed.
		/// </summary>
		private DateTime dataInicio;
		private DateTime dataTermino;
		private DateTime dataRetorno;
		/// <summary>
		/// Same type as Afastamento.IdSituacao, so the value copies over without conversion.
		/// </summary>
		private ushort idSituacao;

		public override TipoAnotacao TipoAnotacaoCTPS
		{
			get { return TipoAnotacao.Afastamento; }
		}

		public DateTime DataInicio
		{
			get { return dataInicio; }
			set { dataInicio = value; }
		}

		public DateTime DataTermino
		{
			get { return dataTermino; }
			set { dataTermino = value; }
		}

		public DateTime DataRetorno
		{
			get { return dataRetorno; }
			set { dataRetorno = value; }
		}

		public ushort IdSituacao
		{
			get { return idSituacao; }
			set { idSituacao = value; }
		}
	}

	[Serializable]
	public class AnotacaoCTPSCargo : AnotacaoCTPS
	{
		private DateTime dataAlteracao;
		/// <summary>
		/// Same type as Cargo.Id, the key this field holds.
		/// </summary>
		private ushort idCargo;

		public override TipoAnotacao TipoAnotacaoCTPS
		{
			get { return TipoAnotacao.Cargo; }
		}

		public DateTime DataAlteracao
		{
			get { return dataAlteracao; }
			set { dataAlteracao = value; }
		}

		public ushort IdCargo
		{
			get { return idCargo; }
			set { idCargo = value; }
		}
	}
}
