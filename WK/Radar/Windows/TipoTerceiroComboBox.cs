using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha da característica do terceiro; sem escolha vale TipoTerceiro.Nenhum.
	/// </summary>
	public class TipoTerceiroComboBox : EnumComboBox
	{
		public TipoTerceiroComboBox() : base(typeof(TipoTerceiro))
		{
		}

		public TipoTerceiro TipoTerceiroSelecionado
		{
			get { return SelectedEnumValue == null ? TipoTerceiro.Nenhum : (TipoTerceiro)SelectedEnumValue; }
			set { SelectedEnumValue = value; }
		}
	}
}
