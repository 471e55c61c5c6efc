using System;
using WK;

namespace WK.Radar.Objetos
{
	/// <summary>Tipo de conta da árvore: o título agrupa, o analítico recebe lançamentos.</summary>
	public enum TipoConta
	{
		[EnumDescricao("Nenhum")] Nenhum,
		[EnumDescricao("Título")] Titulo,
		[EnumDescricao("Analítico")] Analitico
	}

	/// <summary>
	/// Característica do terceiro. Obra, Tomador e Geral são os nomes antigos de Empregado, Empresa e Outros.
	/// </summary>
	public enum TipoTerceiro
	{
		[EnumDescricao("Nenhum")] Nenhum = 0,
		[EnumDescricao("Filial")] Filial = 1,
		[EnumDescricao("Empregado")] Empregado = 2,
		[EnumDescricao("Empregado")] Obra = 2,
		[EnumDescricao("Empresa")] Empresa = 3,
		[EnumDescricao("Empresa")] Tomador = 3,
		[EnumDescricao("Outros")] Outros = 4,
		[EnumDescricao("Outros")] Geral = 4,
		[EnumDescricao("Contribuinte Individual")] ContribuinteIndividual = 5,
		[EnumDescricao("Transporte")] Transporte = 6,
		[EnumDescricao("Alimentação")] Alimentacao = 7,
		[EnumDescricao("Plano de Saúde")] PlanoSaude = 8,
		[EnumDescricao("Seguro")] Seguro = 9,
		[EnumDescricao("Outras Empresas")] OutrasEmpresas = 10,
		[EnumDescricao("Cooperativa de Trabalho")] CooperativaTrabalho = 11,
		[EnumDescricao("Produtor Rural")] ProdutorRural = 12
	}

	/// <summary>
	/// Tipo de inscrição. NIT e PIS são o mesmo número (NIT/PIS/PASEP).
	/// </summary>
	public enum TipoInscricao
	{
		[EnumDescricao("Nenhum")] Nenhum = 0,
		[EnumDescricao("CNPJ")] CNPJ = 1,
		[EnumDescricao("CEI")] CEI = 2,
		[EnumDescricao("NIT/PIS/PASEP")] NIT = 3,
		[EnumDescricao("NIT/PIS/PASEP")] PIS = 3,
		[EnumDescricao("CPF")] CPF = 4
	}

	/// <summary>Modalidade do recolhimento (SEFIP).</summary>
	public enum TipoModalidade
	{
		[EnumDescricao("Nenhum")] Nenhum,
		[EnumDescricao("Normal")] Normal,
		[EnumDescricao("Simples")] Simples
	}

	/// <summary>
	/// Centro de custos, numa árvore pela classificação. Dois objetos com o mesmo Id (gravados) são o mesmo centro de custos.
	/// </summary>
	[Serializable]
	public class CentroCusto
	{
		private int id;
		private ushort codigo;
		private string classificacao = "";
		private string nome = "";
		private TipoConta tipoCentroCusto = TipoConta.Titulo;
		private TipoTerceiro caracteristica;
		private ushort idFilial;
		private TipoInscricao tipoInscricao;
		private string numeroInscricao = "";
		private Endereco endereco = new Endereco();
		private Telefone telefone = new Telefone();
		private ushort codigoPagamento;
		private ushort codigoRecolhimento;
		private TipoModalidade tipoModalidade;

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

		public string Classificacao
		{
			get { return classificacao; }
			set { classificacao = value; }
		}

		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		public TipoConta TipoCentroCusto
		{
			get { return tipoCentroCusto; }
			set { tipoCentroCusto = value; }
		}

		public TipoTerceiro Caracteristica
		{
			get { return caracteristica; }
			set { caracteristica = value; }
		}

		/// <summary>Filial do centro de custos de característica Filial.</summary>
		public ushort IdFilial
		{
			get { return idFilial; }
			set { idFilial = value; }
		}

		public TipoInscricao TipoInscricao
		{
			get { return tipoInscricao; }
			set { tipoInscricao = value; }
		}

		public string NumeroInscricao
		{
			get { return numeroInscricao; }
			set { numeroInscricao = value; }
		}

		public Endereco Endereco
		{
			get { return endereco; }
			set { endereco = value; }
		}

		public Telefone Telefone
		{
			get { return telefone; }
			set { telefone = value; }
		}

		/// <summary>Código de pagamento da GPS.</summary>
		public ushort CodigoPagamento
		{
			get { return codigoPagamento; }
			set { codigoPagamento = value; }
		}

		/// <summary>Código de recolhimento do FGTS (SEFIP).</summary>
		public ushort CodigoRecolhimento
		{
			get { return codigoRecolhimento; }
			set { codigoRecolhimento = value; }
		}

		public TipoModalidade TipoModalidade
		{
			get { return tipoModalidade; }
			set { tipoModalidade = value; }
		}

		public override bool Equals(object obj)
		{
			CentroCusto outro = obj as CentroCusto;
			return outro != null && (outro == this || (id != 0 && outro.id == id));
		}

		public override int GetHashCode()
		{
			return id;
		}

		public override string ToString()
		{
			return nome;
		}
	}
}
