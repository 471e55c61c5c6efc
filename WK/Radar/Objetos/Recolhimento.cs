using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Código de recolhimento do FGTS na SEFIP (tabela da empresa, Recolhimento.xml).
	/// </summary>
	[Serializable]
	public class Recolhimento
	{
		private ushort codigo;
		private string descricao = "";

		public ushort Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		public string Descricao
		{
			get { return descricao; }
			set { descricao = value; }
		}
	}
}
