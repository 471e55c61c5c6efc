using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa de texto; Numerico aceita só algarismos.
	/// </summary>
	public class WKTextBox : TextBox
	{
		private bool numerico;

		public bool Numerico
		{
			get { return numerico; }
			set { numerico = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (numerico && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		/// <summary>Desabilitada com o foco, passa o foco ao próximo controle (como no .NET; o Mono o deixa nela).</summary>
		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!Enabled && Focused && Parent != null)
				Parent.SelectNextControl(this, true, true, true, true);
		}
	}

	public class WKSplitter : Splitter
	{
	}
}
