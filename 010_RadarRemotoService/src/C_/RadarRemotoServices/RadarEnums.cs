namespace RadarRemotoService
{
	/// <summary>
	/// Descrição resumida de RadarEnums.
	/// </summary>
	/// <example>
	/// DF	->	Radar Empresarial
	/// CN	->	Radar Contábil
	/// EF	->	Radar Escrita Fiscal
	/// CP	->	Radar Patrimonial
	/// FN	->	Radar Financeiro
	/// FT	->	Radar Comercial
	/// PN	->	Radar Ponto
	/// ES	->	Radar Estoque
	/// AC	->	Radar Acesso
	/// OR	->	Radar Orçamento
	/// CX	->	Radar Caixa
	/// CL	->	Radar Conciliação
	/// GE	->	Radar Gerenciador
	/// CM	->	Radar Compras
	/// FP	->	Radar Folha
	/// </example>
	public enum Modulo
	{
		[EnumDescricao("Radar Empresarial")]
		DF,
		/// <summary>
		/// Modulo Radar Contabilidade
		/// </summary>
		[EnumDescricao("Radar Contábil")]
		CN,
		[EnumDescricao("Radar Escrita Fiscal")]
		EF,
		[EnumDescricao("Radar Patrimonial")]
		CP,
		[EnumDescricao("Radar Financeiro")]
		FN,
		[EnumDescricao("Radar Comercial")]
		FT,
		[EnumDescricao("Radar Ponto")]
		PN,
		[EnumDescricao("Radar Estoque")]
		ES,
		[EnumDescricao("Radar Acesso")]
		AC,
		[EnumDescricao("Radar Orçamento")]
		OR,
		[EnumDescricao("Radar Caixa")]
		CX,
		[EnumDescricao("Radar Conciliação")]
		CL,
		[EnumDescricao("Radar Gerenciador")]
		GE,
		[EnumDescricao("Radar Compras")]
		CM = 14,
		[EnumDescricao("Radar Folha")]
		FP
	}
}
