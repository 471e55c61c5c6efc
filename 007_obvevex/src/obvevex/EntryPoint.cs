using System;
using WK.Windows;
using WK.Radar;
using WK.Radar.Windows;

namespace ObveVex {
	/// <summary>
	/// Classe com os pontos de entrada da aplicação para execução como WinApp.
	/// </summary>
	public sealed class EntryPoint {
		[STAThread]
		public static void Main() {
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Horários";
			RadarInstance.Modulo = Modulo.Radar;
			
			// Inicializa a aplicação
			app.Run( typeof( MainForm ) );
		}
	}
}
