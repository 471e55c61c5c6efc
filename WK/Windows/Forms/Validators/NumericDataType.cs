namespace WK.Windows.Forms.Validators
{
	/// <summary>Tipo do número que o NumericValidator aceita.</summary>
	public enum NumericDataType
	{
		Integer,
		Int,
		UnsignedInteger
	}
}
