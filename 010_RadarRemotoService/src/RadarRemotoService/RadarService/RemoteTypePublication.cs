using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace RadarRemotoService
{
	/// <summary>
	/// Define um tipo de objeto a ser publicado via remoting.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class RemoteTypePublication
	{
		/// <summary>
		/// Porta padrão.
		/// </summary>
		public const int DEFAULT_PORT = 9000;

		private int port = DEFAULT_PORT;
		private string typeFullName;
		private RemoteTypePublicationChannel channel = RemoteTypePublicationChannel.Tcp;
		private string hostName;
		private RemoteTypePublicationActivation activation = RemoteTypePublicationActivation.Singleton;
		
		/// <summary>
		/// Delegate usado para representar os eventos da publicação remota de objetos.
		/// </summary>
		public event RemoteObjectPublishedEventHandler RemoteObjectPublished;

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public RemoteTypePublication()
		{
		}

		/// <summary>
		/// Construtor que tem como parâmetro o tipo a ser publicado remotamente.
		/// </summary>
		public RemoteTypePublication(string typeFullName)
		{
			this.typeFullName = typeFullName;
		}

		/// <summary>
		/// Tipo a ser publicado remotamente.
		/// </summary>
		public string TypeFullName
		{
			get
			{
				return this.typeFullName;
			}
			set
			{
				this.typeFullName = value;
			}
		}

		/// <summary>
		/// Nome da máquina onde o tipo esta publicado (apenas para uso em clientes objetos).
		/// </summary>
		public string HostName
		{
			get
			{
				return this.hostName;
			}
			set
			{
				this.hostName = value;
			}
		}

		/// <summary>
		/// Porta a ser usada, o valor padrão é 9000 representado pela constante <see cref="DEFAULT_PORT"/>
		/// </summary>
		public int Port
		{
			get
			{
				return this.port;
			}
			set
			{
				this.port = value;
			}
		}

		/// <summary>
		/// Canal a ser utilizado para publicação do objeto remoto.
		/// </summary>
		public RemoteTypePublicationChannel Channel
		{
			get {return this.channel;}
			set {this.channel = value;}
		}

		/// <summary>
		/// Determina o modo de ativação a ser utilizado na publicação remota de objetos.
		/// </summary>
		public RemoteTypePublicationActivation Activation
		{
			get
			{
				return this.activation;
			}
			set
			{
				this.activation = value;
			}
		}

		#region Remoting Publication
		/// <summary>
		/// Usa o remoting para publicar o tipo definido em uma aplicação, usado principalmente para objetos que usam infraestrutura WkWindows.
		/// Não carregue objetos GUI em um serviço que chamar o método <see cref="Publish"/>.
		/// </summary>
		public void Publish()
		{
			Publish("DF");
		}

		/// <summary>
		/// Usa o remoting para publicar o tipo definido em uma aplicação, usado principalmente para objetos que usam infraestrutura WkWindows.
		/// Não carregue objetos GUI em um serviço que chamar o método <see cref="Publish"/>.
		/// </summary>
		public void Publish(string module)
		{
			if (RemotingConfiguration.ApplicationName != null && RemotingConfiguration.ApplicationName.Length > 0)
			{
				Type objType = this.LoadType(module);
				if (objType != null)
				{
					if (!objType.IsMarshalByRef)
					{
						throw new InvalidOperationException("O tipo '" + objType.ToString() + "' não é MarshalByRefObject, e por isto não pode ser utilizada via remoting");
					}
					if (this.Activation == RemoteTypePublicationActivation.SingleCall || this.Activation == RemoteTypePublicationActivation.Singleton)
					{
						string name = objType.FullName;
						string str2 = objType.Assembly.FullName;
						string objectUri = objType.ToString();
						WellKnownObjectMode singleton = (this.Activation == RemoteTypePublicationActivation.SingleCall) ? WellKnownObjectMode.SingleCall : WellKnownObjectMode.Singleton;
						WellKnownServiceTypeEntry entry = new WellKnownServiceTypeEntry(name, str2, objectUri, singleton);

						RemotingConfiguration.RegisterWellKnownServiceType(entry);

						RemoteObjectPublishedEventArgs e = new RemoteObjectPublishedEventArgs(objType, objectUri);
						OnRemoteObjectPublished(e);
					}
					else
					{
						throw new InvalidOperationException("Classe não está preparada para publicar objetos ativados pelo cliente");
					}
				}
			}
			else
			{
				throw new InvalidOperationException("A propriedade System.Runtime.Remoting.RemotingConfiguration.ApplicationName não foi definida");
			}
		}
		#endregion

		#region OnRemoteObjectPublished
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
		#endregion

		#region Remote Object Configuration
		/// <summary>
		/// Define que este tipo deve se tornar um objeto remoto substituindo qualquer implementação local dele.
		/// <para>
		/// Para funcionar, deve-se instalar o assembly deste tipo na Global Assembly Cache (GAC), usando Assembly.Load.
		/// Caso o framework não consiga carregá-lo na GAC, será realizada uma busca no diretório do assembly principal.
		///	</para>
		///
		///	<para>
		///	Para que um tipo tenha suas chamadas remotas encaminhadas a uma instância de objeto remoto e não seja instanciado localmente, é necessário a utilização 
		///	de um mecanismo de configuração de remoting indicando que o tipo específico deve ser remoto.
		///	</para>
		///	<para>Consulte também:<see cref="RemoteTypePublication.Publish()"/></para>
		/// </summary>
		public void RemoteConfigure()
		{
			if (RemotingConfiguration.ApplicationName != null && RemotingConfiguration.ApplicationName.Length > 0)
			{
				Type objType = this.LoadType();
				if (objType != null)
				{
					if (!objType.IsMarshalByRef)
					{
						throw new InvalidOperationException("O tipo '" + objType.ToString() + "' não é MarshalByRefObject, e por isto não pode ser utilizada via remoting");
					}

					System.Text.StringBuilder builder = new System.Text.StringBuilder();

					builder.Append((Channel == RemoteTypePublicationChannel.Tcp)? "tcp://" : "http://");
					builder.Append(HostName);
					builder.Append(":");
					builder.Append(Port);
					builder.Append("/");
					builder.Append(objType.ToString());


					WellKnownClientTypeEntry entry = new WellKnownClientTypeEntry(objType, builder.ToString());
					RemotingConfiguration.RegisterWellKnownClientType(entry);
				}
			}
			else
			{
				throw new InvalidOperationException("A propriedade System.Runtime.Remoting.RemotingConfiguration.ApplicationName não foi definida");
			}
		}
		#endregion

		/// <summary>
		/// Remove caracteres inválidos da entrada de dados
		/// </summary>
		public static string RemoveChars(string input, char []paraRemover)
		{
			char[] tempArray = new char[input.Length+1];
			int count = 0;
			for (int i = 0; i < input.Length; i++)
			{
				if (Array.IndexOf(paraRemover, input[i]) == -1)
				{
					tempArray[count] = input[i];
					count++;
				}
			}
			return new string(tempArray, 0, count);
		}

		/// <summary>
		/// Carrega um determinado tipo de um determinado assembly.
		/// </summary>
		/// <returns>O tipo ou null se ele não for carregado pois seu assembly pai não pôde ser carregado.</returns>
		private Type LoadType()
		{
			return this.LoadType("DF");
		}

		private Type LoadType(string module)
		{
			this.typeFullName = RemoteTypePublication.RemoveChars(this.typeFullName, new char[]{' '});

			string assemblyName = this.typeFullName.Remove(0, this.typeFullName.IndexOf(",")+1);
			// Nome da Classe no formato NameSpace.Classe.Objeto 
			string typeName = this.typeFullName.Substring(0, this.typeFullName.IndexOf(","));
			
			string dllName = null;
			// Extrai o nome da DLL
			if (assemblyName.IndexOf(",")!=-1)
			{
				dllName = assemblyName.Substring(0, assemblyName.IndexOf(","));
				dllName = dllName.Trim();
				if (!dllName.ToLower().EndsWith(".dll")) dllName += ".dll";
			}

			try
			{
				Assembly typeAssembly = RadarInstalacao.LoadAssemblyFromGACPartialName(assemblyName, module);
				if (typeAssembly == null)
				{
					// Tenta carregar o assembly a partir de diretorios relativos.
					try
					{
						typeAssembly = RadarInstalacao.LoadAssembly(assemblyName, module);
					}
					catch (FileNotFoundException)
					{
						// Continue processamento abaixo.
					}
				}

				if (typeAssembly == null && dllName != null)
				{
					// Busca o dll no diretorio do executavel (usado no caso de ser apenas um dll sem o prefixo do sistema)
					string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + dllName;
					typeAssembly = RadarInstalacao.LoadAssembly(path, module);
				}

				if (typeAssembly != null)
				{
					Type result = typeAssembly.GetType(typeName);
					return result;
				}
				else
				{
					RadarRemotingConfiguration.WriteLog("Não foi possível localizar o assembly '" + assemblyName + "'. Configuração remota adiada.", System.Diagnostics.EventLogEntryType.Error);
				}
			}
			catch (Exception)
			{
				RadarRemotingConfiguration.WriteLog("Não foi possível localizar o assembly '" + assemblyName + "'. Configuração remota adiada.", System.Diagnostics.EventLogEntryType.Error);
			}
			return null;
		}
	}
}
