using System;

namespace RadarRemotoExemplo
{
	/// <summary>
	/// Tipo de exemplo publicado pelo Radar Remoto (wk.radar.remoting.exportedtypes.config).
	/// </summary>
	public class Eco : MarshalByRefObject
	{
		/// <summary>
		/// Devolve o texto com o número do processo que o atendeu.
		/// </summary>
		public string Responde(string texto)
		{
			return texto + " (processo " + System.Diagnostics.Process.GetCurrentProcess().Id + ")";
		}
	}
}
