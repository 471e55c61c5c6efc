namespace WK.Radar.Objetos
{
	public enum TipoPrazoEstabilidade
	{
		Dias,
		Meses
	}

	/// <summary>
	/// Estabilidade no emprego que a situação dá ao funcionário depois do retorno: o prazo, em dias ou meses.
	/// </summary>
	public class Estabilidade
	{
		private bool geraEstabilidade;
		private int prazo;
		private TipoPrazoEstabilidade tipoPrazo = TipoPrazoEstabilidade.Meses;

		public bool GeraEstabilidade { get { return geraEstabilidade; } set { geraEstabilidade = value; } }
		public int Prazo { get { return prazo; } set { prazo = value; } }
		public TipoPrazoEstabilidade TipoPrazo { get { return tipoPrazo; } set { tipoPrazo = value; } }
	}
}
