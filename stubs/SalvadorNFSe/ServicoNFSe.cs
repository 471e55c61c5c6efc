// Substituto dos seis serviços de NFS-e de Salvador (SOAP 1.1, http://tempuri.org/, ABRASF):
// guarda os lotes recebidos, gera protocolo e NFS-e, e responde às consultas pelo que recebeu;
// lote, RPS ou NFS-e desconhecidos recebem a lista de mensagens de erro.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace SalvadorNFSe
{
	public class ServicoNFSe
	{
		private const string Tempuri = "http://tempuri.org/";
		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Abrasf = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";

		// operação -> contrato do serviço, elemento raiz da resposta
		private static readonly Dictionary<string, string[]> Operacoes = new Dictionary<string, string[]>
		{
			{ "EnviarLoteRPS", new[] { "IEnvioLoteRPS", "EnviarLoteRpsResposta" } },
			{ "ConsultarLoteRPS", new[] { "IConsultaLoteRPS", "ConsultarLoteRpsResposta" } },
			{ "ConsultarNfse", new[] { "IConsultaNfse", "ConsultarNfseResposta" } },
			{ "ConsultarNfseRPS", new[] { "IConsultaNfseRPS", "ConsultarNfseRpsResposta" } },
			{ "ConsultarSituacaoLoteRPS", new[] { "IConsultaSituacaoLoteRPS", "ConsultarSituacaoLoteRpsResposta" } },
			{ "ConsultarSituacaoNfse", new[] { "IConsultaSituacaoNfse", "ConsultarSituacaoNfseResposta" } },
		};

		private class Lote
		{
			public string Protocolo, NumeroLote, Cnpj;
			public DateTime DataRecebimento;
			public List<Nfse> Notas = new List<Nfse>();
		}

		private class Nfse
		{
			public Lote Lote;
			public string Numero, CodigoVerificacao;
			public DateTime DataEmissao;
			public XmlElement InfRps;
		}

		private readonly List<Lote> m_Lotes = new List<Lote>();
		private int m_UltimoProtocolo, m_UltimaNfse;

		/// <summary>Responde a um envelope SOAP: 200 com o resultado, ou 500 com um Fault.</summary>
		public int Responde(string acao, byte[] corpo, out string resposta)
		{
			XmlElement op;
			try
			{
				XmlDocument envelope = new XmlDocument();
				envelope.Load(new MemoryStream(corpo));
				XmlNode body = envelope.DocumentElement.SelectSingleNode("*[local-name()='Body']");
				op = body == null ? null : body.SelectSingleNode("*") as XmlElement;
			}
			catch (XmlException ex)
			{
				resposta = Fault("s:Client", ex.Message);
				return 500;
			}
			string[] operacao;
			if (op == null || op.NamespaceURI != Tempuri || !Operacoes.TryGetValue(op.LocalName, out operacao)
				|| acao != Tempuri + operacao[0] + "/" + op.LocalName)
			{
				resposta = Fault("a:ActionNotSupported", string.Format("The message with Action '{0}' cannot be processed at the receiver.", acao));
				return 500;
			}
			XmlElement parametro = op.SelectSingleNode("*") as XmlElement;
			string resultado;
			lock (m_Lotes)
				resultado = Executa(op.LocalName, operacao[1], parametro == null || parametro.IsEmpty ? null : parametro.InnerText);
			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				w.WriteStartElement("s", "Envelope", Soap);
				w.WriteStartElement("Body", Soap);
				w.WriteStartElement(op.LocalName + "Response", Tempuri);
				w.WriteElementString(op.LocalName + "Result", Tempuri, resultado);
				w.WriteEndDocument();
			}
			resposta = sb.ToString();
			return 200;
		}

		private static string Fault(string codigo, string mensagem)
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				w.WriteStartElement("s", "Envelope", Soap);
				w.WriteStartElement("Body", Soap);
				w.WriteStartElement("Fault", Soap);
				w.WriteAttributeString("xmlns", "a", null, "http://schemas.microsoft.com/ws/2005/05/addressing/none");
				w.WriteElementString("faultcode", codigo);
				w.WriteElementString("faultstring", mensagem);
				w.WriteEndDocument();
			}
			return sb.ToString();
		}

		private string Executa(string operacao, string raiz, string xml)
		{
			XmlDocument envio = new XmlDocument();
			try
			{
				envio.LoadXml(xml ?? "");
			}
			catch (XmlException ex)
			{
				return Erro(raiz, Abrasf, "E160", "Arquivo em desacordo com o XML Schema: " + ex.Message);
			}
			string ns = envio.DocumentElement.NamespaceURI;
			XmlDocument resp = new XmlDocument();
			XmlElement r = resp.CreateElement(raiz, ns);
			resp.AppendChild(r);
			string cnpj = Texto(envio, "Cnpj");
			if (operacao == "EnviarLoteRPS")
			{
				XmlNodeList rps = envio.SelectNodes("//*[local-name()='InfRps']");
				// Only the presence of NumeroLote, Cnpj and at least one InfRps is checked here;
				// the real service validates the whole lot against the ABRASF schema.
				if (Texto(envio, "NumeroLote") == null || cnpj == null || rps.Count == 0)
					return Erro(raiz, ns, "E160", "Arquivo em desacordo com o XML Schema: LoteRps sem NumeroLote, Cnpj ou RPS.");
				Lote lote = new Lote { NumeroLote = Texto(envio, "NumeroLote"), Cnpj = cnpj, DataRecebimento = DateTime.Now };
				foreach (XmlElement infRps in rps)
				{
					if (Notas(cnpj).Any(n => MesmoRps(n.InfRps, infRps)))
						return Erro(raiz, ns, "E10", "RPS já informado: " + Texto(infRps, "Numero"));
					lote.Notas.Add(new Nfse { Lote = lote, InfRps = infRps, DataEmissao = lote.DataRecebimento });
				}
				lote.Protocolo = lote.DataRecebimento.ToString("yyyyMMdd") + (++m_UltimoProtocolo).ToString("D6");
				foreach (Nfse n in lote.Notas)
				{
					n.Numero = (++m_UltimaNfse).ToString();
					n.CodigoVerificacao = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
				}
				m_Lotes.Add(lote);
				Filho(r, "NumeroLote", lote.NumeroLote);
				Filho(r, "DataRecebimento", Data(lote.DataRecebimento));
				Filho(r, "Protocolo", lote.Protocolo);
				return resp.OuterXml;
			}
			if (operacao == "ConsultarLoteRPS" || operacao == "ConsultarSituacaoLoteRPS")
			{
				string protocolo = Texto(envio, "Protocolo");
				Lote lote = m_Lotes.FirstOrDefault(l => l.Protocolo == protocolo && l.Cnpj == cnpj);
				if (lote == null)
					return Erro(raiz, ns, "E92", "Lote não encontrado para o protocolo " + protocolo + " e o prestador informado.");
				if (operacao == "ConsultarSituacaoLoteRPS")
				{
					Filho(r, "NumeroLote", lote.NumeroLote);
					// The situation is a fixed 4 for every stored lot, because lots are processed
					// the moment they arrive; the real service reports the lot's actual processing
					// state, which can differ.
					Filho(r, "Situacao", "4");
				}
				else
					Lista(r, lote.Notas);
				return resp.OuterXml;
			}
			IEnumerable<Nfse> notas = Notas(cnpj);
			string numero = Texto(envio, "NumeroNfse");
			if (numero != null)
				notas = notas.Where(n => n.Numero == numero);
			XmlElement identificacao = envio.SelectSingleNode("//*[local-name()='IdentificacaoRps']") as XmlElement;
			if (identificacao != null)
				notas = notas.Where(n => MesmoRps(n.InfRps, identificacao));
			XmlNode periodo = envio.SelectSingleNode("//*[local-name()='PeriodoEmissao']");
			if (periodo != null)
			{
				DateTime inicio = DateTime.Parse(Texto(periodo, "DataInicial"), CultureInfo.InvariantCulture);
				DateTime fim = DateTime.Parse(Texto(periodo, "DataFinal"), CultureInfo.InvariantCulture);
				notas = notas.Where(n => n.DataEmissao.Date >= inicio && n.DataEmissao.Date <= fim);
			}
			List<Nfse> achadas = notas.ToList();
			if (achadas.Count == 0)
				return Erro(raiz, ns, "E4", identificacao != null ? "Esse RPS não foi enviado para a nossa base de dados." : "Nenhuma NFS-e encontrada para o pedido.");
			if (operacao == "ConsultarNfse")
				Lista(r, achadas);
			else if (operacao == "ConsultarNfseRPS")
				r.AppendChild(CompNfse(resp, achadas[0]));
			else
			{
				Filho(r, "NumeroNfse", achadas[0].Numero);
				// Situacao is a fixed 1 for every NFS-e found, since nothing here ever changes a
				// note after it is issued; the real service reports each note's current situation.
				Filho(r, "Situacao", "1");
			}
			return resp.OuterXml;
		}

		private IEnumerable<Nfse> Notas(string cnpj)
		{
			return m_Lotes.Where(l => l.Cnpj == cnpj).SelectMany(l => l.Notas);
		}

		private static bool MesmoRps(XmlNode a, XmlNode b)
		{
			return new[] { "Numero", "Serie", "Tipo" }.All(c => Texto(a, c) == Texto(b, c));
		}

		private static string Texto(XmlNode no, string nome)
		{
			XmlNode achado = no.SelectSingleNode(".//*[local-name()='" + nome + "']");
			return achado == null ? null : achado.InnerText.Trim();
		}

		private static string Data(DateTime data)
		{
			return data.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
		}

		private static XmlElement Filho(XmlElement pai, string nome, string texto)
		{
			XmlElement e = pai.OwnerDocument.CreateElement(nome, pai.NamespaceURI);
			if (texto != null)
				e.InnerText = texto;
			pai.AppendChild(e);
			return e;
		}

		private static void Lista(XmlElement r, IEnumerable<Nfse> notas)
		{
			XmlElement lista = Filho(r, "ListaNfse", null);
			foreach (Nfse n in notas)
				lista.AppendChild(CompNfse(r.OwnerDocument, n));
		}

		private static XmlElement CompNfse(XmlDocument doc, Nfse n)
		{
			string ns = doc.DocumentElement.NamespaceURI;
			XmlElement comp = doc.CreateElement("CompNfse", ns);
			XmlElement inf = Filho(Filho(comp, "Nfse", null), "InfNfse", null);
			Filho(inf, "Numero", n.Numero);
			Filho(inf, "CodigoVerificacao", n.CodigoVerificacao);
			Filho(inf, "DataEmissao", Data(n.DataEmissao));
			foreach (string nome in new[] { "IdentificacaoRps", "Servico", "Tomador" })
			{
				XmlNode copia = n.InfRps.SelectSingleNode("*[local-name()='" + nome + "']");
				if (copia != null)
					inf.AppendChild(doc.ImportNode(copia, true));
			}
			Filho(Filho(Filho(inf, "PrestadorServico", null), "IdentificacaoPrestador", null), "Cnpj", n.Lote.Cnpj);
			return comp;
		}

		private static string Erro(string raiz, string ns, string codigo, string mensagem)
		{
			XmlDocument resp = new XmlDocument();
			XmlElement m = resp.CreateElement("MensagemRetorno", ns);
			resp.AppendChild(resp.CreateElement(raiz, ns)).AppendChild(resp.CreateElement("ListaMensagemRetorno", ns)).AppendChild(m);
			Filho(m, "Codigo", codigo);
			Filho(m, "Mensagem", mensagem);
			Filho(m, "Correcao", "Verifique os dados enviados.");
			return resp.OuterXml;
		}
	}
}
