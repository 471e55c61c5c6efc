using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Código de pagamento da GPS (tabela da empresa, PagamentoGPS.xml).
	/// </summary>
	[Serializable]
	public class PagamentoGPS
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
