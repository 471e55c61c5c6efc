namespace WK.Radar.Interop
{
	/// <summary>
	/// Os programas importam o namespace WK.Radar.Interop sem chamar nenhum tipo dele; este tipo interno faz o namespace existir no assembly.
	/// </summary>
	internal static class Interop
	{
	}
}
