using System;

namespace WK.Radar.Folha.Biz
{
	/// <summary>
	/// Sindicato da categoria dos empregados (contribuições sindicais).
	/// </summary>
	[Serializable]
	public class Sindicato
	{
		private ushort id;
		private string nome = "";

		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}
	}
}
