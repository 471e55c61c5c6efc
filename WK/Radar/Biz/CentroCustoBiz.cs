using System;
using System.Collections.Generic;
using WK;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Centros de custos da empresa. Código e classificação são únicos; a classificação precisa do nível superior gravado.
	/// </summary>
	public class CentroCustoBiz : BaseBiz
	{
		private const string Entidade = "CentroCusto";
		private const string MascaraPadrao = "##.##.##";

		public CentroCustoBiz() {}

		public CentroCustoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Centros de custos em ordem de classificação.</summary>
		public CentroCusto[] Busca()
		{
			List<CentroCusto> centros = LeTodos<CentroCusto>();
			centros.Sort(delegate(CentroCusto a, CentroCusto b) { return string.CompareOrdinal(a.Classificacao, b.Classificacao); });
			return centros.ToArray();
		}

		/// <summary>Centro de custos da classificação, ou null.</summary>
		public CentroCusto Existe(string classificacao)
		{
			return LeTodos<CentroCusto>().Find(delegate(CentroCusto c) { return c.Classificacao == classificacao; });
		}

		/// <summary>Menor código livre a partir de 1.</summary>
		public ushort PegaProximoCodigo()
		{
			return MenorCodigoLivre(LeTodos<CentroCusto>(), delegate(CentroCusto c) { return c.Codigo; });
		}

		public void Grava(ref CentroCusto centroCusto)
		{
			CentroCusto centro = centroCusto;
			List<CentroCusto> centros = LeTodos<CentroCusto>();
			if (centros.Exists(delegate(CentroCusto c) { return c.Id != centro.Id && c.Codigo == centro.Codigo; }))
				throw new WKBizException("Já existe um centro de custos com o código " + centro.Codigo + ".");
			ClassificacaoHelper.ConfereClassificacao(centro.Classificacao, delegate(string classificacao)
			{
				return centros.Exists(delegate(CentroCusto c) { return c.Id != centro.Id && c.Classificacao == classificacao; });
			});
			GravaObjeto(centros, ref centroCusto);
		}

		/// <summary>Máscara e forma de acesso ao código dos centros de custos na empresa.</summary>
		public FormasAcesso LeFormasAcesso()
		{
			return new FormasAcessoBiz(Empresa).Le(Entidade, MascaraPadrao);
		}

		public void GravaFormasAcesso(FormasAcesso formasAcesso)
		{
			new FormasAcessoBiz(Empresa).Grava(Entidade, formasAcesso);
		}
	}
}
