/*
 * Drives the AutoImp entry point with command-line switches and checks what it leaves behind:
 * company data read back through the Biz classes, renamed files in the import folder, and the
 * error log. Each test gets a temporary root holding a Dados folder, which the RADAR_DADOS
 * variable points to, and an Importar folder, each with subfolders A and B. Dispose closes the
 * open company, clears the variable and deletes the tree. Import files are named order number,
 * function and layout. The assertions expect processed files to gain an "ok." prefix, names
 * without that pattern to gain "Nome Invalido.", and files of a failing company to keep their
 * names.
 */
using System;
using System.IO;
using WK.Importacao;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Importacao;
using WK.Radar.Objetos;
using Xunit;

namespace Radar.Tests.AutoImp
{
	/// <summary>AutoImp pelo Main: um arquivo numa empresa (/e /f /i), ou uma pasta com uma subpasta por empresa (/d).</summary>
	public class AutoImpTests : IDisposable
	{
		/// <summary>
		/// A fresh Guid in "N" form (32 hex digits, no hyphens) gives each test instance its own
		/// root, and xUnit builds a new instance for every test, so tests never see each other's
		/// files.
		/// </summary>
		private readonly string raiz = Path.Combine(Path.GetTempPath(), "radar-autoimp-" + Guid.NewGuid().ToString("N"));
		private readonly string dados, pasta;
		private readonly string log = Path.Combine(Path.GetTempPath(), "AutoImpErr.log");

		public AutoImpTests()
		{
			dados = Path.Combine(raiz, "Dados");
			pasta = Path.Combine(raiz, "Importar");
			foreach (string empresa in new[] { "A", "B" })
			{
				Directory.CreateDirectory(Path.Combine(dados, empresa));
				Directory.CreateDirectory(Path.Combine(pasta, empresa));
			}
			Environment.SetEnvironmentVariable("RADAR_DADOS", dados);
			// The log has a fixed path in the shared temp folder, outside raiz, so Dispose does
			// not remove it. It is deleted here instead so each test reads only its own run's
			// errors, and File.Delete does not throw when the file is absent.
			File.Delete(log);
		}

		public void Dispose()
		{
			RadarInstance.FechaEmpresa();
			Environment.SetEnvironmentVariable("RADAR_DADOS", null);
			Directory.Delete(raiz, true);
		}

		private string Arquivo(string empresa, string nome, params string[] linhas)
		{
			string arquivo = Path.Combine(pasta, empresa, nome);
			// With no lines, File.WriteAllLines still creates an empty file, as happens for
			// leiame.txt.
			File.WriteAllLines(arquivo, linhas);
			return arquivo;
		}

		private static void Leiaute(string empresa, string funcao, string nome, params int[] campos)
		{
			// Saves the layout directly for the company and function, so Main can find it by the
			// layout name that file names carry, such as "Deptos" in
			// 0100.DepartamentoImp.Deptos.txt.
			FuncaoImportacao.SalvaLeiaute(new Empresa(empresa), funcao, new Leiaute { Nome = nome, Campos = campos });
		}

		private string Nomes(string empresa)
		{
			string[] nomes = Array.ConvertAll(Directory.GetFiles(Path.Combine(pasta, empresa)), Path.GetFileName);
			// An ordinal sort makes the expected strings independent of directory order. It puts
			// upper case first, so "Nome Invalido..." (N) comes before "ok..." (o).
			Array.Sort(nomes, StringComparer.Ordinal);
			return string.Join("|", nomes);
		}

		// Caminho no código dos nomes de arquivo: separador "#", "." como ";".
		private static string Codifica(string caminho)
		{
			// The "." in a file name separates its parts and a path separator cannot appear in a
			// name, so for example x\y.dat becomes x#y;dat.
			return caminho.Replace(Path.DirectorySeparatorChar, '#').Replace('.', ';');
		}

		[Fact]
		public void ArquivoDeEmpregadosNaEmpresa()
		{
			// The second employee has a dismissal date in the last field and is expected back with
			// Demitido True. The first ends with an empty field and stays False.
			string arquivo = Arquivo("A", "empregados.txt", "10;Ana Souza;2;3;1;4;01/02/2020;", "11;Bruno Lima;1;0;0;0;15/03/2019;31/01/2024");

			// The switches mix "/" and "-" prefixes and letter case (/e, -f, /I), and Main is
			// expected to accept them alike. A return of 0 means success.
			Assert.Equal(0, DFAutoImp.AutoImp.Main(new[] { "/eA", "-f" + arquivo, "/IEmpregadoImp" }));

			Assert.Equal(new[] { "10 Ana Souza 2 3 1 4 01/02/2020 False", "11 Bruno Lima 1 0 0 0 15/03/2019 True" },
				Array.ConvertAll(new FuncionarioBiz(new Empresa("A")).Busca(), f => string.Format("{0} {1} {2} {3} {4} {5} {6:dd/MM/yyyy} {7}",
					f.Codigo, f.Nome, f.IdDepartamento, f.IdCargo, f.IdFilial, f.IdEscala, f.DataAdmissao, f.Demitido)));
		}

