using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código de pagamento da GPS, com a descrição em DescricaoLabel.
	/// </summary>
	public class PagamentoGPSTextBox : PesquisaTextBox
	{
		public PagamentoGPSTextBox() : base("Código de pagamento")
		{
		}

		protected override object[] Busca()
		{
			return new TabelaBiz().Busca<PagamentoGPS>();
		}

		protected override ulong GetCodigo(object registro)
		{
			return ((PagamentoGPS)registro).Codigo;
		}

		protected override string GetDescricao(object registro)
		{
			return ((PagamentoGPS)registro).Descricao;
		}
	}
}
