/*
 * Holds the serializable postal address and phone number that Filial embeds. Both are plain data
 * holders whose text fields start empty and numbers at zero, so a new instance returns no null
 * text.
 */
using System;

namespace WK.Radar.Objetos
{
	[Serializable]
	public class Endereco
	{
		private string logradouro = "";
		private uint numero;
		private string complemento = "";
		private string bairro = "";
		private uint idCidade;
		private uint cep;

		public string Logradouro
		{
			get { return logradouro; }
			set { logradouro = value; }
		}

		public uint Numero
		{
			get { return numero; }
			set { numero = value; }
		}

		public string Complemento
		{
			get { return complemento; }
			set { complemento = value; }
		}

		public string Bairro
		{
			get { return bairro; }
			set { bairro = value; }
		}

		/// <summary>Id do município.</summary>
		public uint IdCidade
		{
			get { return idCidade; }
			set { idCidade = value; }
		}

		/// <summary>CEP, oito dígitos (0 = não informado).</summary>
		public uint CEP
		{
			get { return cep; }
			set { cep = value; }
		}
	}

	[Serializable]
	public class Telefone
	{
		/// <summary>
		/// Area code and number are kept apart as integers, so any formatting is left to whoever
		/// shows them.
		/// </summary>
		private ushort ddd;
		private uint numero;

		public ushort DDD
		{
			get { return ddd; }
			set { ddd = value; }
		}

		public uint Numero
		{
			get { return numero; }
			set { numero = value; }
		}
	}
}
