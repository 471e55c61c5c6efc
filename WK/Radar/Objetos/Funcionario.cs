using System;
using System.Collections.Generic;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Dados do empregado mostrados nas listas: código, nome, lotação e datas de admissão e demissão.
	/// </summary>
	[Serializable]
	public class FuncionarioSimplificado
	{
		private uint id;
		private uint codigo;
		private string nome = "";
		private ushort idDepartamento;
		private ushort idCargo;
		private ushort idFilial;
		private ushort idEscala;
		private DateTime dataAdmissao;
		private DateTime dataDemissao;

		public uint Id
		{
			get { return id; }
			set { id = value; }
		}

		public uint Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		public ushort IdDepartamento
		{
			get { return idDepartamento; }
			set { idDepartamento = value; }
		}

		public ushort IdCargo
		{
			get { return idCargo; }
			set { idCargo = value; }
		}

		public ushort IdFilial
		{
			get { return idFilial; }
			set { idFilial = value; }
		}

		public ushort IdEscala
		{
			get { return idEscala; }
			set { idEscala = value; }
		}

		public DateTime DataAdmissao
		{
			get { return dataAdmissao; }
			set { dataAdmissao = value; }
		}

		/// <summary>Data da demissão; DateTime.MinValue enquanto não demitido.</summary>
		public DateTime DataDemissao
		{
			get { return dataDemissao; }
			set { dataDemissao = value; }
		}

		/// <summary>Demitido: demissão informada com data até hoje.</summary>
		public bool Demitido
		{
			get { return dataDemissao != DateTime.MinValue && dataDemissao.Date <= DateTime.Today; }
		}

		public override string ToString()
		{
			return nome;
		}
	}

	/// <summary>
	/// Empregado da empresa (gravado com todos os dados de FuncionarioSimplificado).
	/// </summary>
	[Serializable]
	public class Funcionario : FuncionarioSimplificado
	{
		/// <summary>Como o funcionário é chamado nas telas.</summary>
		public static string DescricaoTela
		{
			get { return "empregado"; }
		}
	}

	/// <summary>
	/// Filtro da busca de funcionários: sem departamentos, todos; demitidos só se pedidos.
	/// </summary>
	public class FuncionarioFiltro
	{
		private List<ushort> departamentos = new List<ushort>();
		private bool incluirDemitidos;

		public void AdicionaDepartamento(ushort idDepartamento)
		{
			departamentos.Add(idDepartamento);
		}

		public bool IncluirDemitidos
		{
			get { return incluirDemitidos; }
			set { incluirDemitidos = value; }
		}

		/// <summary>O funcionário passa pelo filtro.</summary>
		internal bool Aceita(FuncionarioSimplificado funcionario)
		{
			if (departamentos.Count > 0 && !departamentos.Contains(funcionario.IdDepartamento))
				return false;
			return incluirDemitidos || !funcionario.Demitido;
		}
	}
}
