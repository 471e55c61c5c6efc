namespace WK.XBase
{
	/// <summary>
	/// Os programas importam o namespace WK.XBase sem chamar nenhum tipo dele; este tipo interno faz o namespace existir no assembly.
	/// </summary>
	internal static class XBase
	{
	}
}
