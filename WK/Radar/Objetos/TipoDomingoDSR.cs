namespace WK.Radar.Objetos
{
	/// <summary>
	/// Domingo para DSR da escala: se o processamento compõe o domingo como DSR.
	/// </summary>
	public enum TipoDomingoDSR
	{
		[EnumDescricao("Não compor")] NaoComporNoProcessamento,
		[EnumDescricao("Compor")] ComporNoProcessamento
	}
}
