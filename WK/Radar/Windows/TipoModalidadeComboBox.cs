using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha da modalidade do recolhimento; sem escolha vale TipoModalidade.Nenhum.
	/// </summary>
	public class TipoModalidadeComboBox : EnumComboBox
	{
		public TipoModalidadeComboBox() : base(typeof(TipoModalidade))
		{
		}

		public TipoModalidade TipoModalidadeSelecionada
		{
			get { return SelectedEnumValue == null ? TipoModalidade.Nenhum : (TipoModalidade)SelectedEnumValue; }
			set { SelectedEnumValue = value; }
		}
	}
}
