using System;
using System.Collections.Generic;
using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Folha.Biz
{
	/// <summary>
	/// Categorias da folha de pagamento da empresa e as propriedades gerais dos seus lançamentos.
	/// </summary>
	public class CategoriaBiz : BaseBiz
	{
		public CategoriaBiz(Empresa empresa) : base(empresa) {}

		/// <summary>
		/// Períodos de visualização e de movimentação e o mês de bloqueio dos lançamentos, das propriedades
		/// gerais da empresa (arquivo PeriodoMovimentacaoBloqueio.xml da pasta da empresa); sem elas, tudo
		/// visível e movimentável, sem bloqueio.
		/// </summary>
		public PeriodoMovimentacaoBloqueio LePeriodoMovimentacaoBloqueio()
		{
			List<PeriodoMovimentacaoBloqueio> propriedades = LeTodos<PeriodoMovimentacaoBloqueio>();
			return propriedades.Count > 0 ? propriedades[0] : new PeriodoMovimentacaoBloqueio();
		}
	}
}
