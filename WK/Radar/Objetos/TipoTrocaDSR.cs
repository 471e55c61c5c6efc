namespace WK.Radar.Objetos
{
	/// <summary>
	/// Troca do horário do DSR no processamento: não trocar, ou trocar pelo horário da escala (IdHorarioTrocaDSR).
	/// </summary>
	public enum TipoTrocaDSR
	{
		[EnumDescricao("Não trocar")] NaoTrocarHorario,
		[EnumDescricao("Trocar")] TrocarHorario
	}
}
