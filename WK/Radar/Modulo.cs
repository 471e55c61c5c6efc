namespace WK.Radar
{
	/// <summary>
	/// Módulos do Radar; o nome é a pasta do módulo dentro da pasta da empresa.
	/// </summary>
	public enum Modulo
	{
		Nenhum,
		NaoDefinido,
		Radar,
		FrameWork,
		Aplicacoes,
		Arquivos,
		DF,
		DP,
		Escala,
		Financeiro,
		RTTrabGeral
	}
}
