using System;
using WK;

namespace WK.Radar.Folha.Biz
{
	/// <summary>
	/// Propriedades gerais dos lançamentos da folha: meses visíveis, meses em que se lança, e o mês até o qual
	/// (inclusive) os lançamentos estão bloqueados. Cada mês é gravado como &lt;Mes&gt; e &lt;Ano&gt;.
	/// </summary>
	[Serializable]
	public class PeriodoMovimentacaoBloqueio
	{
		private MesAno inicioVisualizacao = MesAno.MinValue;
		private MesAno terminoVisualizacao = MesAno.MaxValue;
		private MesAno inicioMovimentacao = MesAno.MinValue;
		private MesAno terminoMovimentacao = MesAno.MaxValue;
		private MesAno bloquearAte = MesAno.MinValue;

		public MesAno InicioVisualizacao
		{
			get { return inicioVisualizacao; }
			set { inicioVisualizacao = value; }
		}

		public MesAno TerminoVisualizacao
		{
			get { return terminoVisualizacao; }
			set { terminoVisualizacao = value; }
		}

		public MesAno InicioMovimentacao
		{
			get { return inicioMovimentacao; }
			set { inicioMovimentacao = value; }
		}

		public MesAno TerminoMovimentacao
		{
			get { return terminoMovimentacao; }
			set { terminoMovimentacao = value; }
		}

		/// <summary>Mês de bloqueio; MesAno.MinValue: nenhum.</summary>
		public MesAno BloquearAte
		{
			get { return bloquearAte; }
			set { bloquearAte = value; }
		}
	}
}
