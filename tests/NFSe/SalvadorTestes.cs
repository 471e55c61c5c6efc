/*
 * SalvadorFixture is created once for the test class. It runs a shell script that generates
 * certificates and starts a local SalvadorNFSe.Servidor, which becomes the process-wide default
 * web proxy. It accepts that server's certificate chain through a validation callback, and Dispose
 * restores the original proxy and callback. The tests send a lot through Salvador, query it back
 * by protocol, validate XML against nfse.xsd with CValidadorXMLNfe, and call the private SignXml
 * by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using NFSeWebService.BA;
using NFSNFE;
using Xunit;

namespace Radar.Tests.NFSe
{
	// Substituto em 127.0.0.1 como proxy padrão (a mesma configuração que system.net/defaultProxy faz),
	// certificados gerados com openssl, AC do substituto aceita como o anfitrião faz.
	public class SalvadorFixture : IDisposable
	{
		/// <summary>
		/// The parent of the test binaries folder, under which "stubs" and "009_c/exemplo" are
		/// looked up.
		/// </summary>
		public static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
		public readonly string Pasta = Path.Combine(Path.GetTempPath(), "nfse-" + Guid.NewGuid().ToString("N"));
		public readonly X509Certificate2 Cliente;
		private readonly SalvadorNFSe.Servidor m_Servidor;
		private readonly IWebProxy m_ProxyOriginal = WebRequest.DefaultWebProxy;
		private readonly RemoteCertificateValidationCallback m_ValidacaoOriginal = ServicePointManager.ServerCertificateValidationCallback;

		public SalvadorFixture()
		{
			// The script gets the output folder and the password 1234, which opens the .pfx files
			// below.
			Process p = Process.Start(new ProcessStartInfo("bash", string.Format("\"{0}\" \"{1}\" 1234", Path.Combine(Raiz, "stubs", "SalvadorNFSe", "certificados.sh"), Pasta)) { UseShellExecute = false });
			p.WaitForExit();
			Cliente = new X509Certificate2(Path.Combine(Pasta, "cliente.pfx"), "1234");
			X509Certificate2 ac = new X509Certificate2(Path.Combine(Pasta, "ac.crt"));
			m_Servidor = new SalvadorNFSe.Servidor(new X509Certificate2(Path.Combine(Pasta, "servidor.pfx"), "1234"));
			// The value returned by Inicia is used as the proxy port on 127.0.0.1.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", m_Servidor.Inicia(0));
			// A certificate is accepted only when the sole policy error is a chain error and its
			// issuer matches the generated AC subject; any other failure is rejected.
			ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) =>
				e == SslPolicyErrors.RemoteCertificateChainErrors && new X509Certificate2(c).Issuer == ac.Subject;
			Salvador.cAmbiente = 2;
		}

		public void Dispose()
		{
			// The server stops first, then the proxy and the callback go back to their saved
			// values, and the generated folder is deleted.
			m_Servidor.Para();
			WebRequest.DefaultWebProxy = m_ProxyOriginal;
			ServicePointManager.ServerCertificateValidationCallback = m_ValidacaoOriginal;
			Directory.Delete(Pasta, true);
		}
	}

	public class SalvadorTestes : IClassFixture<SalvadorFixture>
	{
		private const string Ns = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";
		private static readonly string Exemplo = Path.Combine(SalvadorFixture.Raiz, "009_c", "exemplo");
		private readonly SalvadorFixture m_Fixture;

		public SalvadorTestes(SalvadorFixture fixture)
		{
			m_Fixture = fixture;
		}

		private static XmlDocument Xml(string texto)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(texto);
			return doc;
		}

		private static string Texto(XmlDocument doc, string nome)
		{
			// local-name() ignores namespaces. The first matching element's text is returned, or
			// null when none exists.
			XmlNode no = doc.SelectSingleNode("//*[local-name()='" + nome + "']");
			return no == null ? null : no.InnerText;
		}

		private string ConsultaLote(string protocolo)
		{
			return new Salvador().ConsultarLoteRps(string.Format("<ConsultarLoteRpsEnvio xmlns=\"{0}\"><Prestador><Cnpj>11222333000181</Cnpj>"
				+ "<InscricaoMunicipal>123456</InscricaoMunicipal></Prestador><Protocolo>{1}</Protocolo></ConsultarLoteRpsEnvio>", Ns, protocolo), m_Fixture.Cliente, 30000);
		}

		[Fact]
		public void LoteEnviadoEhAchadoPelaConsulta()
		{
			XmlDocument lote = Xml(File.ReadAllText(Path.Combine(Exemplo, "lote.xml")));
			// The RPS number is changed to 4711 so the query below can be shown to return the lot
			// that was sent.
			lote.SelectSingleNode("//*[local-name()='IdentificacaoRps']/*[local-name()='Numero']").InnerText = "4711";

			XmlDocument recibo = Xml(new Salvador().RecepcionarLoteRps(lote.OuterXml, m_Fixture.Cliente, 30000));
			// The protocol from the receipt is what links the query to the lot.
			XmlDocument notas = Xml(ConsultaLote(Texto(recibo, "Protocolo")));

			Assert.Equal("1", Texto(recibo, "NumeroLote"));
			Assert.Equal(1, notas.SelectNodes("//*[local-name()='CompNfse']").Count);
			Assert.Equal("4711", notas.SelectSingleNode("//*[local-name()='IdentificacaoRps']/*[local-name()='Numero']").InnerText);
			Assert.Equal("11222333000181", Texto(notas, "IdentificacaoPrestador"));
		}

		[Fact]
		public void ConsultaDeLoteNuncaEnviadoRecebeErro()
		{
			// Protocol 999 was never issued by the stub, so the reply carries MensagemRetorno and
			// no ListaNfse.
			XmlDocument resposta = Xml(ConsultaLote("999"));

			Assert.Equal("ConsultarLoteRpsResposta", resposta.DocumentElement.LocalName);
			Assert.NotNull(Texto(resposta, "MensagemRetorno"));
			Assert.Null(resposta.SelectSingleNode("//*[local-name()='ListaNfse']"));
		}

		/// <summary>
		/// Each troca is "old|new" for a text replacement; null keeps the example unchanged.
		/// </summary>
		[Theory]
		[InlineData(null, true)]
		[InlineData("<Cnpj>11222333000181</Cnpj>|<Cnpj>1122233300018X</Cnpj>", false)]
		[InlineData("</EnviarLoteRpsEnvio>|", false)]
		public void ValidadorAceitaSoXmlConformeOEsquema(string troca, bool valido)
		{
			string arquivo = Path.Combine(m_Fixture.Pasta, "lote.xml");
			string texto = File.ReadAllText(Path.Combine(Exemplo, "lote.xml"));
			if (troca != null)
				texto = texto.Replace(troca.Split('|')[0], troca.Split('|')[1]);
			File.WriteAllText(arquivo, texto);

			CValidadorXMLNfe validador = new CValidadorXMLNfe();
			Assert.Equal(valido, validador.Faca(arquivo, Path.Combine(Exemplo, "nfse.xsd"), Ns));
			// The untouched example must still pass with the same validator after a failing run.
			Assert.True(validador.Faca(Path.Combine(Exemplo, "lote.xml"), Path.Combine(Exemplo, "nfse.xsd"), Ns));
		}

		[Fact]
		public void AssinaturaMantemOsAcentosDoLote()
		{
			// SignXml is private in Module1, so it is fetched by exact parameter types: the XML
			// text, the certificate and the tag to sign.
			MethodInfo assina = typeof(CValidadorXMLNfe).Assembly.GetType("Module1").GetMethod("SignXml", BindingFlags.Static | BindingFlags.NonPublic,
				null, new Type[] { typeof(string), typeof(X509Certificate2), typeof(string) }, null);
			string lote = File.ReadAllText(Path.Combine(Exemplo, "lote.xml"));

			XmlDocument assinado = Xml((string)assina.Invoke(null, new object[] { lote, m_Fixture.Cliente, "LoteRps" }));

			// The accented text of Discriminacao must read the same after signing.
			Assert.Equal(Texto(Xml(lote), "Discriminacao"), Texto(assinado, "Discriminacao"));
			Assert.NotNull(Texto(assinado, "SignatureValue"));
		}
	}
}
