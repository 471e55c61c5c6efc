namespace WK.Core
{
	/// <summary>
	/// Os programas importam o namespace WK.Core sem chamar nenhum tipo dele; este tipo interno faz o namespace existir no assembly.
	/// </summary>
	internal static class Core
	{
	}
}
