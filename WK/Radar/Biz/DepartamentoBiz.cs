using System;
using System.Collections.Generic;
using WK;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Departamentos da empresa. Código e classificação são únicos; a classificação precisa do nível superior gravado.
	/// </summary>
	public class DepartamentoBiz : BaseBiz
	{
		private const string Entidade = "Departamento";
		private const string MascaraPadrao = "##.##.##.##.##";

		public DepartamentoBiz() {}

		public DepartamentoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Departamentos em ordem de classificação.</summary>
		public Departamento[] Busca()
		{
			List<Departamento> deptos = LeTodos<Departamento>();
			deptos.Sort(delegate(Departamento a, Departamento b) { return string.CompareOrdinal(a.Classificacao, b.Classificacao); });
			return deptos.ToArray();
		}

		public Departamento Le(ushort id)
		{
			return LeTodos<Departamento>().Find(delegate(Departamento d) { return d.Id == id; });
		}

		/// <summary>Departamento da classificação, ou null.</summary>
		public Departamento ExisteClassificacao(string classificacao)
		{
			return LeTodos<Departamento>().Find(delegate(Departamento d) { return d.Classificacao == classificacao; });
		}

		/// <summary>Departamento do código, ou null.</summary>
		public Departamento ExisteCodigo(string codigo)
		{
			return LeTodos<Departamento>().Find(delegate(Departamento d) { return d.CodigoUtilizado == codigo; });
		}

		/// <summary>Menor código numérico livre a partir de 1.</summary>
		public ushort PegaProximoCodigo()
		{
			return MenorCodigoLivre(LeTodos<Departamento>(), delegate(Departamento d) { ushort c; return ushort.TryParse(d.CodigoUtilizado.Trim(), out c) ? c : -1; });
		}

		public void Grava(ref Departamento departamento)
		{
			Departamento depto = departamento;
			List<Departamento> deptos = LeTodos<Departamento>();
			if (deptos.Exists(delegate(Departamento d) { return d.Id != depto.Id && d.CodigoUtilizado == depto.CodigoUtilizado; }))
				throw new WKBizException("Esse código já existe");
			ClassificacaoHelper.ConfereClassificacao(depto.Classificacao, delegate(string classificacao)
			{
				return deptos.Exists(delegate(Departamento d) { return d.Id != depto.Id && d.Classificacao == classificacao; });
			});
			GravaObjeto(deptos, ref departamento);
		}

		/// <summary>
		/// Reclassifica um departamento e os seus subordinados: classificacoes traz a do departamento (a mais curta)
		/// e as dos subordinados; cada uma troca esse início por nova ("01.02.05" com "01.02" para "01.07": "01.07.05").
		/// </summary>
		public void AtualizaClassificacao(string[] classificacoes, string nova)
		{
			if (classificacoes == null || classificacoes.Length == 0)
				return;
			string antiga = classificacoes[0];
			foreach (string classificacao in classificacoes)
				if (classificacao.Length < antiga.Length)
					antiga = classificacao;
			if (antiga == nova)
				return;

			List<Departamento> deptos = LeTodos<Departamento>();
			if (deptos.Exists(delegate(Departamento d) { return d.Classificacao == nova; }))
				throw new WKBizException("Esta classificação já existe");
			foreach (Departamento depto in deptos)
				if (Array.IndexOf(classificacoes, depto.Classificacao) != -1)
					depto.Classificacao = nova + depto.Classificacao.Substring(antiga.Length);
			GravaTodos(deptos);
		}

		/// <summary>Refaz as classificações de todos os departamentos na largura dos níveis da máscara.</summary>
		public void TrocaMascara(string mascara)
		{
			List<Departamento> deptos = LeTodos<Departamento>();
			foreach (Departamento depto in deptos)
			{
				string classificacao = depto.Classificacao;
				ClassificacaoHelper.TrocaClassificacao(mascara, ref classificacao);
				depto.Classificacao = classificacao;
			}
			GravaTodos(deptos);
		}

		/// <summary>Máscara e forma de acesso ao código dos departamentos na empresa.</summary>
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
