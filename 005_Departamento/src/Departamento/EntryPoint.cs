/*
 * Sets the application's title, name and module to Arquivos, then runs MainForm.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;

namespace DFDepto
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Titulo = "Cadastro de Departamentos";
			app.Nome   = "Departamentos";
			RadarInstance.Modulo = Modulo.Arquivos;
			app.Run(typeof(MainForm));
		}
	}
}
