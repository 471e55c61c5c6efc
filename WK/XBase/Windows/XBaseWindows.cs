namespace WK.XBase.Windows
{
	/// <summary>
	/// Os programas importam o namespace WK.XBase.Windows sem chamar nenhum tipo dele; este tipo interno faz o namespace existir no assembly.
	/// </summary>
	internal static class XBaseWindows
	{
	}
}
