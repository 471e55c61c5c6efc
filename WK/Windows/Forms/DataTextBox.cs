using System;
using System.Globalization;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa de data com a máscara "00/00/0000"; "00/00/0000" (ou uma data que não existe) é a data zerada,
	/// DateTime.MinValue. DescricaoLabel, se dado, mostra o dia da semana da data digitada.
	/// </summary>
	public class DataTextBox : MaskedTextBox
	{
		private Label descricaoLabel;

		public DataTextBox()
		{
			Mask = "00/00/0000";
			PromptChar = '0';
			TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
			ResetOnPrompt = false;
			InsertKeyMode = InsertKeyMode.Overwrite;
		}

		public Label DescricaoLabel
		{
			get { return descricaoLabel; }
			set
			{
				descricaoLabel = value;
				MostraDescricao();
			}
		}

		public DateTime Data
		{
			get
			{
				DateTime data;
				if (DateTime.TryParseExact(Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
					return data;
				return DateTime.MinValue;
			}
			set { Text = DateTimeHelper.EhDataZerada(value) ? "00/00/0000" : value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			MostraDescricao();
			base.OnTextChanged(e);
		}

		private void MostraDescricao()
		{
			if (descricaoLabel != null)
				descricaoLabel.Text = DateTimeHelper.EhDataZerada(Data) ? "" : DateTimeHelper.GetDiaSemana(Data);
		}
	}
}
