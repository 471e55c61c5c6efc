using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha do domingo para DSR da escala; sem escolha vale TipoDomingoDSR.NaoComporNoProcessamento.
	/// </summary>
	public class TipoDomingoDSRComboBox : EnumComboBox
	{
		public TipoDomingoDSRComboBox() : base(typeof(TipoDomingoDSR))
		{
		}

		public TipoDomingoDSR TipoDomingoDSRSelecionado
		{
			get { return SelectedEnumValue == null ? TipoDomingoDSR.NaoComporNoProcessamento : (TipoDomingoDSR)SelectedEnumValue; }
		}
	}
}
