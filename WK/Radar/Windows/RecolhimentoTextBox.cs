using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código de recolhimento do FGTS (SEFIP), com a descrição em DescricaoLabel.
	/// </summary>
	public class RecolhimentoTextBox : PesquisaTextBox
	{
		public RecolhimentoTextBox() : base("Código de recolhimento")
		{
		}

		protected override object[] Busca()
		{
			return new TabelaBiz().Busca<Recolhimento>();
		}

		protected override ulong GetCodigo(object registro)
		{
			return ((Recolhimento)registro).Codigo;
		}

		protected override string GetDescricao(object registro)
		{
			return ((Recolhimento)registro).Descricao;
		}
	}
}
