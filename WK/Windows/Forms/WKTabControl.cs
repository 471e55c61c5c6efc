using System.Drawing;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Abas desenhadas pelo próprio controle (DrawMode OwnerDrawFixed): o título de cada aba; a escolhida com o fundo da janela.
	/// </summary>
	public class WKTabControl : TabControl
	{
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			TabPage pagina = TabPages[e.Index];
			bool escolhida = e.Index == SelectedIndex;
			e.Graphics.FillRectangle(escolhida ? SystemBrushes.Window : SystemBrushes.Control, e.Bounds);
			using (StringFormat formato = new StringFormat())
			{
				formato.Alignment = StringAlignment.Center;
				formato.LineAlignment = StringAlignment.Center;
				formato.Trimming = StringTrimming.EllipsisCharacter;
				e.Graphics.DrawString(pagina.Text.Trim(), Font, SystemBrushes.ControlText, e.Bounds, formato);
			}
			base.OnDrawItem(e);
		}
	}
}
