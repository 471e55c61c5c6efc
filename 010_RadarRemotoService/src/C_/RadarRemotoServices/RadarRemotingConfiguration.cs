/*
 * Reads the remoting settings from the message directory and publishes remote types for each
 * configured module. For every module element, it loads that module's exported-types file and
 * publishes each listed type through RemoteTypePublication. Channel, host, port and activation for
 * those types come from the module element's attributes. The distinct HTTP and TCP ports found
 * along the way are then turned into one registered channel each. Registered channels are kept in
 * registeredChannels, so the next ServerConfigure call unregisters them first. Messages go to the
 * Windows event log, and each publication is forwarded to the static RadarRemoteObjectPublished
 * event.
 */
using System;
using System.Configuration;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Runtime.Serialization.Formatters;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;

namespace RadarRemotoService
{
  [ComVisible(false)]
  public sealed class RadarRemotingConfiguration
	{
		/// <summary>
		/// The class has only static members and cannot be instantiated.
		/// </summary>
		private RadarRemotingConfiguration() {}

		/// <summary>
		/// Indica a centralizacao dos modulos na pasta do Radar, ou seja, um único AppDomain
		/// </summary>
		public static bool CentralizaPastaRadar
		{
			get
			{
				// A missing key gives false; a value such as "True" gives true, and one bool.Parse
				// cannot read throws FormatException to the caller.
				object setting = ConfigurationManager.AppSettings["centralizaPastaRadar"];
				return ((setting != null) && (bool.Parse(setting.ToString())));
			}
		}

		private static string ResolveAssemblyPath(string path)
		{
			// Keeps the text before the first comma, e.g. "A.B.Tipo, A.B" gives "A.B.Tipo"; a
			// string with no comma makes IndexOf return -1 and Substring throw
			// ArgumentOutOfRangeException.
			return path.Substring(0, path.IndexOf(","));
		}

		/// <summary>
		/// Read from GetPath(); the exported-types file below is read from each module's own
		/// directory instead.
		/// </summary>
		private const string NOME_ARQUIVO_CONFIG_REMOTING = "wk.radar.remoting.config";
		private const string NOME_ARQUIVO_EXPORTED_TYPES = "wk.radar.remoting.exportedtypes.config";

