namespace WK.Windows.Forms.Validators
{
	/// <summary>
	/// Inválido quando o texto do controle não é um número inteiro (sem sinal, em UnsignedInteger)
	/// ou fica fora de MinValue..MaxValue (limite null: sem limite). Texto vazio vale 0.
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
			string texto = ControlToValidate.Text.Trim();
			long valor = 0;
			if (texto.Length > 0 && !long.TryParse(texto, out valor))
				return ErrorMessage;
			if (numericDataType == NumericDataType.UnsignedInteger && valor < 0)
				return ErrorMessage;
			if (minValue != null && valor < long.Parse(minValue))
				return ErrorMessage;
			if (maxValue != null && valor > long.Parse(maxValue))
				return ErrorMessage;
			return null;
		}
	}
}
