/*
 * Defines the branch record: TipoPessoa tells whether CPF_CNPJ holds a CPF or a CNPJ, and each
 * branch carries its own Endereco and Telefone.
 */
using System;
using WK;

namespace WK.Radar.Objetos
{
	public enum TipoPessoa
	{
		[EnumDescricao("Física")] Física,
		[EnumDescricao("Jurídica")] Jurídica
	}

	/// <summary>
	/// Filial (estabelecimento) da empresa; o Id é o código da filial.
	/// </summary>
	[Serializable]
	public class Filial
	{
		private ushort id;
		private string razaoSocial = "";
		/// <summary>
		/// New branches start as Jurídica, so a CNPJ is expected unless the type is changed.
		/// </summary>
		private TipoPessoa tipoPessoa = TipoPessoa.Jurídica;
		private string cpf_cnpj = "";
		/// <summary>
		/// Address and phone are created with the branch, so a new instance never yields null here,
		/// though the setters accept any value.
		/// </summary>
		private Endereco endereco = new Endereco();
		private Telefone telefone = new Telefone();

		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}

		public string RazaoSocial
		{
			get { return razaoSocial; }
			set { razaoSocial = value; }
		}

		public TipoPessoa TipoPessoa
		{
			get { return tipoPessoa; }
			set { tipoPessoa = value; }
		}

		/// <summary>CNPJ (pessoa jurídica) ou CPF (pessoa física), formatado.</summary>
		public string CPF_CNPJ
		{
			get { return cpf_cnpj; }
			set { cpf_cnpj = value; }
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

		public override string ToString()
		{
			return razaoSocial;
		}
	}
}
