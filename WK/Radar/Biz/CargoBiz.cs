using System;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Cargos dos funcionários da empresa.
	/// </summary>
	public class CargoBiz : BaseBiz
	{
		public CargoBiz() {}

		public CargoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Cargo do Id, ou null.</summary>
		public Cargo Le(ushort id)
		{
			return LeTodos<Cargo>().Find(delegate(Cargo c) { return c.Id == id; });
		}

		public void Grava(ref Cargo cargo)
		{
			GravaObjeto(ref cargo);
		}
	}
}
