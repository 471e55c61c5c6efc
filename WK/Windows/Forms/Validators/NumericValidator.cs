using System;

namespace WK.Windows.Forms.Validators
{
	public enum NumericDataType
	{
		Int,
		UnsignedInteger
	}

	/// <summary>
	/// Inválido quando o texto do controle não é um número inteiro entre MinValue e MaxValue; vazio é válido
	/// (RequiredFieldValidator cuida do obrigatório).
	/// </summary>
	public class NumericValidator : BaseValidator
	{
		private string minValue = "";
		private string maxValue = "";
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
			if (texto.Length == 0)
				return null;
			long valor;
			if (!long.TryParse(texto, out valor)
				|| (minValue.Length > 0 && valor < long.Parse(minValue))
				|| (maxValue.Length > 0 && valor > long.Parse(maxValue)))
				return ErrorMessage;
			return null;
		}
	}
}
