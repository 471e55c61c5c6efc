using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa de horas com máscara (ex. "00:00"); HoraValue é o valor digitado, as posições vazias contam como 0
	/// (o 0 de PromptChar que se vê); digitar escreve por cima.
	/// </summary>
	public class HoraTextBox : MaskedTextBox
	{
		public HoraTextBox()
		{
			TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
			ResetOnPrompt = false;
			InsertKeyMode = InsertKeyMode.Overwrite;
		}

		public Hora HoraValue
		{
			get
			{
				string[] partes = Text.Replace(' ', '0').Replace(PromptChar, '0').Split(':');
				int horas, minutos;
				int.TryParse(partes[0], out horas);
				if (partes.Length < 2 || !int.TryParse(partes[1].PadRight(2, '0'), out minutos))
					minutos = 0;
				return new Hora(horas, minutos);
			}
			set { Text = value.HorasMinutos; }
		}
	}
}
