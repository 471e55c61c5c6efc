// Substituto dos web services de NFS-e da prefeitura de Salvador: proxy HTTP em 127.0.0.1 que
// aceita CONNECT para os endereços da prefeitura, termina o TLS com o próprio certificado
// (exige certificado de cliente) e responde às requisições SOAP com o ServicoNFSe.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace SalvadorNFSe
{
	public class Servidor
	{
		private readonly X509Certificate2 m_Certificado;
		private readonly ServicoNFSe m_Servico = new ServicoNFSe();
		private TcpListener m_Escuta;

		public Servidor(X509Certificate2 certificado)
		{
			m_Certificado = certificado;
		}

		/// <summary>Começa a escutar em 127.0.0.1 (porta 0 = qualquer livre) e devolve a porta.</summary>
		public int Inicia(int porta)
		{
			m_Escuta = new TcpListener(IPAddress.Loopback, porta);
			m_Escuta.Start();
			new Thread(Aceita) { IsBackground = true }.Start();
			return ((IPEndPoint)m_Escuta.LocalEndpoint).Port;
		}

		public void Para()
		{
			m_Escuta.Stop();
		}

		private void Aceita()
		{
			try
			{
				while (true)
				{
					TcpClient cliente = m_Escuta.AcceptTcpClient();
					new Thread(() => Atende(cliente)) { IsBackground = true }.Start();
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		private void Atende(TcpClient cliente)
		{
			try
			{
				using (cliente)
				{
					Stream fluxo = cliente.GetStream();
					string[] linha;
					string cabecalhos;
					while (LeRequisicao(fluxo, out linha, out cabecalhos))
					{
						if (linha[0] == "CONNECT")
						{
							Escreve(fluxo, "HTTP/1.1 200 Connection established\r\n\r\n");
							SslStream ssl = new SslStream(fluxo, false, (s, c, ch, e) => c != null);
							ssl.AuthenticateAsServer(m_Certificado, true, SslProtocols.Tls12, false);
							fluxo = ssl;
							continue;
						}
						byte[] corpo = LeCorpo(fluxo, cabecalhos);
						string acao = Cabecalho(cabecalhos, "SOAPAction").Trim('"');
						string resposta = "";
						int status = linha[0] == "POST" ? m_Servico.Responde(acao, corpo, out resposta) : 405;
						Escreve(fluxo, string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {2}\r\n\r\n",
							status, status == 200 ? "OK" : status == 405 ? "Method Not Allowed" : "Internal Server Error", Encoding.UTF8.GetByteCount(resposta)));
						Escreve(fluxo, resposta);
					}
				}
			}
			catch (IOException) { }
			catch (AuthenticationException) { }
		}

		private static bool LeRequisicao(Stream fluxo, out string[] linha, out string cabecalhos)
		{
			StringBuilder sb = new StringBuilder();
			int b;
			while (!sb.ToString().EndsWith("\r\n\r\n") && (b = fluxo.ReadByte()) >= 0)
				sb.Append((char)b);
			string texto = sb.ToString();
			int fim = texto.IndexOf("\r\n");
			linha = fim < 0 ? null : texto.Substring(0, fim).Split(' ');
			cabecalhos = fim < 0 ? null : texto.Substring(fim + 2);
			return linha != null && linha.Length == 3;
		}

		private static byte[] LeCorpo(Stream fluxo, string cabecalhos)
		{
			if (Cabecalho(cabecalhos, "Expect").ToLowerInvariant() == "100-continue")
				Escreve(fluxo, "HTTP/1.1 100 Continue\r\n\r\n");
			int tamanho = int.TryParse(Cabecalho(cabecalhos, "Content-Length"), out int n) ? n : 0;
			byte[] corpo = new byte[tamanho];
			int lidos = 0, r;
			while (lidos < tamanho && (r = fluxo.Read(corpo, lidos, tamanho - lidos)) > 0)
				lidos += r;
			return corpo;
		}

		private static string Cabecalho(string cabecalhos, string nome)
		{
			foreach (string l in cabecalhos.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				int p = l.IndexOf(':');
				if (p > 0 && string.Equals(l.Substring(0, p).Trim(), nome, StringComparison.OrdinalIgnoreCase))
					return l.Substring(p + 1).Trim();
			}
			return "";
		}

		private static void Escreve(Stream fluxo, string texto)
		{
			byte[] dados = Encoding.UTF8.GetBytes(texto);
			fluxo.Write(dados, 0, dados.Length);
			fluxo.Flush();
		}

		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("uso: SalvadorNFSe.exe <servidor.pfx> <senha> [porta, padrão 8543]");
				return 2;
			}
			Servidor servidor = new Servidor(new X509Certificate2(args[0], args[1]));
			int porta = servidor.Inicia(args.Length > 2 ? int.Parse(args[2]) : 8543);
			Console.WriteLine("NFS-e Salvador (substituto) escutando em 127.0.0.1:{0}", porta);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
