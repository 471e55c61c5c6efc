using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using RadarRemotoService;
using Xunit;

namespace Radar.Tests.RadarRemotoService
{
	public class RadarRemotoTestes
	{
		static readonly string raiz = Path.Combine(Path.GetTempPath(), "radarremoto-" + Guid.NewGuid().ToString("N"));

		static RadarRemotoTestes()
		{
			// o registro do Mono (HKLM) vai para uma pasta temporária
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(raiz, "registro"));
		}

		class Servico : RadarRemoto
		{
			public void Inicia() { OnStart(null); }
			public void Para() { OnStop(); }
		}

		static int PortaLivre()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int porta = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return porta;
		}

		/// <summary>Pasta de mensagens nova no registro; o módulo DF aponta para a pasta dos executáveis (arquivos de exemplo).</summary>
		static string Instalacao(string nome)
		{
			string mensagens = Directory.CreateDirectory(Path.Combine(raiz, nome)).FullName;
			RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDETEC Sistemas");
			k.SetValue("Mensagens", mensagens);
			k.CreateSubKey("Radar Empresarial").SetValue("Path", AppDomain.CurrentDomain.BaseDirectory);
			k.Close();
			return mensagens;
		}

		[Fact]
		public void ServicoPublicaTiposExportadosEParaAoFinal()
		{
			string mensagens = Instalacao("ok");
			int porta = PortaLivre();
			string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wk.radar.remoting.config"));
			File.WriteAllText(Path.Combine(mensagens, "wk.radar.remoting.config"), config.Replace("port=\"9000\"", "port=\"" + porta + "\""));

			Servico servico = new Servico();
			servico.Inicia();
			try
			{
				string url = "tcp://127.0.0.1:" + porta + "/RadarRemotoExemplo.Eco";
				RadarRemotoExemplo.Eco eco = (RadarRemotoExemplo.Eco)Activator.GetObject(typeof(RadarRemotoExemplo.Eco), url);
				Assert.True(RemotingServices.IsTransparentProxy(eco));
				Assert.StartsWith("olá (processo ", eco.Responde("olá"));
			}
			finally
			{
				servico.Para();
			}
			Assert.Null(ChannelServices.GetChannel("tcp"));
			TcpListener livre = new TcpListener(IPAddress.Loopback, porta);
			livre.Start();
			livre.Stop();
		}

		[Theory]
		[InlineData(null)]
		[InlineData("<wk><radar>")]
		public void ConfiguracaoAusenteOuInvalidaRegistraErroENaoPublica(string conteudo)
		{
			string mensagens = Instalacao("erro" + (conteudo == null ? 0 : 1));
			if (conteudo != null)
				File.WriteAllText(Path.Combine(mensagens, "wk.radar.remoting.config"), conteudo);
			string log = Path.Combine(mensagens, "eventlog");
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
			try
			{
				new Servico().Inicia();
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			}

			Assert.Null(ChannelServices.GetChannel("tcp"));
			string[] entradas = Directory.GetFiles(log, "*.log", SearchOption.AllDirectories);
			Assert.Contains("Configuração remota adiada", File.ReadAllText(Assert.Single(entradas)));
		}

		[Fact]
		public void ObjectPublisherPublicaOsTiposDasDllsDaPasta()
		{
			string pasta = Directory.CreateDirectory(Path.Combine(raiz, "publicados")).FullName;
			CompilerParameters parametros = new CompilerParameters();
			parametros.OutputAssembly = Path.Combine(pasta, "Publicado.dll");
			CompilerResults compilado = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parametros,
				"public class Dobrador : System.MarshalByRefObject { public int Dobro(int x) { return 2 * x; } }");
			Assert.Empty(compilado.Errors);

			ObjectPublisher publicador = new ObjectPublisher();
			publicador.PublishedAssembliesFolders = new string[] { pasta };
			publicador.Port = PortaLivre();
			Type publicado = null;
			publicador.RemoteObjectPublished += delegate(object sender, RemoteObjectPublishedEventArgs e) { publicado = e.ObjectType; };
			try
			{
				publicador.Publish();
				Assert.Equal("Dobrador", publicado.FullName);
				object remoto = Activator.GetObject(publicado, "tcp://127.0.0.1:" + publicador.Port + "/Dobrador");
				Assert.Equal(42, publicado.GetMethod("Dobro").Invoke(remoto, new object[] { 21 }));
			}
			finally
			{
				IChannel canal = ChannelServices.GetChannel("tcp");
				if (canal != null)
					ChannelServices.UnregisterChannel(canal);
			}
		}
	}
}
