using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Histórico padrão dos lançamentos (alterações salariais e outros).
	/// </summary>
	[Serializable]
	public class Historico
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

	/// <summary>
	/// Complementos do histórico num lançamento: textos que completam a descrição do histórico.
	/// </summary>
	[Serializable]
	public class ComplementoHistorico
	{
		private string[] complementos = new string[0];

		public string[] Complementos
		{
			get { return complementos; }
			set { complementos = value ?? new string[0]; }
		}

		/// <summary>Há ao menos um complemento preenchido.</summary>
		public bool TemComplementos
		{
			get
			{
				foreach (string complemento in complementos)
					if (!string.IsNullOrEmpty(complemento))
						return true;
				return false;
			}
		}
	}
}
