/*
 * A job position with a ushort Id, a text Codigo and a Descricao; both strings start empty instead
 * of null, and ToString returns the description for display.
 */
using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Cargo (função) dos funcionários.
	/// </summary>
	[Serializable]
	public class Cargo
	{
		private ushort id;
		private string codigo = "";
		private string descricao = "";

		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		public string Descricao
		{
			get { return descricao; }
			set { descricao = value; }
		}

		public override string ToString()
		{
			return descricao;
		}
	}
}
