/*
 * Starts the financial-module desktop app named for cost-centre registration, setting the module
 * before Run opens MainForm.
 */
using System;

using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace DFCentCusto
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main() 
		{
			// Cria a aplicação
			WinApp winApp = new RadarWinApp();
			winApp.Nome = "Cadastro de Centros de Custos";
			RadarInstance.Modulo = Modulo.Financeiro;
			winApp.Run(typeof(MainForm));
		}
	}
}
