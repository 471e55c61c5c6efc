using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Escalas da empresa (Escala.xml), em ordem de código.
	/// </summary>
	public class EscalaBiz : BaseBiz
	{
		public EscalaBiz() {}

		public EscalaBiz(Empresa empresa) : base(empresa) {}

		private List<Escala> LeEscalas()
		{
			List<Escala> escalas = LeTodos<Escala>();
			escalas.Sort(delegate(Escala a, Escala b) { return a.CodEscala.CompareTo(b.CodEscala); });
			return escalas;
		}

		public Escala[] Busca()
		{
			return LeEscalas().ToArray();
		}

		public Escala Le(int id)
		{
			return LeEscalas().Find(delegate(Escala e) { return e.Id == id; });
		}

		/// <summary>Escala do código, ou null.</summary>
		public Escala Existe(ushort codEscala)
		{
			return LeEscalas().Find(delegate(Escala e) { return e.CodEscala == codEscala; });
		}

		/// <summary>Menor código livre a partir de 1.</summary>
		public ushort SugereCodigo()
		{
			return MenorCodigoLivre(LeTodos<Escala>(), delegate(Escala e) { return e.CodEscala; });
		}

		/// <summary>Grava a escala (a nova recebe o Id); o código não pode ser o de outra escala.</summary>
		public void Grava(ref Escala escala)
		{
			Escala outra = Existe(escala.CodEscala);
			if (outra != null && outra.Id != escala.Id)
				throw new WKBizException("Já existe uma escala com o código " + escala.CodEscala + ".");
			GravaObjeto(ref escala);
		}
	}
}
