using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha do tipo de situação; sem escolha vale TipoSituacao.Nenhum.
	/// </summary>
	public class TipoSituacaoComboBox : EnumComboBox
	{
		public TipoSituacaoComboBox() : base(typeof(TipoSituacao))
		{
		}

		public TipoSituacao TipoSituacaoSelecionada
		{
			get { return SelectedEnumValue == null ? TipoSituacao.Nenhum : (TipoSituacao)SelectedEnumValue; }
		}
	}
}
