using System;
using System.Collections.Generic;
using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Folha.Biz
{
	/// <summary>
	/// Sindicatos da empresa (arquivo Sindicato.xml da pasta da empresa).
	/// </summary>
	public class SindicatoBiz : BaseBiz
	{
		public SindicatoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Sindicatos em ordem de nome.</summary>
		public Sindicato[] Busca()
		{
			List<Sindicato> sindicatos = LeTodos<Sindicato>();
			sindicatos.Sort(delegate(Sindicato a, Sindicato b) { return string.Compare(a.Nome, b.Nome, StringComparison.CurrentCulture); });
			return sindicatos.ToArray();
		}
	}
}
