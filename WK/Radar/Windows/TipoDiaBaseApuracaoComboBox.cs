using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha do dia base para apuração do horário; "(Nenhum)" é a falta de escolha.
	/// </summary>
	public class TipoDiaBaseApuracaoComboBox : EnumComboBox
	{
		public TipoDiaBaseApuracaoComboBox() : base(typeof(TipoDiaBaseApuracao))
		{
		}
	}
}
