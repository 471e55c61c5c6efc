/*
 * Tests a remoting host that runs as a service. Each test builds a throwaway installation under a
 * per-run temp folder: registry keys hold the message folder and module paths, and config files
 * are copied from the build output and edited. The test then starts the service or the publisher,
 * calls the published objects through TCP proxies, and checks what was registered or logged. The
 * registry and the temp root are shared static state, so each test uses its own subfolder name.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Reflection;
using System.Security;
using Microsoft.Win32;
using RadarRemotoService;
using Xunit;

namespace Radar.Tests.RadarRemotoService
{
	public class RadarRemotoTestes
	{
		/// <summary>
		/// The GUID in "N" format makes the root unique per run, so the registry and files never
		/// collide with an earlier run.
		/// </summary>
		static readonly string raiz = Path.Combine(Path.GetTempPath(), "radarremoto-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// The variable is set in the static constructor so it is in place before any test touches
		/// Registry.
		/// </summary>
		static RadarRemotoTestes()
		{
			// o registro do Mono (HKLM) vai para uma pasta temporária
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(raiz, "registro"));
		}

		/// <summary>
		/// Exposes the protected start and stop hooks; start receives null arguments.
		/// </summary>
		class Servico : RadarRemoto
		{
			public void Inicia() { OnStart(null); }
			public void Para() { OnStop(); }
		}

		/// <summary>
		/// Binding to port 0 lets the OS choose an unused port; the listener is stopped so the
		/// service can bind that port.
		/// </summary>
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
			// CreateDirectory also returns an existing folder, and CreateSubKey opens an existing
			// key, so repeated calls just overwrite values.
			string mensagens = Directory.CreateDirectory(Path.Combine(raiz, nome)).FullName;
			RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDETEC Sistemas");
			k.SetValue("Mensagens", mensagens);
			k.CreateSubKey("Radar Empresarial").SetValue("Path", AppDomain.CurrentDomain.BaseDirectory);
			k.Close();
			return mensagens;
		}

		/// <summary>
		/// Empty handler, used only to attempt an event subscription across remoting.
		/// </summary>
		static void Descartado(object sender, EventArgs e) { }

		[Fact]
		public void ServicoPublicaTiposExportadosEParaAoFinal()
		{
			string mensagens = Instalacao("ok");
			int porta = PortaLivre(), porta2 = PortaLivre();
			// DF publica o Eco do exemplo; CN, noutra porta, o próprio serviço; as versões dos dois ficam na pasta do DF
			string bin = AppDomain.CurrentDomain.BaseDirectory, df = Path.Combine(mensagens, "DF"), cn = Path.Combine(mensagens, "CN");
			string tipos = File.ReadAllText(Path.Combine(bin, "wk.radar.remoting.exportedtypes.config"));
			Directory.CreateDirectory(df);
			Directory.CreateDirectory(cn);
			File.WriteAllText(Path.Combine(df, "wk.radar.remoting.exportedtypes.config"), tipos);
			// The CN copy swaps the example Eco type for the service's own type, so CN publishes
			// RadarRemoto itself.
			File.WriteAllText(Path.Combine(cn, "wk.radar.remoting.exportedtypes.config"), tipos.Replace("RadarRemotoExemplo.Eco, RadarRemotoExemplo", "RadarRemotoService.RadarRemoto, RadarRemotoService"));
			File.WriteAllText(Path.Combine(df, "ELDETEC.Radar.AssemblyVersion.Config"), File.ReadAllText(Path.Combine(bin, "ELDETEC.Radar.AssemblyVersion.Config")).Replace("<assembly ", "<assembly module=\"CN\" version=\"0.0.0.0\" /><assembly "));
			RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDETEC Sistemas");
			k.CreateSubKey("Radar Empresarial").SetValue("Path", df);
			k.CreateSubKey("Radar Contábil").SetValue("Path", cn);
			k.Close();
			string config = File.ReadAllText(Path.Combine(bin, "wk.radar.remoting.config"));
			// Replaces the sample port 9000 with the free port and appends a Singleton CN module
			// on the second port inside the published element.
			File.WriteAllText(Path.Combine(mensagens, "wk.radar.remoting.config"), config.Replace("port=\"9000\"", "port=\"" + porta + "\"")
				.Replace("</published>", "<modulo name=\"CN\" channel=\"Tcp\" port=\"" + porta2 + "\" activation=\"Singleton\" /></published>"));

			Servico servico = new Servico();
			servico.Inicia();
			try
			{
				string url = "tcp://127.0.0.1:" + porta + "/RadarRemotoExemplo.Eco";
				RadarRemotoExemplo.Eco eco = (RadarRemotoExemplo.Eco)Activator.GetObject(typeof(RadarRemotoExemplo.Eco), url);
				Assert.True(RemotingServices.IsTransparentProxy(eco));
				Assert.StartsWith("olá (processo ", eco.Responde("olá"));
				RadarRemoto remoto = (RadarRemoto)Activator.GetObject(typeof(RadarRemoto), "tcp://127.0.0.1:" + porta2 + "/RadarRemotoService.RadarRemoto");
				Assert.Equal("Radar Remoto", remoto.ServiceName);
				// o serviço não desserializa delegados nem referências a objetos vindos do cliente
				Assert.Throws<SecurityException>(() => remoto.Disposed += Descartado);
			}
			finally
			{
				servico.Para();
			}
			// After stopping, no channel named "tcp"+port may remain, and Start would throw if the
			// port were still held.
			foreach (int p in new int[] { porta, porta2 })
			{
				Assert.Null(ChannelServices.GetChannel("tcp" + p));
				TcpListener livre = new TcpListener(IPAddress.Loopback, p);
				livre.Start();
				livre.Stop();
			}
		}

		[Theory]
		[InlineData(null)]
		[InlineData("<wk><radar>")]
		public void ConfiguracaoAusenteOuInvalidaRegistraErroENaoPublica(string conteudo)
		{
			// Folder erro0 is for the missing config and erro1 for the malformed one
			// ("<wk><radar>" is never closed), so the two cases share no files.
			string mensagens = Instalacao("erro" + (conteudo == null ? 0 : 1));
			if (conteudo != null)
				File.WriteAllText(Path.Combine(mensagens, "wk.radar.remoting.config"), conteudo);
			string log = Path.Combine(mensagens, "eventlog");
			// A "local:" event log makes Mono write entries as files under that folder; the
			// finally block clears it so other tests use the default.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
			try
			{
				new Servico().Inicia();
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			}

			// Startup must neither register a channel nor fail silently: exactly one log file must
			// carry the deferral message.
			Assert.Empty(ChannelServices.RegisteredChannels);
			string[] entradas = Directory.GetFiles(log, "*.log", SearchOption.AllDirectories);
			Assert.Contains("Configuração remota adiada", File.ReadAllText(Assert.Single(entradas)));
		}

		[Fact]
		public void ObjectPublisherPublicaOsTiposDasDllsDaPasta()
		{
			string pasta = Directory.CreateDirectory(Path.Combine(raiz, "publicados")).FullName;
			// Compiles a MarshalByRefObject into the folder at run time so the publisher has a DLL
			// to discover.
			CompilerParameters parametros = new CompilerParameters();
			parametros.OutputAssembly = Path.Combine(pasta, "Publicado.dll");
			CompilerResults compilado = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parametros,
				"public class Dobrador : System.MarshalByRefObject { public int Dobro(int x) { return 2 * x; } public int DobroDe(System.Func<int> f) { return 2 * f(); } }");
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
				// The publisher must add the folder to the private bin path, or the proxy type
				// could not be loaded.
				Assert.Contains(pasta, AppDomain.CurrentDomain.SetupInformation.PrivateBinPath);
				object remoto = Activator.GetObject(publicado, "tcp://127.0.0.1:" + publicador.Port + "/Dobrador");
				// Dobro(21) returns 2 * 21 = 42.
				Assert.Equal(42, publicado.GetMethod("Dobro").Invoke(remoto, new object[] { 21 }));
				// delegados vindos do cliente não são desserializados
				Func<int> vinteUm = delegate { return 21; };
				// Reflection wraps the server's exception in TargetInvocationException, so the
				// SecurityException is checked as the inner exception.
				Exception e = Assert.Throws<TargetInvocationException>(() => publicado.GetMethod("DobroDe").Invoke(remoto, new object[] { vinteUm }));
				Assert.IsType<SecurityException>(e.InnerException);
			}
			finally
			{
				// Removes the channel registered under the default name "tcp" so it does not leak
				// into the other tests' channel checks.
				IChannel canal = ChannelServices.GetChannel("tcp");
				if (canal != null)
					ChannelServices.UnregisterChannel(canal);
			}
		}
	}
}
