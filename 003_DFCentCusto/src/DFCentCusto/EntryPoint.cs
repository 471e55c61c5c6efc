using System;

using ELDETEC.Radar;
using ELDETEC.Radar.Objetos;
using ELDETEC.Radar.Biz;
using ELDETEC.Radar.Windows;
using ELDETEC.Windows;
using ELDETEC.Windows.Forms;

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
