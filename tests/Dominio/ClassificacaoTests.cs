/*
 * Checks the business rules for hierarchical records, departments and cost centers, on a company
 * supplied by the EmpresaTemporaria base: unique codes and classifications, a required parent
 * level, moving a branch together with its children, access settings kept in formaces.xml, and the
 * classification mask helpers. Records are written through Grava with ref and read back through
 * Busca, Le, ExisteCodigo, ExisteClassificacao or Existe.
 */
using System;
using System.IO;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using Xunit;

namespace Radar.Tests.Dominio
{
	public class ClassificacaoTests : EmpresaTemporaria
	{
		/// <summary>
		/// The description is derived from the classification; Id is left for Grava to assign.
		/// </summary>
		private static Departamento Depto(string classificacao, string codigo)
		{
			Departamento d = new Departamento();
			d.Classificacao = classificacao;
			d.CodigoUtilizado = codigo;
			d.Descricao = "Depto " + classificacao;
			return d;
		}

		[Fact]
		public void DepartamentoGravaComRegrasDeCodigoEClassificacao()
		{
			DepartamentoBiz biz = new DepartamentoBiz();
			Departamento raiz = Depto("01", "1"), filho = Depto("01.01", "3");
			biz.Grava(ref raiz);
			biz.Grava(ref filho);
			// Ids follow save order, separate from the user codes "1" and "3".
			Assert.Equal(new ushort[] { 1, 2 }, new ushort[] { raiz.Id, filho.Id });
			// The next proposed code is 2 even though "3" is taken, so it is the first free number
			// after 1.
			Assert.Equal(2, new DepartamentoBiz(RadarInstance.EmpresaAtual).PegaProximoCodigo());
			Assert.Equal(filho, biz.ExisteClassificacao("01.01"));
			Assert.Equal(raiz, biz.ExisteCodigo("1"));
			Assert.Null(biz.ExisteCodigo("2"));

			// Failures in turn: code "3" already used, classification 01.01 already used, and
			// 03.01 has no 03 above it.
			Assert.Equal("Esse código já existe", Assert.Throws<WKBizException>(() => { Departamento d = Depto("02", "3"); biz.Grava(ref d); }).Message);
			Assert.Equal("Esta classificação já existe", Assert.Throws<WKBizException>(() => { Departamento d = Depto("01.01", "4"); biz.Grava(ref d); }).Message);
			Assert.Equal("Esta classificação não possui um nível superior válido", Assert.Throws<WKBizException>(() => { Departamento d = Depto("03.01", "4"); biz.Grava(ref d); }).Message);

			filho.Descricao = "Vendas";
			// Saving an existing record updates it, so Busca still returns two, ordered by
			// classification.
			biz.Grava(ref filho);
			Assert.Equal(new string[] { "01", "01.01" }, Array.ConvertAll(biz.Busca(), d => d.Classificacao));
			Assert.Equal("Vendas", biz.Le(2).Descricao);

			// With no open company Busca returns an empty result.
			RadarInstance.FechaEmpresa();
			Assert.Empty(biz.Busca());
		}

		[Fact]
		public void AtualizaClassificacaoRenumeraOSubordinados()
		{
			DepartamentoBiz biz = new DepartamentoBiz();
			string[] classificacoes = { "01", "01.01", "01.01.01", "01.02", "02" };
			for (int i = 0; i < classificacoes.Length; i++)
			{
				Departamento d = Depto(classificacoes[i], (i + 1).ToString());
				biz.Grava(ref d);
			}

			// Moves the 01.01 branch to 01.05: 01.01.01 becomes 01.05.01 and keeps code "3", and
			// sorting puts 01.02 before 01.05.
			biz.AtualizaClassificacao(new string[] { "01.01.01", "01.01" }, "01.05");
			Assert.Equal(new string[] { "01", "01.02", "01.05", "01.05.01", "02" }, Array.ConvertAll(biz.Busca(), d => d.Classificacao));
			Assert.Equal("3", biz.ExisteClassificacao("01.05.01").CodigoUtilizado);

			// Moving onto the existing 01.02 is refused.
			Assert.Throws<WKBizException>(() => biz.AtualizaClassificacao(new string[] { "01.05" }, "01.02"));
		}

