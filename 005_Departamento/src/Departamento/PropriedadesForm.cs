using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace DFDepto
{
	/// <summary>
	/// Propriedades dos departamentos na empresa: máscara da classificação e forma de informar o código.
	/// Trocada a máscara, as classificações gravadas passam para a largura dos novos níveis.
	/// </summary>
	public class PropriedadesForm : PropriedadesClassificacaoForm
	{
		private DepartamentoBiz biz = new DepartamentoBiz();

		public PropriedadesForm()
		{
			Text = "Propriedades dos Departamentos";
		}

		protected override FormasAcesso LeFormasAcesso()
		{
			return biz.LeFormasAcesso();
		}

		protected override void GravaFormasAcesso(FormasAcesso formasAcesso)
		{
			biz.GravaFormasAcesso(formasAcesso);
		}

		protected override void TrocouMascara(string mascara)
		{
			biz.TrocaMascara(mascara);
		}
	}
}
