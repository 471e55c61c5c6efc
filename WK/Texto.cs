using System;
using System.Text;
using WK.Radar.Objetos;

namespace WK
{
	/// <summary>
	/// Montagem de textos de lançamentos.
	/// </summary>
	public sealed class Texto
	{
		private Texto() {}

		/// <summary>
		/// Descrição do histórico com os complementos: cada "*" da descrição dá lugar ao complemento
		/// da mesma ordem; os complementos que sobram vão ao fim, separados por espaço.
		/// </summary>
		public static string MontaComplemento(string descricao, ComplementoHistorico complemento)
		{
			string[] complementos = complemento.Complementos;
			StringBuilder texto = new StringBuilder();
			int usados = 0;
			foreach (char c in descricao)
			{
				if (c == '*' && usados < complementos.Length)
					texto.Append(complementos[usados++]);
				else
					texto.Append(c);
			}
			for (; usados < complementos.Length; usados++)
				if (!string.IsNullOrEmpty(complementos[usados]))
					texto.Append(" " + complementos[usados]);
			return texto.ToString().Trim();
		}
	}
}
