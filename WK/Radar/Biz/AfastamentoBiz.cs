using System;
using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Afastamentos dos funcionários da empresa e as CATs gravadas com eles.
	/// </summary>
	public class AfastamentoBiz : BaseBiz
	{
		public AfastamentoBiz() {}

		public AfastamentoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Afastamentos que passam pelo filtro (nulo: todos), na ordem gravada.</summary>
		public Afastamento[] Busca(AfastamentoFiltro filtro)
		{
			List<Afastamento> afastamentos = LeTodos<Afastamento>();
			if (filtro == null)
				return afastamentos.ToArray();

			List<uint> demitidos = new List<uint>();
			if (!filtro.IncluirDemitidos)
				foreach (Funcionario funcionario in new FuncionarioBiz(Empresa).Busca())
					if (funcionario.Demitido)
						demitidos.Add(funcionario.Id);

			afastamentos.RemoveAll(delegate(Afastamento a)
			{
				return !filtro.AceitaFuncionario(a.IdFuncionario) || demitidos.Contains(a.IdFuncionario) || !filtro.AceitaPeriodo(a);
			});
			return afastamentos.ToArray();
		}

		/// <summary>Grava o afastamento; um novo recebe o Id e o próximo código dos afastamentos do funcionário.</summary>
		public void Grava(ref Afastamento afastamento)
		{
			List<Afastamento> afastamentos = LeTodos<Afastamento>();
			if (afastamento.Codigo == 0)
			{
				uint codigo = 0;
				foreach (Afastamento a in afastamentos)
					if (a.IdFuncionario == afastamento.IdFuncionario && a.Codigo > codigo)
						codigo = a.Codigo;
				afastamento.Codigo = codigo + 1;
			}
			GravaObjeto(afastamentos, ref afastamento);
		}

		/// <summary>Grava o afastamento e a sua CAT (que substitui a CAT gravada antes para ele).</summary>
		public void Grava(ref Afastamento afastamento, ref CAT cat)
		{
			Grava(ref afastamento);
			cat.IdAfastamento = afastamento.Id;
			if (cat.Id == 0)
			{
				CAT anterior = LeCAT(afastamento);
				if (anterior != null)
					cat.Id = anterior.Id;
			}
			GravaObjeto(ref cat);
		}

		/// <summary>CAT gravada com o afastamento, ou null.</summary>
		public CAT LeCAT(Afastamento afastamento)
		{
			return LeTodos<CAT>().Find(delegate(CAT c) { return c.IdAfastamento == afastamento.Id; });
		}

		/// <summary>Exclui o afastamento e a sua CAT.</summary>
		public void Exclui(Afastamento afastamento)
		{
			ExcluiObjeto(afastamento);
			List<CAT> cats = LeTodos<CAT>();
			if (cats.RemoveAll(delegate(CAT c) { return c.IdAfastamento == afastamento.Id; }) > 0)
				GravaTodos(cats);
		}
	}
}
