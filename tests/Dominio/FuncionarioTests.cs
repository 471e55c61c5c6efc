/*
 * Tests of the employee, leave and work-card annotation business classes. Each test instance
 * inherits a fresh temporary data folder from EmpresaTemporaria, whose constructor opens company
 * "EMP" before the test body runs. The local helpers Grava and Afasta save records through the Biz
 * classes of RadarInstance.EmpresaAtual. The tests then query those records through filter objects
 * and assert on the ids returned.
 */
using System;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using Xunit;

namespace Radar.Tests.Dominio
{
	public class FuncionarioTests : EmpresaTemporaria
	{
		/// <summary>
		/// Saves one employee in the open company and returns it with the Id the Biz filled in
		/// through the ref parameter. A dismissal date of DateTime.MinValue is how the tests mark
		/// an employee who was never dismissed.
		/// </summary>
		private static Funcionario Grava(uint codigo, ushort depto, DateTime demissao)
		{
			Funcionario f = new Funcionario();
			f.Codigo = codigo;
			f.Nome = "Func " + codigo;
			f.IdDepartamento = depto;
			f.DataDemissao = demissao;
			new FuncionarioBiz(RadarInstance.EmpresaAtual).Grava(ref f);
			return f;
		}

		private static Afastamento Afasta(uint idFuncionario, DateTime inicio, DateTime termino)
		{
			Afastamento a = new Afastamento();
			a.IdFuncionario = idFuncionario;
			// Every leave written by this helper uses situation 7; the filters below never look at
			// the situation.
			a.IdSituacao = 7;
			a.Inicio = inicio;
			a.Termino = termino;
			new AfastamentoBiz(RadarInstance.EmpresaAtual).Grava(ref a);
			return a;
		}

		private static uint[] Ids(FuncionarioSimplificado[] lista)
		{
			return Array.ConvertAll(lista, f => f.Id);
		}

		[Fact]
		public void BuscaSimplificadoPorDepartamentoEDemitidos()
		{
			Grava(10, 1, DateTime.MinValue);
			Grava(20, 2, DateTime.Today.AddDays(-1));
			Grava(30, 2, DateTime.Today.AddDays(30));
			FuncionarioBiz biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);

			// Ids follow save order (1, 2, 3). The default filter drops employee 2, who was
			// dismissed yesterday. It keeps employee 3, whose dismissal date is 30 days ahead.
			Assert.Equal(new uint[] { 1, 3 }, Ids(biz.BuscaSimplificado(new FuncionarioFiltro())));
			FuncionarioFiltro filtro = new FuncionarioFiltro();
			filtro.AdicionaDepartamento(2);
			filtro.IncluirDemitidos = true;
			// Restricting to department 2 and including dismissed employees gives employees 2 and
			// 3.
			Assert.Equal(new uint[] { 2, 3 }, Ids(biz.BuscaSimplificado(filtro)));
			// A second employee with code 10 is refused with WKBizException.
			Assert.Throws<WK.WKBizException>(() => Grava(10, 1, DateTime.MinValue));
		}

