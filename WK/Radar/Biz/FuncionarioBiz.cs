/*
 * Loads the company's employees from the XML list kept by the base class, sorts them by code for
 * searches, and refuses a save whose code already belongs to another employee before writing the
 * whole list back.
 */
using System;
using System.Collections.Generic;
using WK;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Funcionários (empregados) da empresa; o código é único.
	/// </summary>
	public class FuncionarioBiz : BaseBiz
	{
		public FuncionarioBiz() {}

		public FuncionarioBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Funcionários em ordem de código.</summary>
		public Funcionario[] Busca()
		{
			List<Funcionario> funcionarios = LeTodos<Funcionario>();
			funcionarios.Sort(delegate(Funcionario a, Funcionario b) { return a.Codigo.CompareTo(b.Codigo); });
			return funcionarios.ToArray();
		}

		/// <summary>Funcionários que passam pelo filtro (nulo: todos), em ordem de código.</summary>
		public FuncionarioSimplificado[] BuscaSimplificado(FuncionarioFiltro filtro)
		{
			List<FuncionarioSimplificado> lista = new List<FuncionarioSimplificado>();
			foreach (Funcionario funcionario in Busca())
				if (filtro == null || filtro.Aceita(funcionario))
					lista.Add(funcionario);
			return lista.ToArray();
		}

		public Funcionario Le(uint id)
		{
			return LeTodos<Funcionario>().Find(delegate(Funcionario f) { return f.Id == id; });
		}

		public void Grava(ref Funcionario funcionario)
		{
			// A ref parameter cannot be captured by the anonymous method below, so the local copy
			// carries the object into it.
			Funcionario func = funcionario;
			List<Funcionario> funcionarios = LeTodos<Funcionario>();
			// Skipping the same Id lets an existing employee be saved again with its own code.
			if (funcionarios.Exists(delegate(Funcionario f) { return f.Id != func.Id && f.Codigo == func.Codigo; }))
				throw new WKBizException("Já existe um " + Funcionario.DescricaoTela + " com o código " + func.Codigo + ".");
			// Reuses the list just read; a new employee (Id 0) gets the highest Id plus one.
			GravaObjeto(funcionarios, ref funcionario);
		}
	}
}