		[Fact]
		public void PastaComAsEmpresasNaOrdemDosNomes()
		{
			Leiaute("A", "DepartamentoImp", "Deptos", 1, 2, 3);
			Leiaute("A", "EmpregadoImp", "Empregados", 1, 2, 3);
			Leiaute("B", "SituacaoImp", "Sit", 1, 2);
			// o subordinado (0200) só grava depois do nível superior (0100)
			Arquivo("A", "0200.DepartamentoImp.Deptos.txt", "2;01.02;Vendas");
			Arquivo("A", "0100.DepartamentoImp.Deptos.txt", "1;01;Comercial");
			Arquivo("A", "0300.EmpregadoImp.Empregados", "7;Carla;2");
			string destino = Path.Combine(raiz, "copia.dat");
			// The target is the encoded path of raiz\copia.dat, so the content must land at that
			// path, which is checked below.
			Arquivo("A", "0400.Copia." + Codifica(destino), "copiado");
			// Expected to copy into the company's data folder under module DF as DFCargo.dat.
			Arquivo("A", "0500.CopiaParaPastaModulo.DF.DFCargo;dat", "do módulo");
			Arquivo("A", "leiame.txt");
			// leiame.txt has no numbered pattern and is expected to be renamed to "Nome
			// Invalido.". This file already carries "ok." and is left alone, so its row 9 never
			// reaches the departments.
			Arquivo("A", "ok.0050.DepartamentoImp.Deptos.txt", "9;09;Já importado");
			Arquivo("B", "0100.SituacaoImp.Sit", "5;Férias");

			// /d is expected to visit each company subfolder and import its files in the order of
			// their numbers, not the order they were written, so 0100 is stored before 0200.
			Assert.Equal(0, DFAutoImp.AutoImp.Main(new[] { "/d" + pasta }));

			Assert.Equal("Nome Invalido.leiame.txt|ok.0050.DepartamentoImp.Deptos.txt|ok.0100.DepartamentoImp.Deptos.txt|ok.0200.DepartamentoImp.Deptos.txt|"
				+ "ok.0300.EmpregadoImp.Empregados|ok.0400.Copia." + Codifica(destino) + "|ok.0500.CopiaParaPastaModulo.DF.DFCargo;dat", Nomes("A"));
			Assert.Equal("ok.0100.SituacaoImp.Sit", Nomes("B"));
			Assert.Equal(new[] { "1 01 Comercial", "2 01.02 Vendas" }, Array.ConvertAll(new DepartamentoBiz(new Empresa("A")).Busca(), d => d.Id + " " + d.Classificacao + " " + d.Descricao));
			// The 0300 file's third field, 2, is expected as the employee's department Id.
			Assert.Equal(2, new FuncionarioBiz(new Empresa("A")).Busca()[0].IdDepartamento);
			Assert.Equal("Férias", new SituacaoBiz(new Empresa("B")).Busca()[0].Descricao);
			Assert.Equal("copiado", File.ReadAllLines(destino)[0]);
			Assert.Equal("do módulo", File.ReadAllLines(Path.Combine(dados, "A", "DF", "DFCargo.dat"))[0]);
		}

		[Fact]
		public void ArquivoComONomeDeUmJaProcessadoTomaOLugarDele()
		{
			Leiaute("A", "SituacaoImp", "Sit", 1, 2);
			Arquivo("A", "ok.0100.SituacaoImp.Sit", "5;Férias");
			// Once processed, this file takes the existing ok.0100 name. The expectation is that
			// it replaces the old file, so both the file content and the stored situation become
			// Folga.
			Arquivo("A", "0100.SituacaoImp.Sit", "6;Folga");
			Arquivo("A", "Nome Invalido.leiame.txt", "antes");
			// Its "Nome Invalido." name also already exists, and only one file of that name is
			// expected to remain.
			Arquivo("A", "leiame.txt", "depois");

			Assert.Equal(0, DFAutoImp.AutoImp.Main(new[] { "/d" + pasta }));

			Assert.Equal("Nome Invalido.leiame.txt|ok.0100.SituacaoImp.Sit", Nomes("A"));
			Assert.Equal("6;Folga", File.ReadAllText(Path.Combine(pasta, "A", "ok.0100.SituacaoImp.Sit")).Trim());
			Assert.Equal("Folga", new SituacaoBiz(new Empresa("A")).Busca()[0].Descricao);
		}