		public static void ServerConfigure()
		{
			// Channels from a previous call must be released before their ports can be bound
			// again.
			VerifyRegisteredChannels();

			// Each distinct port collected here becomes one channel after all modules are
			// published.
			ArrayList lstTCPPortas = new ArrayList();
			ArrayList lstHTTPPortas = new ArrayList();
			XmlNodeList nlModules = null;

			try
			{
				// A name already set is kept.
				if (RemotingConfiguration.ApplicationName == null)
					RemotingConfiguration.ApplicationName = "WKRadar";

					XmlDocument doc = new XmlDocument();
					doc.Load(GetPath() + NOME_ARQUIVO_CONFIG_REMOTING);
					// Each modulo element names a module in its name attribute and may carry
					// channel, host, port and activation attributes.
					nlModules = doc.SelectNodes("/wk/radar/remoting/server/published/modulo");
			}

			catch (InvalidOperationException invOpExc)
			{
				WriteLog("Operação inválida. " + invOpExc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
				/// Operacao adiada!!! Invalida operation
			}

			catch (System.Xml.XmlException xmlExc)
			{
				WriteLog("Formato de arquivo inválido. " + xmlExc.ToString() + "Configuração remota adiada.", EventLogEntryType.Error);
				/// Formato do arquivo invalido!!! Test XML file for validity
			}

			catch (DirectoryNotFoundException dnfExc)
			{
				WriteLog("O caminho '" + GetPath() + "' não existe. Configuração remota adiada.", EventLogEntryType.Error);
				// Diretorio não existe!!! Directory does not exist
			}

			catch (FileNotFoundException fnfExc)
			{
				WriteLog("Arquivo inválido. " + fnfExc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Warning);
				/// Arquivo não existe no caminho com status "Oculto" !!! Non Hidden File
			}

			// If any catch above ran, nothing is published or registered, while channels from an
			// earlier call have already been unregistered.
			if (nlModules == null)
				return;

			foreach (XmlNode xnModule in nlModules)
			{
				// A module element without a name attribute throws NullReferenceException, and a
				// name that is not a Modulo member throws ArgumentException from GetPath; neither
				// is caught here.
				string moduleName = xnModule.Attributes["name"].Value;
				string diretorio = GetPath(moduleName);

				// The setting is read again for every module; when true, only the DF module is
				// published and every other module is skipped.
				if (CentralizaPastaRadar)
				{
					WriteLog("Configuração indica execução centralizada na pasta RADAR.", EventLogEntryType.Information);
					if (moduleName != "DF")
						continue;
				}
				else
					WriteLog("Configuração de centralização de módulos não informada.", EventLogEntryType.Warning);

				// GetPath returns an empty string when the module directory cannot be resolved.
				if ((diretorio == "") || (!Directory.Exists(diretorio)))
				{
					WriteLog("O caminho para configuração do módulo " + moduleName + " não foi encontrado. Módulo não configurado.", EventLogEntryType.Error);
					continue;
				}

				XmlNode xnExportedTypes = null;
				try
				{
					XmlDocument docType = new XmlDocument();
					// No separator is inserted, so diretorio must already end with one.
					docType.Load(diretorio + NOME_ARQUIVO_EXPORTED_TYPES);

					string xpath = "/wk/radar/remoting/exportedTypes";
					xnExportedTypes = docType.SelectSingleNode(xpath);
				}
				catch (System.Xml.XmlException xmlExc)
				{
					WriteLog("Formato de arquivo inválido. " + xmlExc.ToString() + "Configuração remota adiada.", EventLogEntryType.Error);
					/// Formato do arquivo invalido!!! Test XML file for validity
				}
				catch (DirectoryNotFoundException dnfExc)
				{
					WriteLog("Diretório inválido. " + dnfExc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
					/// Diretório não OK!!!
				}
				catch (FileNotFoundException fnfExc)
				{
					WriteLog("Arquivo inválido. " + fnfExc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
					/// Arquivo não OK!!!
				}

				// A file that failed to load or lacks the exportedTypes node leaves the module
				// unpublished.
				if (xnExportedTypes != null)
				{
					StringBuilder log = new StringBuilder("Classes publicadas:" + Environment.NewLine);
				  try
				  {
						foreach (XmlNode xnClass in xnExportedTypes.ChildNodes)
						{
							// The name attribute holds a type string with an assembly part after a
							// comma; only the part before the comma is logged.
							string type = xnClass.Attributes["name"].Value;
							log.Append(ResolveAssemblyPath(type) + Environment.NewLine);
							RemoteTypePublication rtp = new RemoteTypePublication(type);
							rtp.RemoteObjectPublished += new RemoteObjectPublishedEventHandler(OnRadarRemoteObjectPublished);

							// Attributes come from the module element, so all types of one module
							// share the same settings, and absent attributes keep
							// RemoteTypePublication's own values. Enum.Parse here is
							// case-sensitive, e.g. "Tcp" works but "tcp" throws ArgumentException;
							// a non-numeric port throws FormatException.
							foreach (XmlAttribute xAttr in xnModule.Attributes)
							{
								string value = xAttr.InnerText;
								if (xAttr.Name.Equals("channel"))
									rtp.Channel = (RemoteTypePublicationChannel)Enum.Parse(typeof(RemoteTypePublicationChannel), value);
								else if (xAttr.Name.Equals("host"))
									rtp.HostName = value;
								else if (xAttr.Name.Equals("port"))
									rtp.Port = Convert.ToInt32(value);
								else if (xAttr.Name.Equals("activation"))
									rtp.Activation = (RemoteTypePublicationActivation)Enum.Parse(typeof(RemoteTypePublicationActivation), value);
							}

							// Types are published before any channel exists; channels are
							// registered only after every module has been processed.
							rtp.Publish(moduleName);

							// Duplicates are detected by value because IndexOf compares the boxed
							// ints with Equals. For example, three types on TCP 9000 and one on
							// HTTP 8080 give lstTCPPortas {9000} and lstHTTPPortas {8080}.
							switch (rtp.Channel)
							{
								case RemoteTypePublicationChannel.Http:
									if (lstHTTPPortas.IndexOf(rtp.Port) == -1)
										lstHTTPPortas.Add(rtp.Port);
									break;
								case RemoteTypePublicationChannel.Tcp:
									if (lstTCPPortas.IndexOf(rtp.Port) == -1)
										lstTCPPortas.Add(rtp.Port);
									break;
							}
						}
				  }
					catch (InvalidOperationException invOpExc)
					{
						WriteLog("Falha na configuração remota. " + invOpExc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
						// Rethrowing ends the whole call: later modules are not published and no
						// channel is registered.
						throw invOpExc;
					}
					catch (Exception exc)
					{
						WriteLog("Falha na configuração remota. " + exc.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
						throw exc;
					}
				  finally
				  {
				    // Runs even on failure, logging the types handled up to that point.
				    RadarRemotingConfiguration.WriteLog(log.ToString(), EventLogEntryType.Information);
				  }
				}
			}

			// Shares the lock with VerifyRegisteredChannels, so registration and unregistration of
			// registeredChannels never interleave.
			lock(typeof(RadarRemotingConfiguration))
			{
				// Server sinks require custom configuration
				BinaryServerFormatterSinkProvider serverSinkProvider = new BinaryServerFormatterSinkProvider();
				serverSinkProvider.TypeFilterLevel = TypeFilterLevel.Low;

				//Client sinks require custom configuration
				BinaryClientFormatterSinkProvider clientSink = new BinaryClientFormatterSinkProvider();
				
				// publish channels
				foreach (int port in lstHTTPPortas)
				{
					IDictionary cfgChannel;
					cfgChannel = new Hashtable();
					cfgChannel["port"] = port;
					// The port makes the name unique, e.g. "http8080", so several channels can be
					// registered side by side.
					cfgChannel["name"] = "http" + port;

					HttpChannel httpChannel = new HttpChannel(cfgChannel, clientSink, serverSinkProvider);
					// o canal deixa o despacho no fim da cadeia do provedor; o próximo canal monta a sua de novo
					serverSinkProvider.Next = null;
					try
					{
						ChannelServices.RegisterChannel(httpChannel, false);
					}
					catch (RemotingException re)
					{
						// The listener is stopped to free the port before rethrowing; channels
						// already added to registeredChannels stay there and are unregistered on
						// the next call.
						httpChannel.StopListening(null);
						WriteLog ("Falha ao registrar canais de comunicação." + re.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
						throw re;
					}

					// Created on first use; only channels that registered successfully are
					// recorded.
					if (registeredChannels == null)
						registeredChannels = new System.Collections.ArrayList();
					registeredChannels.Add(httpChannel);
				}

				foreach (int port in lstTCPPortas)
				{
					IDictionary cfgChannel;
					cfgChannel = new Hashtable();
					cfgChannel["port"] = port;
					cfgChannel["name"] = "tcp" + port;

					TcpChannel tcpChannel = new TcpChannel(cfgChannel, clientSink, serverSinkProvider);
					// o canal deixa o despacho no fim da cadeia do provedor; o próximo canal monta a sua de novo
					serverSinkProvider.Next = null;
					try
					{
						ChannelServices.RegisterChannel(tcpChannel, false);
					}
					catch (RemotingException re)
					{
						tcpChannel.StopListening(null);
						WriteLog ("Falha ao registrar canais de comunicação." + re.ToString() + Environment.NewLine + "Configuração remota adiada.", EventLogEntryType.Error);
						throw re;
					}

					if (registeredChannels == null)
						registeredChannels = new System.Collections.ArrayList();
					registeredChannels.Add(tcpChannel);
				}
			}
		}

		/// <summary>
		/// Shared static state written by ServerConfigure and cleared by VerifyRegisteredChannels,
		/// always under the type lock.
		/// </summary>
		static System.Collections.ArrayList registeredChannels = null;

		public static void WriteLog(String log)
		{
			WriteLog(log, EventLogEntryType.Information);
		}

		public static void WriteLog(string log, EventLogEntryType entryType)
		{
			try
			{
				// The source is created on first use; any exception from creating it or writing
				// the entry is swallowed, so WriteLog never throws.
				if (!EventLog.SourceExists("RadarRemoto"))
					EventLog.CreateEventSource("RadarRemoto", "AldeBex");
				EventLog.WriteEntry ("RadarRemoto", log, entryType);
			}
			catch {/* não escreve o log */}
		}

		/// <summary>
		/// Verifica se ha objetos registrados no dominio, caso sim, desregistra-os,
		/// pois a falta deste recurso impede o restart do servico
		/// </summary>
		internal static void VerifyRegisteredChannels()
		{
			lock(typeof(RadarRemotingConfiguration))
			{
				// nao faz nada se estiver ZERADO!!!
				if ((registeredChannels == null) || (registeredChannels.Count == 0))
					return;

				try
				{
					// A RemotingException stops the loop, leaving any remaining channels
					// registered, yet the list is cleared below regardless.
					foreach(object channel in registeredChannels)
					{
						if (channel is HttpChannel)
							ChannelServices.UnregisterChannel(channel as HttpChannel);
						else if (channel is TcpChannel)
							ChannelServices.UnregisterChannel(channel as TcpChannel);
					}
				}
				catch (RemotingException)
				{
					WriteLog("Erro ocorrido durante a verificação de portas já registradas.");
				}

				registeredChannels.Clear();
			}
		}

		#region Eventhandler

		/// <summary>
		/// Raised once for every type publication that OnRadarRemoteObjectPublished receives.
		/// </summary>
		public static event RadarRemoteObjectPublishedEventHandler RadarRemoteObjectPublished;

		/// <summary>
		/// Evento chamado para todo objeto publicado
		/// </summary>
		/// <param name="sender">Objeto que envia</param>
		/// <param name="e">Argumentos</param>
		public static void OnRadarRemoteObjectPublished(object sender, RemoteObjectPublishedEventArgs e)
		{
			// With no subscribers the event is null and the call is skipped.
			if (RadarRemoteObjectPublished != null)
			{
				RadarRemoteObjectPublished(sender, e);
			}
		}
		#endregion

		#region Métodos privados

		private static string GetPath()
		{
			// The config file name is appended directly, so this value must end with a separator.
			return RadarInstalacao.DiretorioMensagem;
		}

		private static string GetPath(string moduloName)
		{
			// Parsing ignores case, e.g. "cn" gives Modulo.CN; an unknown name throws
			// ArgumentException outside the try, and only InvalidOperationException from the
			// directory lookup becomes an empty string.
			Modulo modulo = (Modulo) Enum.Parse(typeof(Modulo), moduloName, true);
			try
			{
				return RadarInstalacao.GetDiretorioModulo(modulo);
			}
			catch (System.InvalidOperationException)
			{
				return "";
			}
		}

		#endregion
	}
}
