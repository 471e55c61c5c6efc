using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Rótulo que mostra também o seu texto como dica (o texto pode não caber no rótulo).
	/// </summary>
	public class WKToolTipLabel : Label
	{
		private ToolTip toolTip = new ToolTip();

		public WKToolTipLabel(IContainer container)
		{
			container.Add(this);
			container.Add(toolTip);
		}

		/// <summary>Pelo menos a altura de uma linha do texto (mais baixo, o texto não aparece).</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, Math.Max(height, PreferredHeight), specified);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			toolTip.SetToolTip(this, Text);
			base.OnTextChanged(e);
		}
	}
}