		[Fact]
		public void ErroParaOsArquivosDaEmpresaEAsOutrasSeguem()
		{
			string destino = Path.Combine(raiz, "existente.dat");
			File.WriteAllText(destino, "antes");
			Leiaute("A", "SituacaoImp", "Sit", 1, 2);
			Leiaute("B", "SituacaoImp", "Sit", 1, 2);
			// Copying over an existing file fails for A. A's 0200 file is then not processed, so
			// both keep their names, the destination still reads "antes" and A has no situations.
			Arquivo("A", "0100.Copia." + Codifica(destino), "depois");
			Arquivo("A", "0200.SituacaoImp.Sit", "1;Falta");
			Arquivo("B", "0100.SituacaoImp.Sit", "1;Falta", "x;Ruim");
			Arquivo("B", "0200.SituacaoImp.Sit", "2;Folga");

			// cópia sobre arquivo existente: 1; importação com erro: -1 (vale o último erro)
			Assert.Equal(-1, DFAutoImp.AutoImp.Main(new[] { "-D" + pasta }));

			Assert.Equal("0100.Copia." + Codifica(destino) + "|0200.SituacaoImp.Sit", Nomes("A"));
			Assert.Equal("0100.SituacaoImp.Sit|0200.SituacaoImp.Sit", Nomes("B"));
			Assert.Equal("antes", File.ReadAllText(destino));
			Assert.Empty(new SituacaoBiz(new Empresa("A")).Busca());
			Assert.Equal("Falta", new SituacaoBiz(new Empresa("B")).Busca()[0].Descricao);
			// The log is expected to begin with B's line error, naming the line and the field.
			Assert.StartsWith("Linha 2: campo \"Código\": valor \"x\" inválido", File.ReadAllText(log));
		}

		[Theory]
		[InlineData("0100.CopiaParaPastaModulo.DF")]
		[InlineData("0100.CopiaParaPastaModulo.XX.DFCargo;dat")]
		public void CopiaParaPastaModuloSemArquivoOuModuloFalhaNaEmpresa(string nome)
		{
			Leiaute("B", "SituacaoImp", "Sit", 1, 2);
			Arquivo("A", nome, "do módulo");
			Arquivo("B", "0100.SituacaoImp.Sit", "5;Férias");

			// 1 is A's failure code, and B is still expected to be processed after it.
			Assert.Equal(1, DFAutoImp.AutoImp.Main(new[] { "/d" + pasta }));

			Assert.Equal(nome, Nomes("A"));
			Assert.Equal("ok.0100.SituacaoImp.Sit", Nomes("B"));
		}

		[Fact]
		public void AspasDoParametroSaemDoCaminho()
		{
			Leiaute("A", "SituacaoImp", "Sit", 1, 2);
			Arquivo("A", "0100.SituacaoImp.Sit", "5;Férias");

			// "/dC:\Importar\" chega ao programa como /dC:\Importar"
			Assert.Equal(0, DFAutoImp.AutoImp.Main(new[] { "/d" + pasta + "\"" }));

			Assert.Equal("Férias", new SituacaoBiz(new Empresa("A")).Busca()[0].Descricao);
		}

		[Theory]
		[InlineData("X", "SituacaoImp", "Erro ao abrir empresa")]
		[InlineData("A", "SituacaoImp", "Linha 1: a linha tem 2 campo(s), o leiaute tem 9")]
		[InlineData("A", "AdicionaisImp", "Importação/exportação não cadastrada: AdicionaisImp")]
		[InlineData("", "SituacaoImp", "Parâmetro obrigatório não informado. Utilize: AutoImp")]
		public void ErroDaImportacaoNoLog(string empresa, string tipo, string mensagem)
		{
			string arquivo = Arquivo("A", "situacoes.txt", "1;Falta");

			// Each case is expected to return -1 with its message at the start of the log. X has
			// no data folder, A has no saved SituacaoImp layout (the line has 2 fields against 9),
			// AdicionaisImp is not registered, and an empty /e counts as a missing parameter.
			Assert.Equal(-1, DFAutoImp.AutoImp.Main(new[] { "/e" + empresa, "/f" + arquivo, "/i" + tipo }));

			Assert.StartsWith(mensagem, File.ReadAllText(log));
		}
	}
}
