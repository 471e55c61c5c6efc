/*
 * Starts the desktop module by configuring a RadarWinApp's title and name, setting the shared
 * module to DP, then running it with MainForm as main window.
 */
#region Using directives

using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;

#endregion

namespace DFAfast
{
    /// <summary>
    /// Entry point.
    /// </summary>
    public class EntryPoint
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the main thread for COM-based
        /// features such as dialogs and the clipboard.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            RadarWinApp app = new RadarWinApp();
            app.Titulo = "Cadastro de Afastamentos";
            app.Nome = "Afastamentos";
            RadarInstance.Modulo = WK.Radar.Modulo.DP;
            app.Run(typeof(MainForm));
        }
    }
}