		[Fact]
		public void CentroCustoGravaComCodigoEClassificacaoUnicos()
		{
			CentroCustoBiz biz = new CentroCustoBiz(RadarInstance.EmpresaAtual);
			CentroCusto titulo = new CentroCusto();
			titulo.Codigo = biz.PegaProximoCodigo();
			titulo.Classificacao = "01";
			biz.Grava(ref titulo);
			CentroCusto analitico = new CentroCusto();
			analitico.Codigo = biz.PegaProximoCodigo();
			analitico.Classificacao = "01.01";
			analitico.TipoCentroCusto = TipoConta.Analitico;
			analitico.TipoInscricao = TipoInscricao.PIS;
			biz.Grava(ref analitico);

			// The second center received code 2, and the PIS registration type reads back as NIT.
			CentroCusto lido = biz.Existe("01.01");
			Assert.Equal(2, lido.Codigo);
			Assert.Equal(TipoInscricao.NIT, lido.TipoInscricao);
			// Rejects code 1 already in use, then 02.01 whose parent 02 does not exist.
			Assert.Throws<WKBizException>(() => { CentroCusto c = new CentroCusto(); c.Codigo = 1; c.Classificacao = "02"; biz.Grava(ref c); });
			Assert.Throws<WKBizException>(() => { CentroCusto c = new CentroCusto(); c.Codigo = 3; c.Classificacao = "02.01"; biz.Grava(ref c); });
		}

		[Fact]
		public void FormasAcessoPorCadastroEmFormacesXml()
		{
			DepartamentoBiz deptos = new DepartamentoBiz();
			CentroCustoBiz centros = new CentroCustoBiz();
			// Before any settings file exists, departments default to five two-digit levels.
			Assert.Equal("##.##.##.##.##", deptos.LeFormasAcesso().MascaraClassificacao);
			Assert.Equal(TipoFormaAcesso.Input, centros.LeFormasAcesso().GetFormasAcesso()[0]);

			FormasAcesso formas = new FormasAcesso();
			formas.MascaraClassificacao = "###.###";
			formas.FormaAcesso = TipoFormaAcesso.Sugestion;
			centros.GravaFormasAcesso(formas);

			Assert.True(File.Exists(RadarInstalacao.GetDiretorioDados(Modulo.Nenhum, RadarInstance.EmpresaAtual) + "formaces.xml"));
			FormasAcesso lidas = centros.LeFormasAcesso();
			Assert.Equal("###.###", lidas.MascaraClassificacao);
			// A saved Sugestion reads back as PropriaInclusao, with UtilizaCodigoProprio set.
			Assert.Equal(TipoFormaAcesso.PropriaInclusao, lidas.GetFormasAcesso()[0]);
			Assert.True(lidas.UtilizaCodigoProprio);
			// Saving cost-center settings leaves the department settings untouched.
			Assert.Equal("##.##.##.##.##", deptos.LeFormasAcesso().MascaraClassificacao);
		}

		[Fact]
		public void ClassificacaoHelperMascaraENovaLargura()
		{
			// Digits 9 and 0 both become #, and dots stay as level separators.
			Assert.Equal("##.###", ClassificacaoHelper.FormataMascara("99.000"));
			string classificacao = "01.002.3";
			// Each level is re-padded or trimmed to the new width: 01 to 001, 002 to 2, 3 to 03.
			ClassificacaoHelper.TrocaClassificacao("###.#.##", ref classificacao);
			Assert.Equal("001.2.03", classificacao);
			classificacao = "";
			ClassificacaoHelper.TrocaClassificacao("##", ref classificacao);
			Assert.Equal("", classificacao);
		}
	}
}
