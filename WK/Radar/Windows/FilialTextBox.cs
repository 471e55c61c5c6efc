using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código da filial da empresa aberta, com a razão social em DescricaoLabel.
	/// </summary>
	public class FilialTextBox : PesquisaTextBox
	{
		private FilialBiz filialBiz = new FilialBiz();

		public FilialTextBox() : base("Filial")
		{
		}

		public FilialBiz FilialBiz
		{
			get { return filialBiz; }
		}

		/// <summary>Filial do código digitado, ou null; atribuir mostra o código dela (null limpa a caixa).</summary>
		public Filial FilialSelecionada
		{
			get { return (Filial)RegistroSelecionado; }
			set { Text = value != null ? value.Id.ToString() : ""; }
		}

		protected override object[] Busca()
		{
			return filialBiz.Busca();
		}

		protected override ulong GetCodigo(object registro)
		{
			return ((Filial)registro).Id;
		}

		protected override string GetDescricao(object registro)
		{
			return ((Filial)registro).RazaoSocial;
		}
	}
}
