using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>O que se digita numa MascaraTextBox sem máscara.</summary>
	public enum TipoDigito
	{
		/// <summary>Só algarismos.</summary>
		Digitos
	}

	/// <summary>Máscaras padrão da MascaraTextBox (NumeroLivre: a máscara dada em Mascara, sem dígito verificador).</summary>
	public enum TipoMascaraPadrao
	{
		NumeroLivre,
		Cnpj,
		Pis
	}

	/// <summary>
	/// Caixa de um número com máscara ("#" é um algarismo; o resto fica como está: "#####-###"); trocar a máscara
	/// esvazia o número. Os algarismos digitados
	/// entram pela direita e as posições vazias ficam com zero ("00000-001"); Backspace tira o último. Com
	/// MostrarMascaraSempre a caixa vazia mostra a máscara com zeros. Text é o número formatado, TextoNaoFormatado só
	/// os algarismos. MascaraPadrao Cnpj ou Pis põe a máscara do CNPJ ou do NIT/PIS/PASEP e confere os dígitos
	/// verificadores: ao sair da caixa com um número que não confere, mostra MensagemErro e o foco fica. O número todo
	/// zero é o número vazio: só é recusado com ValidaZero. Sem máscara aceita o texto (só algarismos com TipoDigito.Digitos).
	/// </summary>
	public class MascaraTextBox : WKTextBox
	{
		private const string MascaraCnpj = "##.###.###/####-##";
		private const string MascaraPis = "###.#####.##-#";

		private string mascara = "";
		private string mensagemErro;
		private bool mostrarMascaraSempre;
		private TipoDigito tipoDigito = TipoDigito.Digitos;
		private bool validaZero;
		private TipoMascaraPadrao mascaraPadrao = TipoMascaraPadrao.NumeroLivre;

		public string Mascara
		{
			get { return mascara; }
			set
			{
				if (mascara == (value == null ? "" : value))
					return;
				mascara = value == null ? "" : value;
				base.Text = Formata("");	// outra máscara: número vazio
			}
		}

		public string MensagemErro
		{
			get { return mensagemErro; }
			set { mensagemErro = value; }
		}

		public bool MostrarMascaraSempre
		{
			get { return mostrarMascaraSempre; }
			set
			{
				mostrarMascaraSempre = value;
				base.Text = Formata(base.Text);
			}
		}

		public TipoDigito TipoDigito
		{
			get { return tipoDigito; }
			set { tipoDigito = value; }
		}

		/// <summary>Recusar o número todo zero (vazio).</summary>
		public bool ValidaZero
		{
			get { return validaZero; }
			set { validaZero = value; }
		}

		/// <summary>Máscara padrão: Cnpj e Pis põem a máscara e a conferência dos dígitos verificadores.</summary>
		public TipoMascaraPadrao MascaraPadrao
		{
			get { return mascaraPadrao; }
			set
			{
				mascaraPadrao = value;
				if (value == TipoMascaraPadrao.Cnpj)
					Mascara = MascaraCnpj;
				else if (value == TipoMascaraPadrao.Pis)
					Mascara = MascaraPis;
			}
		}

		/// <summary>Número na máscara (algarismos alinhados à direita, zeros à esquerda).</summary>
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = Formata(value); }
		}

		/// <summary>Só os algarismos (sem máscara, o texto).</summary>
		public string TextoNaoFormatado
		{
			get { return mascara.Length > 0 ? Algarismos(base.Text) : base.Text; }
			set { Text = value; }
		}

		private static string Algarismos(string texto)
		{
			StringBuilder algarismos = new StringBuilder();
			foreach (char c in texto == null ? "" : texto)
				if (char.IsDigit(c))
					algarismos.Append(c);
			return algarismos.ToString();
		}

		private static string Significativos(string texto)
		{
			return Algarismos(texto).TrimStart('0');
		}

		private int Posicoes
		{
			get { return mascara.Split('#').Length - 1; }
		}

		private string Formata(string texto)
		{
			if (mascara.Length == 0)
				return texto == null ? "" : texto;
			string numero = Significativos(texto);
			if (numero.Length == 0 && !mostrarMascaraSempre)
				return "";
			if (numero.Length > Posicoes)
				numero = numero.Substring(numero.Length - Posicoes);
			numero = numero.PadLeft(Posicoes, '0');
			StringBuilder formatado = new StringBuilder();
			int i = 0;
			foreach (char c in mascara)
				formatado.Append(c == '#' ? numero[i++] : c);
			return formatado.ToString();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (mascara.Length > 0 && (e.KeyChar == '\b' || !char.IsControl(e.KeyChar)))
			{
				string numero = SelectionLength == base.Text.Length ? "" : Significativos(base.Text);
				if (e.KeyChar == '\b')
					numero = numero.Length > 0 ? numero.Substring(0, numero.Length - 1) : numero;
				else if (char.IsDigit(e.KeyChar) && numero.Length < Posicoes)
					numero += e.KeyChar;
				base.Text = Formata(numero);
				SelectionStart = base.Text.Length;
				e.Handled = true;
			}
			else if (tipoDigito == TipoDigito.Digitos && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		/// <summary>O número confere: o vazio (salvo com ValidaZero), ou com os dígitos verificadores da máscara padrão.</summary>
		private bool Confere()
		{
			if (mascara.Length == 0)
				return true;
			string numero = Algarismos(base.Text);
			if (numero.TrimStart('0').Length == 0)
				return !validaZero;
			if (mascaraPadrao == TipoMascaraPadrao.Cnpj)
				return numero.Length == 14 && Digito(numero, 12, "543298765432") == numero[12] - '0' && Digito(numero, 13, "6543298765432") == numero[13] - '0';
			if (mascaraPadrao == TipoMascaraPadrao.Pis)
				return numero.Length == 11 && Digito(numero, 10, "3298765432") == numero[10] - '0';
			return true;
		}

		/// <summary>Dígito verificador (módulo 11) dos primeiros algarismos com os pesos dados.</summary>
		private static int Digito(string numero, int quantos, string pesos)
		{
			int soma = 0;
			for (int i = 0; i < quantos; i++)
				soma += (numero[i] - '0') * (pesos[i] - '0');
			int resto = soma % 11;
			return resto < 2 ? 0 : 11 - resto;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.Text = Formata(base.Text);
			if (!Confere())
			{
				MessageBox.Show(FindForm(), mensagemErro, WinApp.Current != null ? WinApp.Current.Nome : "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
			base.OnValidating(e);
		}
	}
}
