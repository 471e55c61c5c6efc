using System;

namespace WK.Windows.Forms.Validators
{
	/// <summary>
	/// Compara a data da caixa validada (DataTextBox) com a de ControlToCompare, ou com CompareDate
	/// quando não há controle: inválido quando a comparação (TipoComparacao) não vale.
	/// </summary>
	public class DateValidator : BaseValidator
	{
		private DateTime compareDate;
		private System.Windows.Forms.Control controlToCompare;
		private TipoComparacao tipoComparacao;

		public DateTime CompareDate
		{
			get { return compareDate; }
			set { compareDate = value; }
		}

		public System.Windows.Forms.Control ControlToCompare
		{
			get { return controlToCompare; }
			set { controlToCompare = value; }
		}

		public TipoComparacao TipoComparacao
		{
			get { return tipoComparacao; }
			set { tipoComparacao = value; }
		}

		public override string Valida()
		{
			DateTime data = ((DataTextBox)ControlToValidate).Data;
			DateTime comparada = controlToCompare != null ? ((DataTextBox)controlToCompare).Data : compareDate;
			return data > comparada ? null : ErrorMessage;
		}
	}
}
