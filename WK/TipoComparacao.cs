namespace WK
{
	/// <summary>
	/// Comparação de um valor com outro (DateValidator): o valor validado deve ser maior que o comparado.
	/// </summary>
	public enum TipoComparacao
	{
		MaiorQue
	}
}