		[Fact]
		public void AfastamentosPorPeriodoFuncionarioEDemitidos()
		{
			Funcionario ativo = Grava(1, 1, DateTime.MinValue), demitido = Grava(2, 1, new DateTime(2020, 1, 1));
			Afastamento a1 = Afasta(ativo.Id, new DateTime(2024, 1, 10), new DateTime(2024, 2, 10));
			Afastamento a2 = Afasta(ativo.Id, new DateTime(2024, 3, 5, 14, 0, 0), DateTime.MinValue);
			Afastamento a3 = Afasta(demitido.Id, new DateTime(2019, 6, 1), new DateTime(2019, 6, 30));
			// Codigo counts leaves per employee: a1 and a2 of the active employee get 1 and 2, and
			// a3 of the dismissed one starts again at 1. Id counts across the table, so a3 has Id
			// 3.
			Assert.Equal(new uint[] { 1, 2, 1 }, new uint[] { a1.Codigo, a2.Codigo, a3.Codigo });
			Assert.Equal(3, a3.Id);
			AfastamentoBiz biz = new AfastamentoBiz(RadarInstance.EmpresaAtual);

			// Cruzando o período: a1 termina em fevereiro, a2 está em aberto.
			AfastamentoFiltro filtro = new AfastamentoFiltro();
			filtro.DataInicial = new DateTime(2024, 2, 1);
			filtro.DataFinal = new DateTime(2024, 12, 31);
			// For 1 Feb to 31 Dec, a1 ends on 10 Feb inside the range. a2 has no end (MinValue)
			// and so stays open. Both overlap the range.
			Assert.Equal(2, biz.Busca(filtro).Length);

			// Só o início no período (fevereiro): nenhum; com o término, a1; a hora do início só conta com ConsiderarHora.
			filtro.DataFinal = new DateTime(2024, 2, 29);
			// DesconsiderarPeriodo tests only whether the start date lies in the range. Neither a1
			// (January) nor a2 (March) starts in February.
			filtro.DesconsiderarPeriodo = true;
			Assert.Empty(biz.Busca(filtro));
			// IncluirTermino also accepts an end date in the range, and a1 ends on 10 Feb.
			filtro.IncluirTermino = true;
			Assert.Equal(a1.Id, Assert.Single(biz.Busca(filtro)).Id);
			// Both bounds are 5 Mar 08:00. a2 starts at 14:00 that day and matches, because only
			// the date is compared.
			filtro.DataInicial = filtro.DataFinal = new DateTime(2024, 3, 5, 8, 0, 0);
			Assert.Equal(a2.Id, Assert.Single(biz.Busca(filtro)).Id);
			// With ConsiderarHora, 14:00 falls after the 08:00 bound, so a2 drops out.
			filtro.ConsiderarHora = true;
			Assert.Empty(biz.Busca(filtro));

			// Demitidos e funcionário.
			filtro = new AfastamentoFiltro();
			// A fresh filter hides a3, because it belongs to a dismissed employee.
			Assert.Equal(2, biz.Busca(filtro).Length);
			filtro.IncluirDemitidos = true;
			// Only with IncluirDemitidos plus the employee filter does a3 come back, alone.
			filtro.AdicionaFuncionario(demitido.Id);
			Assert.Equal(a3.Id, Assert.Single(biz.Busca(filtro)).Id);
		}

		[Fact]
		public void AfastamentoComCATGravaSubstituiEExclui()
		{
			// The Biz is built without a company, so it works on the open one, "EMP", opened by
			// the base class.
			AfastamentoBiz biz = new AfastamentoBiz();
			Afastamento afastamento = new Afastamento();
			afastamento.IdFuncionario = 1;
			afastamento.Inicio = new DateTime(2024, 5, 2);
			CAT cat = new CAT();
			cat.Numero = "123";
			biz.Grava(ref afastamento, ref cat);
			CAT outra = new CAT();
			outra.Numero = "456";
			// Saving the same leave with another CAT replaces the stored one, and outra receives
			// cat's Id instead of a new one.
			biz.Grava(ref afastamento, ref outra);

			Assert.Equal(cat.Id, outra.Id);
			Assert.Equal("456", biz.LeCAT(afastamento).Numero);
			// Deleting the leave also removes its CAT, as LeCAT then returns null.
			biz.Exclui(afastamento);
			Assert.Empty(biz.Busca(null));
			Assert.Null(biz.LeCAT(afastamento));
		}

		[Fact]
		public void AnotacoesCTPSDoFuncionarioComAfastamentos()
		{
			AnotacaoCTPSBiz biz = new AnotacaoCTPSBiz(RadarInstance.EmpresaAtual);
			AnotacaoCTPSReajusteSalarial reajuste = new AnotacaoCTPSReajusteSalarial();
			reajuste.IdFuncionario = 5;
			reajuste.ValorSalario = 1500.50m;
			reajuste.TipoSalario = TipoSalario.ValoresFinais;
			// The first complement is empty and the second is "maio"; one non-empty entry is
			// enough for TemComplementos.
			reajuste.ComplementoHistorico.Complementos = new string[] { "", "maio" };
			biz.Grava(reajuste);
			AnotacaoCTPSFerias ferias = new AnotacaoCTPSFerias();
			ferias.IdFuncionario = 6;
			biz.Grava(ferias);
			// The leave of employee 5 shows up as an AnotacaoCTPSAfastamento after the salary
			// annotation when Busca(5) reads the annotations.
			Afasta(5, new DateTime(2024, 1, 1), new DateTime(2024, 1, 20));

			AnotacaoCTPS[] anotacoes = biz.Busca(5);
			Assert.Equal(2, anotacoes.Length);
			AnotacaoCTPSReajusteSalarial lido = Assert.IsType<AnotacaoCTPSReajusteSalarial>(anotacoes[0]);
			Assert.Equal(1500.50m, lido.ValorSalario);
			Assert.True(lido.ComplementoHistorico.TemComplementos);
			AnotacaoCTPSAfastamento afastamento = Assert.IsType<AnotacaoCTPSAfastamento>(anotacoes[1]);
			Assert.Equal(new DateTime(2024, 1, 20), afastamento.DataTermino);
			Assert.Equal(TipoAnotacao.Ferias, Assert.Single(biz.Busca(6)).TipoAnotacaoCTPS);
		}
	}
}
