using System;
using System.Text;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa da classificação com máscara (um "#" por dígito de cada nível, níveis separados por ponto: "##.##.##").
	/// Na digitação aceita só o que segue a máscara: algarismos, e o ponto depois de um nível completo; completo um
	/// nível, o algarismo seguinte entra depois de um ponto posto pela caixa. Text é a forma com pontos ("01.02"),
	/// TextoNaoFormatado só os algarismos ("0102"). Sem máscara aceita qualquer texto.
	/// </summary>
	public class ClassificacaoTextBox : WKTextBox
	{
		private string mascara = "";
		private bool mostrarMascaraSempre;

		public string Mascara
		{
			get { return mascara; }
			set { mascara = value == null ? "" : value; }
		}

		/// <summary>Mostrar a máscara mesmo com a caixa vazia (guardado; a caixa mostra só o digitado).</summary>
		public bool MostrarMascaraSempre
		{
			get { return mostrarMascaraSempre; }
			set { mostrarMascaraSempre = value; }
		}

		/// <summary>Só os algarismos; ao receber, põe os pontos nas larguras dos níveis da máscara.</summary>
		public string TextoNaoFormatado
		{
			get { return Text.Replace(".", ""); }
			set { Text = Formata(value); }
		}

		private string Formata(string texto)
		{
			StringBuilder digitos = new StringBuilder();
			foreach (char c in texto)
				if (char.IsDigit(c))
					digitos.Append(c);
			if (mascara.Length == 0)
				return digitos.ToString();
			StringBuilder formatado = new StringBuilder();
			int inicio = 0;
			foreach (string nivel in mascara.Split('.'))
			{
				if (inicio >= digitos.Length)
					break;
				int largura = Math.Min(nivel.Length, digitos.Length - inicio);
				formatado.Append((inicio > 0 ? "." : "") + digitos.ToString(inicio, largura));
				inicio += largura;
			}
			return formatado.ToString();
		}

		/// <summary>O texto é o começo de uma classificação da máscara.</summary>
		private bool SegueMascara(string texto)
		{
			string[] niveis = mascara.Split('.');
			string[] partes = texto.Split('.');
			if (partes.Length > niveis.Length)
				return false;
			for (int i = 0; i < partes.Length; i++)
			{
				foreach (char c in partes[i])
					if (!char.IsDigit(c))
						return false;
				if (partes[i].Length > niveis[i].Length || (i < partes.Length - 1 && partes[i].Length != niveis[i].Length))
					return false;
			}
			return true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (mascara.Length > 0 && !char.IsControl(e.KeyChar))
			{
				string antes = Text.Substring(0, SelectionStart);
				string depois = Text.Substring(SelectionStart + SelectionLength);
				if (!SegueMascara(antes + e.KeyChar + depois))
				{
					if (char.IsDigit(e.KeyChar) && SegueMascara(antes + "." + e.KeyChar + depois))
					{
						Text = antes + "." + e.KeyChar + depois;
						SelectionStart = antes.Length + 2;
					}
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}
	}
}
