namespace WK.Radar.DataBases
{
	/// <summary>
	/// Os programas importam o namespace WK.Radar.DataBases sem chamar nenhum tipo dele; este tipo interno faz o namespace existir no assembly.
	/// </summary>
	internal static class DataBases
	{
	}
}
