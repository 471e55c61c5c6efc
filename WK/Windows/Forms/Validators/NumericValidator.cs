namespace WK.Windows.Forms.Validators
{
	/// <summary>
	/// Inválido quando o texto do controle não é um número do tipo pedido entre MinValue e MaxValue.
	/// </summary>
	public class NumericValidator : BaseValidator
	{
		private string minValue;
		private string maxValue;
		private NumericDataType numericDataType;

		public string MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

		public string MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public NumericDataType NumericDataType
		{
			get { return numericDataType; }
			set { numericDataType = value; }
		}

		public override string Valida()
		{
			long valor;
			if (!long.TryParse(ControlToValidate.Text.Trim(), out valor))
				return ErrorMessage;
			if ((minValue != null && valor < long.Parse(minValue)) || (maxValue != null && valor > long.Parse(maxValue)))
				return ErrorMessage;
			return null;
		}
	}
}
