using WK.Windows;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Aplicação Radar: a aplicação Windows Forms com a empresa aberta (RadarInstance).
	/// </summary>
	public class RadarWinApp : WinApp
	{
		public static new RadarWinApp Current
		{
			get { return WinApp.Current as RadarWinApp; }
		}

		/// <summary>
		/// Relê os dados: reabre a empresa aberta, e editores, listas e grades recarregam nos avisos da empresa.
		/// </summary>
		public void Atualiza()
		{
			if (RadarInstance.TemEmpresaAberta)
				RadarInstance.AbreEmpresa(RadarInstance.EmpresaAtual.Codigo);
		}
	}
}
