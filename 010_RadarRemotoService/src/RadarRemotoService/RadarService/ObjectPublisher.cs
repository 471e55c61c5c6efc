using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace RadarRemotoService
{
	/// <summary>
	/// Classe encarragada de publicar objetos WkWindows.
	/// </summary>
	/// <remarks>
	/// Esta classe faz a publicação de todos os tipos das dlls do servico que herdarem de MarshalByRef. 
	/// </remarks>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ObjectPublisher
	{
		/// <summary>
		/// Delegate usado para representar os eventos da publicação remota de objetos.
		/// </summary>
		public event RemoteObjectPublishedEventHandler RemoteObjectPublished;

		private string[] publishedAssembliesFolders = null;
		private string[] ignoreTypes = null;
		private string[] acceptTypes = null;
		private string applicationName= "WKRemotePublisher";
		private string remotingConfigurationFileName;
		private WellKnownObjectMode publishMode = WellKnownObjectMode.Singleton;
		private int port = 9000;

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public ObjectPublisher()
		{
		}

		/// <summary>
		/// Lista de tipos (nome completo) que podem ser ignorados durante a verificação. 
		/// </summary>
		[System.ComponentModel.Description("Lista de tipos que devem ser ignorados. O nome completo do tipo deve ser usado")]
		[System.ComponentModel.DefaultValue(null)]
		public string[] IgnoreTypes
		{
			get {return this.ignoreTypes;}
			set {this.ignoreTypes = value;}
		}

		/// <summary>
		/// Lista de tipos (nome completo) que sobreescrevem o <see cref="P:ObjectPublisher.IgnoreTypes"/>.  
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Description("Lista de tipos que sobreescrevem o os tipos a serem ignorados. O nome completo do tipo deve ser usado")]
		public string[] AcceptTypes
		{
			get {return this.acceptTypes;}
			set {this.acceptTypes = value;}
		}


		/// <summary>
		/// Caminho onde estão localizados os assemblies a serem pesquisados, usar caminho absoluto.
		/// </summary>
		[System.ComponentModel.Description("Identifica onde devem estar os assemblies que terão seus tipos exportados")]
		[System.ComponentModel.DefaultValue(null)]
		public string[] PublishedAssembliesFolders
		{
			get {return this.publishedAssembliesFolders;}
			set {this.publishedAssembliesFolders = value;}
		}


		/// <summary>
		/// Porta a ser utilizada para publicação dos objetos remotos.
		/// </summary>
		[System.ComponentModel.DefaultValue(9000)]
		[System.ComponentModel.Description("Identifica a porta que será utilizada para publicar os objetos remotos")]
		public int Port
		{
			get {return this.port;}
			set {this.port = value;}
		}


		/// <summary>
		/// Arquivo de configuração de remoting a ser utilizado. Se nulo ou inexistente, os tipos são publicados via reflection.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Identifica o arquivo de configuração de remoting")]
		public string RemotingConfigurationFileName
		{
			get
			{
				return this.remotingConfigurationFileName;
			}
			set
			{
				this.remotingConfigurationFileName = value;
			}
		}


		/// <summary>
		/// Nome da aplicação que será utilizado na publicação dos objetos remotos.
		/// </summary>
		[System.ComponentModel.Description("Identifica o nome da aplicação servidor")]
		public string ApplicationName
		{
			get
			{
				return this.applicationName;
			}
			set
			{
				this.applicationName = value;
			}
		}


		/// <summary>
		/// Modo de publicação dos objetos remotos.
		/// </summary>
		[System.ComponentModel.DefaultValue(WellKnownObjectMode.Singleton)]
		[System.ComponentModel.Description("Identifica o tipo de publicação os objetos terão: SingleCall ou SingleInstance")]
		public WellKnownObjectMode PublishMode
		{
			get
			{
				return this.publishMode;
			}
			set
			{
				this.publishMode = value;
			}
		}


		/// <summary>
		/// Inicia a publicação dos objetos remotos (configuração <i>Server-activated objects</i>).
		/// </summary>
		public void Publish()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.AssemblyLoad += new AssemblyLoadEventHandler(this.OnAssemblyLoaded);
			currentDomain.AssemblyResolve += new ResolveEventHandler(this.OnAssemblyResolve);
			if ((this.RemotingConfigurationFileName != null) && File.Exists(this.RemotingConfigurationFileName))
			{
				RemotingConfiguration.Configure(this.remotingConfigurationFileName, false);
			}
			else
			{
				this.ReflectionPublish();
			}
		}

		/// <summary>
		/// Recupera a lista de tipos que devem ser publicados.
		/// </summary>
		/// <remarks>
		/// O <see cref="ObjectPublisher"/> usa este método para determinar quais tipos devem ser publicados durante o método <see cref="ObjectPublisher.Publish">Publish (void)</see>.
		/// </remarks>
		protected virtual Type[] GetTypesToPublish()
		{
			ArrayList result = new ArrayList();
			string path = AppDomain.CurrentDomain.BaseDirectory;
			if ((this.PublishedAssembliesFolders == null) || (this.PublishedAssembliesFolders.Length == 0))
			{
				this.GetTypesToPublishInFolder(path, ref result);
			}
			else
			{
				foreach (string str2 in this.PublishedAssembliesFolders)
				{
					string p = str2;
					if (!Directory.Exists(p) && !Directory.Exists(p = Path.Combine(path, p)))
					{
						continue;
					}
					AppDomain.CurrentDomain.AppendPrivatePath(p);
					this.GetTypesToPublishInFolder(p, ref result);
				}
			}
			return (Type[]) result.ToArray(typeof(Type));
		}

		private bool IgnoreThis(Type type)
		{
			if ((this.IgnoreTypes == null) || (this.IgnoreTypes.Length == 0))
				return false;
			else
			{
				if ((this.AcceptTypes != null) && (Array.IndexOf(this.AcceptTypes, type.FullName) != -1))
				{
					return false;
				}
				if ((this.IgnoreTypes != null) && (Array.IndexOf(this.IgnoreTypes, type.FullName) != -1))
				{
					return true;
				}
				if ((type.BaseType != null) && (type.BaseType != typeof(MarshalByRefObject)))
				{
					if (this.IgnoreThis(type.BaseType))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Recupera a coleção de tipos que devem ser exportados de um diretório em particular.
		/// </summary>
		/// <param name="path">Caminho onde serão pesquisados os assemblies</param>
		/// <param name="result">Result deve ser preenchido com o tipo que será exportado (remoting-export).</param>
		protected virtual void GetTypesToPublishInFolder(string path, ref ArrayList result)
		{
			string[] files = Directory.GetFiles(path, "*.dll");
			foreach (string assemblyName in files)
			{
				try
				{
					// Carrega cada tipo e verifica que todos eles são MarshalByRefObject
					Type[] types = AppDomain.CurrentDomain.Load(AssemblyName.GetAssemblyName(assemblyName)).GetExportedTypes();
					foreach (Type type in types)
					{
						if (!type.IsAbstract && type.IsMarshalByRef && !this.IgnoreThis(type))
						{
							result.Add(type);
						}
					}
				}
				catch (BadImageFormatException)
				{
				}
				catch (TypeLoadException)
				{
				}
			}
		}

		/// <summary>
		/// Faz a exportação dos tipos usando Reflection (método atual).
		/// </summary>
		protected virtual void ReflectionPublish()
		{
			Type[] typesToPublish = this.GetTypesToPublish();
			if (typesToPublish.Length > 0)
			{
				BinaryServerFormatterSinkProvider sinkProvider = new BinaryServerFormatterSinkProvider();
				sinkProvider.TypeFilterLevel = TypeFilterLevel.Low;
				BinaryClientFormatterSinkProvider provider2 = new BinaryClientFormatterSinkProvider();
				IDictionary properties = new Hashtable();
				properties["port"] = this.Port;
				TcpChannel channel = new TcpChannel(properties, provider2, sinkProvider);
				ChannelServices.RegisterChannel(channel, false);
				RemotingConfiguration.ApplicationName = this.ApplicationName;
				foreach (Type type in typesToPublish)
				{
					string objectUri = type.FullName;
					RemotingConfiguration.RegisterWellKnownServiceType(type, objectUri, this.PublishMode);
					RemoteObjectPublishedEventArgs e = new RemoteObjectPublishedEventArgs(type, objectUri);
					this.OnRemoteObjectPublished(e);
				}
			}
		}

		/// <summary>
		/// Dispara o evento <see cref="RemoteObjectPublished"/>.
		/// </summary>
		/// <param name="e"><see cref="RemoteObjectPublishedEventArgs"/> com os argumentos do evento.</param>
		protected virtual void OnRemoteObjectPublished(RemoteObjectPublishedEventArgs e)
		{
			if (RemoteObjectPublished != null)
			{
				RemoteObjectPublished(this, e);
			}
		}


		/// <summary>
		/// Tratador do evento <see cref="AppDomain.AssemblyLoad"/>.
		/// </summary>
		private void OnAssemblyLoaded(object sender, AssemblyLoadEventArgs e)
		{
		}

		/// <summary>
		/// Execute when assembly is not found
		/// </summary>
		private Assembly OnAssemblyResolve(object sender, ResolveEventArgs e)
		{
			Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			
			foreach (Assembly assembly in loadedAssemblies)
			{
				if (assembly.FullName == e.Name)
				{
					return assembly;
				}
			}

			string assemblyName = e.Name.ToLower();

			if (assemblyName.IndexOf(".dll") != -1 || assemblyName.IndexOf(".exe") != -1)
			{
				Assembly result = null;
			
				try
				{
					result = RadarInstalacao.LoadAssembly(e.Name);
				}
				catch (BadImageFormatException)
				{
				}
				catch (TypeLoadException ex)
				{
					RadarRemotingConfiguration.WriteLog("Tipo inválido. "+ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
				}
				return result;
			}
			else
			{
				foreach (Assembly assembly in loadedAssemblies)
				{
					if (assembly.GetName().Name == e.Name)
					{
						return assembly;
					}
				}

				Trace.WriteLine("Couldn't load assembly " + e.Name);
				return null;
			}
		}
	}
}
