using WK.Radar.Windows;

namespace DFCentCusto
{
	/// <summary>
	/// Classificações na árvore de centros de custos.
	/// </summary>
	public class WKClassification : WKClassification<CentroCustoTreeView>
	{
		public WKClassification(CentroCustoTreeView tree) : base(tree)
		{
		}
	}
}
