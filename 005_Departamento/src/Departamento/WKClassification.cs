using WK.Radar.Windows;

namespace DFDepto
{
	/// <summary>
	/// Classificações na árvore de departamentos (procura de nodo, subordinados, sugestão da próxima).
	/// </summary>
	public class WKClassification : WKClassification<DepartamentoTreeView>
	{
		public WKClassification(DepartamentoTreeView tree) : base(tree)
		{
		}
	}
}
