using System;
using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Anotações da CTPS dos funcionários. Contribuições sindicais, férias, alterações salariais e de cargo
	/// ficam gravadas aqui; os afastamentos vêm do cadastro de afastamentos (AfastamentoBiz).
	/// </summary>
	public class AnotacaoCTPSBiz : BaseBiz
	{
		public AnotacaoCTPSBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Todas as anotações do funcionário.</summary>
		public AnotacaoCTPS[] Busca(uint idFuncionario)
		{
			List<AnotacaoCTPS> anotacoes = LeTodos<AnotacaoCTPS>();
			anotacoes.RemoveAll(delegate(AnotacaoCTPS a) { return a.IdFuncionario != idFuncionario; });

			AfastamentoFiltro filtro = new AfastamentoFiltro();
			filtro.AdicionaFuncionario(idFuncionario);
			filtro.IncluirDemitidos = true;
			foreach (Afastamento afastamento in new AfastamentoBiz(Empresa).Busca(filtro))
			{
				AnotacaoCTPSAfastamento anotacao = new AnotacaoCTPSAfastamento();
				anotacao.IdFuncionario = afastamento.IdFuncionario;
				anotacao.DataInicio = afastamento.Inicio;
				anotacao.DataTermino = afastamento.Termino;
				anotacao.DataRetorno = afastamento.Retorno;
				anotacao.IdSituacao = afastamento.IdSituacao;
				anotacoes.Add(anotacao);
			}
			return anotacoes.ToArray();
		}

		/// <summary>Grava a anotação; uma nova (Id 0) recebe o próximo Id.</summary>
		public void Grava(AnotacaoCTPS anotacao)
		{
			GravaObjeto(ref anotacao);
		}
	}
}
