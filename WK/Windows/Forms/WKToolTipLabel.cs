using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Rótulo que mostra o texto inteiro numa dica quando ele não cabe na largura do rótulo.
	/// </summary>
	public class WKToolTipLabel : Label
	{
		private ToolTip toolTip;

		public WKToolTipLabel(IContainer container)
		{
			toolTip = new ToolTip(container);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			AtualizaDica();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			AtualizaDica();
		}

		private void AtualizaDica()
		{
			toolTip.SetToolTip(this, PreferredWidth > Width ? Text : "");
		}
	}
}
