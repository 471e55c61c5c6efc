using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace WK.Windows.Forms.Validators
{
	/// <summary>
	/// Regra de validação de um controle do formulário.
	/// </summary>
	public abstract class BaseValidator : Component
	{
		private Control controlToValidate;
		private bool customMessage;
		private bool enabled = true;
		private string errorMessage = "";

		public Control ControlToValidate
		{
			get { return controlToValidate; }
			set { controlToValidate = value; }
		}

		public bool CustomMessage
		{
			get { return customMessage; }
			set { customMessage = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		/// <summary>Valida o controle: null se válido, senão a mensagem de erro.</summary>
		public abstract string Valida();

		/// <summary>Valida agora, sem mostrar mensagem.</summary>
		public bool IsValid
		{
			get { return Valida() == null; }
		}
	}

	/// <summary>Inválido quando o controle está vazio (a caixa de data, com a data zerada).</summary>
	public class RequiredFieldValidator : BaseValidator
	{
		public override string Valida()
		{
			if (ControlToValidate is DataTextBox)
				return DateTimeHelper.EhDataZerada(((DataTextBox)ControlToValidate).Data) ? ErrorMessage : null;
			return ControlToValidate.Text.Trim().Length == 0 ? ErrorMessage : null;
		}
	}

	/// <summary>Inválido quando o texto do controle é igual a ValorComparacao.</summary>
	public class CompareValidator : BaseValidator
	{
		private string valorComparacao;

		public string ValorComparacao
		{
			get { return valorComparacao; }
			set { valorComparacao = value; }
		}

		public override string Valida()
		{
			return ControlToValidate.Text == valorComparacao ? ErrorMessage : null;
		}
	}

	public delegate void CustomValidationEventHandler(object sender, CustomValidationEventArgs e);

	public class CustomValidationEventArgs : EventArgs
	{
		private bool isValid = true;
		private string errorMessage;

		public CustomValidationEventArgs(string errorMessage)
		{
			this.errorMessage = errorMessage;
		}

		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}
	}

	/// <summary>Validação feita pelo evento CustomValidation, que recebe o controle como sender.</summary>
	public class CustomValidator : BaseValidator
	{
		public event CustomValidationEventHandler CustomValidation;

		public override string Valida()
		{
			CustomValidationEventArgs e = new CustomValidationEventArgs(ErrorMessage);
			if (CustomValidation != null)
				CustomValidation(ControlToValidate, e);
			return e.IsValid ? null : e.ErrorMessage;
		}
	}

	public class ValidatorCollection : Collection<BaseValidator>
	{
		public void AddRange(BaseValidator[] validadores)
		{
			foreach (BaseValidator validador in validadores)
				Add(validador);
		}
	}

	/// <summary>
	/// Validadores do formulário. IsValid roda os habilitados em ordem; no primeiro erro mostra a
	/// mensagem, põe o foco no controle e devolve false.
	/// </summary>
	public class FormValidator : Component
	{
		private ValidatorCollection validators = new ValidatorCollection();

		public ValidatorCollection Validators
		{
			get { return validators; }
		}

		public bool IsValid
		{
			get
			{
				foreach (BaseValidator validador in validators)
				{
					if (!validador.Enabled)
						continue;
					string mensagem = validador.Valida();
					if (mensagem == null)
						continue;
					Control controle = validador.ControlToValidate;
					string titulo = WinApp.Current != null ? WinApp.Current.Nome : "";
					MessageBox.Show(controle.FindForm(), mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					controle.Focus();
					return false;
				}
				return true;
			}
		}
	}
}
