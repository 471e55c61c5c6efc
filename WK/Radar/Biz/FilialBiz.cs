using System;
using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Filiais da empresa.
	/// </summary>
	public class FilialBiz : BaseBiz
	{
		public FilialBiz() {}

		public FilialBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Filiais em ordem de código.</summary>
		public Filial[] Busca()
		{
			List<Filial> filiais = LeTodos<Filial>();
			filiais.Sort(delegate(Filial a, Filial b) { return a.Id.CompareTo(b.Id); });
			return filiais.ToArray();
		}

		/// <summary>Filial do código, ou null.</summary>
		public Filial Le(ushort id)
		{
			return LeTodos<Filial>().Find(delegate(Filial f) { return f.Id == id; });
		}
	}
}
