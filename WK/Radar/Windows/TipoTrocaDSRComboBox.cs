using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha da troca do horário do DSR da escala; sem escolha vale TipoTrocaDSR.NaoTrocarHorario.
	/// </summary>
	public class TipoTrocaDSRComboBox : EnumComboBox
	{
		public TipoTrocaDSRComboBox() : base(typeof(TipoTrocaDSR))
		{
		}

		public TipoTrocaDSR TipoTrocaDSRSelecionado
		{
			get { return SelectedEnumValue == null ? TipoTrocaDSR.NaoTrocarHorario : (TipoTrocaDSR)SelectedEnumValue; }
		}
	}
}
