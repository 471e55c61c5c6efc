using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Município (tabela da empresa, Municipio.xml); o Id é o código do IBGE.
	/// </summary>
	[Serializable]
	public class Municipio
	{
		private uint id;
		private string nome = "";
		private string uf = "";

		public uint Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		public string UF
		{
			get { return uf; }
			set { uf = value; }
		}
	}
}
