/*
 * Starts the Escalas desktop application: it names the app, sets the Escala module on
 * RadarInstance before Run, and opens MainForm as the main window.
 */
using System;
using WK.Windows;
using WK.Radar;
using WK.Radar.DataBases;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Interop;

namespace DFEscala
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Escalas";
			RadarInstance.Modulo = WK.Radar.Modulo.Escala;
			app.Run(typeof(MainForm));
		}
	}
}
