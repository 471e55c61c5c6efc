using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace DFCentCusto
{
	/// <summary>
	/// Propriedades dos centros de custos na empresa: máscara da classificação e forma de informar o código.
	/// As classificações gravadas são refeitas pelo MainForm, na árvore.
	/// </summary>
	public class PropriedadesForm : PropriedadesClassificacaoForm
	{
		private CentroCustoBiz biz = new CentroCustoBiz();

		public PropriedadesForm()
		{
			Text = "Propriedades dos Centros de Custos";
		}

		protected override FormasAcesso LeFormasAcesso()
		{
			return biz.LeFormasAcesso();
		}

		protected override void GravaFormasAcesso(FormasAcesso formasAcesso)
		{
			biz.GravaFormasAcesso(formasAcesso);
		}
	}
}
