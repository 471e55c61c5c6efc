using System;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Históricos padrão da empresa.
	/// </summary>
	public class HistoricoBiz : BaseBiz
	{
		public HistoricoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Histórico do Id, ou null.</summary>
		public Historico Le(ushort id)
		{
			return LeTodos<Historico>().Find(delegate(Historico h) { return h.Id == id; });
		}

		public void Grava(ref Historico historico)
		{
			GravaObjeto(ref historico);
		}
	}
}
