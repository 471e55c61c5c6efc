using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>Botão dos formulários do Radar.</summary>
	public class WKButton : Button
	{
	}
}
