/*
 * Starts the program by configuring a RadarWinApp's title and name, clearing the module setting,
 * and then running MainForm.
 */
using System;
using WK.Radar.Windows;
using WK.Windows;
using WK.Radar;
using Syncfusion.Windows.Forms;
using WK.Core;

namespace DFSituac {
	public class EntryPoint {
		[STAThread]
		public static void Main() {
			RadarWinApp app = new RadarWinApp();
			app.Titulo = "Cadastro de Situações";
			app.Nome   = "Situações";
			RadarInstance.Modulo = Modulo.Nenhum;
			// The title, name and module are all set before Run, so they are in place when
			// MainForm opens.
			app.Run(typeof(MainForm));
		}
	}
}
