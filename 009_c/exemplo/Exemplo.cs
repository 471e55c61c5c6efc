/*
 * Runs a sample client against the Salvador NFS-e web service and prints every request's reply.
 * Main loads the client certificate and the CA, installs the server certificate check, and reads
 * lote.xml from the NFSeExemplo folder next to the executable. Without a protocol argument, it
 * numbers the batch, validates it against nfse.xsd, sends it and reads the Protocolo from the
 * reply. Every run then queries the batch status and contents. Only runs that sent a batch go on
 * to the RPS, date and NFS-e status queries. Envio builds each request body, Mostra prints and
 * parses each reply, and Texto pulls single values out of the XML.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using NFSeWebService.BA;
using NFSNFE;

namespace NFSeExemplo
{
	/// <summary>
	/// A parte do sistema anfitrião: confia na AC do servidor, valida o lote pelo esquema, envia-o à
	/// prefeitura de Salvador (homologação) com o certificado do cliente e roda as consultas.
	/// Uso: NFSeExemplo.exe &lt;cliente.pfx&gt; &lt;senha&gt; &lt;ac.crt&gt; [protocolo: só consulta esse lote]
	/// </summary>
	public static class Exemplo
	{
		private const string Ns = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";
		private const uint TempoLimite = 30000;

		public static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("uso: NFSeExemplo.exe <cliente.pfx> <senha> <ac.crt> [protocolo]");
				return 2;
			}
			X509Certificate2 cer = new X509Certificate2(args[0], args[1]);
			X509Certificate2 ac = new X509Certificate2(args[2]);
			// ServicePointManager is static, so this callback covers every HTTPS connection in the
			// process; the lambda captures the loaded CA.
			ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, erros) => ConfiaNoServidor(c, erros, ac);
			Salvador.cAmbiente = 2;
			Salvador salvador = new Salvador();

			string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NFSeExemplo");
			XmlDocument lote = new XmlDocument();
			lote.Load(Path.Combine(pasta, "lote.xml"));
			string prestador = string.Format("<Prestador><Cnpj>{0}</Cnpj><InscricaoMunicipal>{1}</InscricaoMunicipal></Prestador>",
				Texto(lote, "Cnpj"), Texto(lote, "InscricaoMunicipal"));
			string protocolo = args.Length > 3 ? args[3] : null;
			if (protocolo == null)
			{
				// o anfitrião numera lote e RPS; aqui, pela hora
				string numero = DateTime.Now.ToString("HHmmss");
				// Both NumeroLote and the RPS Numero get the same time-based number, e.g. 14:05:09
				// gives "140509".
				lote.SelectSingleNode("//*[local-name()='NumeroLote']").InnerText = numero;
				lote.SelectSingleNode("//*[local-name()='IdentificacaoRps']/*[local-name()='Numero']").InnerText = numero;
				string xml = lote.OuterXml;
				// Validation runs on the serialized text after numbering, so the exact text
				// checked is the text sent.
				bool valido = new CValidadorXMLNfe().Faca(new StringReader(xml), Path.Combine(pasta, "nfse.xsd"), Ns);
				Console.WriteLine("Lote válido pelo esquema: {0}", valido);
				if (!valido)
					return 1;
				// Texto gives null when the reply has no Protocolo element, and the run ends with
				// 1; Mostra throws if the reply is not well-formed XML.
				protocolo = Texto(Mostra("RecepcionarLoteRps", salvador.RecepcionarLoteRps(xml, cer, TempoLimite)), "Protocolo");
				if (protocolo == null)
					return 1;
			}
			string consultaLote = prestador + "<Protocolo>" + protocolo + "</Protocolo>";
			Mostra("ConsultarSituacaoLoteRps", salvador.ConsultarSituacaoLoteRps(Envio("ConsultarSituacaoLoteRpsEnvio", consultaLote), cer, TempoLimite));
			XmlDocument notas = Mostra("ConsultarLoteRps", salvador.ConsultarLoteRps(Envio("ConsultarLoteRpsEnvio", consultaLote), cer, TempoLimite));
			// The following queries use the RPS and prestador from this run's batch.
			if (args.Length > 3)
				return 0;
			string rps = lote.SelectSingleNode("//*[local-name()='IdentificacaoRps']").OuterXml;
			Mostra("ConsultarNfsePorRps", salvador.ConsultarNfsePorRps(Envio("ConsultarNfseRpsEnvio", rps + prestador), cer, TempoLimite));
			// Today's date in yyyy-MM-dd is both the start and the end of the period.
			string hoje = DateTime.Today.ToString("yyyy-MM-dd");
			Mostra("ConsultarNfse", salvador.ConsultarNfse(Envio("ConsultarNfseEnvio", prestador
				+ "<PeriodoEmissao><DataInicial>" + hoje + "</DataInicial><DataFinal>" + hoje + "</DataFinal></PeriodoEmissao>"), cer, TempoLimite));
			// Takes the first Numero element in document order of the ConsultarLoteRps reply; if
			// there is none, null concatenates as "" and NumeroNfse is sent empty.
			Mostra("ConsultarSituacaoNfse", salvador.ConsultarSituacaoNfse(Envio("ConsultarSituacaoNfseEnvio", prestador
				+ "<NumeroNfse>" + Texto(notas, "Numero") + "</NumeroNfse>"), cer, TempoLimite));
			return 0;
		}

		// o servidor vale se o sistema confia nele, ou se a cadeia termina na AC dada e o nome confere
		private static bool ConfiaNoServidor(X509Certificate certificado, SslPolicyErrors erros, X509Certificate2 ac)
		{
			if (erros == SslPolicyErrors.None)
				return true;
			// Any other error, alone or combined with chain errors, rejects the server.
			if (erros != SslPolicyErrors.RemoteCertificateChainErrors)
				return false;
			X509Chain cadeia = new X509Chain();
			cadeia.ChainPolicy.ExtraStore.Add(ac);
			cadeia.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			// This flag lets Build succeed with an untrusted root; the thumbprint comparison then
			// requires the chain to end at the given CA. Revocation is not checked.
			cadeia.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
			return cadeia.Build(new X509Certificate2(certificado))
				&& cadeia.ChainElements[cadeia.ChainElements.Count - 1].Certificate.Thumbprint == ac.Thumbprint;
		}

		private static string Envio(string raiz, string conteudo)
		{
			// Envio("X", "<a/>") gives <X xmlns="ns"><a/></X>; unprefixed content elements inherit
			// this default namespace.
			return string.Format("<{0} xmlns=\"{1}\">{2}</{0}>", raiz, Ns, conteudo);
		}

		private static XmlDocument Mostra(string operacao, string resposta)
		{
			Console.WriteLine("{0}: {1}", operacao, resposta);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(resposta);
			return doc;
		}

		private static string Texto(XmlDocument doc, string nome)
		{
			// Matching on local-name() ignores namespaces; the first match in document order wins.
			XmlNode no = doc.SelectSingleNode("//*[local-name()='" + nome + "']");
			return no == null ? null : no.InnerText;
		}
	}
}
