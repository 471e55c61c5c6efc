using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha do tipo de inscrição; sem escolha vale TipoInscricao.Nenhum.
	/// </summary>
	public class TipoInscricaoComboBox : EnumComboBox
	{
		public TipoInscricaoComboBox() : base(typeof(TipoInscricao))
		{
		}

		public TipoInscricao TipoInscricaoSelecionada
		{
			get { return SelectedEnumValue == null ? TipoInscricao.Nenhum : (TipoInscricao)SelectedEnumValue; }
			set { SelectedEnumValue = value; }
		}
	}
}
