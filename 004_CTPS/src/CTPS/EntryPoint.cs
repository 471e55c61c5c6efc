/*
 * Starts the Windows application with its title and name, no specific module, and MainForm as the
 * main window.
 */
namespace DFCTPS
{
	using System;
	using WK.Windows;
	using WK.XBase;
	using WK.XBase.Windows;
	using WK.Radar;
	using WK.Radar.Windows;

	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp winApp = new RadarWinApp();
			winApp.Titulo = "Atualizações CTPS";
			winApp.Nome = "Atualizações CTPS";
			RadarInstance.Modulo = Modulo.NaoDefinido;

			winApp.Run( typeof( MainForm ) );
		}
	}
}
