/*
 * Finds and loads assemblies for the remoting service using registry paths, an XML version file
 * and the current AppDomain. Each module's directory comes from a registry value named Path, under
 * a key chosen by the module enum's description. ReadAssemblyVersion reads a module's version from
 * a config file in the DF module's directory. LoadAssemblyFromGACPartialName combines that version
 * with the executing assembly's culture and public key token to build a full name for
 * Assembly.Load. LoadAssembly first reuses a loaded assembly with the same simple name, then tries
 * that versioned load, and finally loads the file from disk.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace RadarRemotoService
{
	/// <summary>
	/// Classe manipuladora de dados sobre os componentes instalado em um local de trabalho.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class RadarInstalacao
	{
		#region ReadAssemblyVersion

		private static string ReadAssemblyVersion(string module)
		{
			string fileName = RadarInstalacao.GetDiretorioModulo(Modulo.DF) + "ELDETEC.Radar.AssemblyVersion.Config";
			System.Xml.XmlDocument configDocument = new System.Xml.XmlDocument();
			System.Xml.XmlElement elementVersion = null;
			try
			{
				if (System.IO.File.Exists(fileName))
				{
					using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
						configDocument.Load(file);
					System.Xml.XmlElement elementSis = configDocument["wk"];
					if (elementSis!=null)
					{
						// Only the first child of the root wk element is checked for an
						// assemblyVersion element. The version of the assembly node whose module
						// matches is returned, or an empty string if no node matches.
						foreach (System.Xml.XmlNode child in elementSis.ChildNodes)
						{
							elementVersion = child["assemblyVersion"];
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any read or XML parse failure is rethrown with the file name, and the original
				// error is kept as the inner exception.
				throw new Exception("Não foi possível acessar as informações do arquivo de configuração " + fileName, e);
			}
        
			if (elementVersion == null)
				throw new Exception("Não foi possível localizar o elemento 'wk/radar/assemblyVersion' no arquivo '" + fileName + "'.");

			foreach (System.Xml.XmlNode node in elementVersion.ChildNodes)
			{
				if (node.Name == "assembly")
				{
					if (node.Attributes["module"].Value == module)
						return node.Attributes["version"].Value;
				}
			}

			return "";
		}
		#endregion

		#region LoadAssemblyFromGACPartialName
		/// <summary>
		/// Carrega um <see cref="T:System.Reflection.Assembly">Assembies</see> usando somente seu nome. É usado quando assume-se que o 
		/// <see cref="T:System.Reflection.Assembly">Assemblies</see> pode ser carregado da GAC. Esta é a maneira preferida de carregar assemblies.
		/// </summary>
		/// <remarks>
		/// Certifique-se que os <see cref="T:System.Reflection.Assembly">Assemblies</see> estão pré-compilados e instalados na GAC antes da sua chamada.
		/// Esta chamada usa a versão do módulo registrada no arquivo ELDETEC.Radar.AssemblyVersion.Config para resolver o full Qualified assembly name.
		/// </remarks>
		public static Assembly LoadAssemblyFromGACPartialName(string assemblyPartialName)
		{
			return RadarInstalacao.LoadAssemblyFromGACPartialName(assemblyPartialName, "DF");
		}


		public static Assembly LoadAssemblyFromGACPartialName(string assemblyPartialName, string module)
		{
			// A drive-rooted path such as C:\bin\Foo.dll is loaded as a file instead.
			if (assemblyPartialName.IndexOf(":\\") != -1)
				return RadarInstalacao.LoadAssembly(assemblyPartialName, module);

			string [] assemblyQuery = assemblyPartialName.Split(',');
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string[] execInfo = executingAssembly.FullName.Split(',');
			if (execInfo.Length < 4)
				throw new Exception("Erro ao tentar carregar o Assembly " + assemblyQuery[0]);
			string assemblyName = String.Format("{0}, Version={1},{2},{3}",assemblyQuery[0],RadarInstalacao.ReadAssemblyVersion(module),execInfo[2],execInfo[3]);
			return Assembly.Load(assemblyName);
		}
        
		#endregion

		#region LoadAssembly

		public static Assembly LoadAssembly(string fullPath)
		{
			return RadarInstalacao.LoadAssembly(fullPath, "DF");
		}


		public static Assembly LoadAssembly(string fullPath, string module)
		{
			string assemblyName = Path.GetFileName(fullPath);
			// Only the last extension is removed: Foo.Bar.dll becomes Foo.Bar, the simple name
			// compared below.
			int ext = assemblyName.LastIndexOf('.');
			if (ext != -1)
			{
				assemblyName = assemblyName.Substring(0, ext);
			}

			Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assembly in loadedAssemblies)
			{
				if (assembly.GetName().Name == assemblyName)
				{
					return assembly;
				}
			}

			try
			{
				return RadarInstalacao.LoadAssemblyFromGACPartialName(assemblyName, module);
			}
			catch (FileNotFoundException)
			{
				// A missing assembly is only logged, and loading continues from disk. Other
				// exceptions from the versioned load propagate.
				RadarRemotingConfiguration.WriteLog("Não foi possível carregar o assembly " + assemblyName + " para o módulo " + module, System.Diagnostics.EventLogEntryType.Error);
			}

			string dir = Path.GetDirectoryName(fullPath);
			// A bare file name has no directory part, so it is resolved against the entry
			// assembly's folder.
			if (dir.Length == 0)
			{
				dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\";
				return Assembly.LoadFrom(dir + fullPath);
			}
			return Assembly.LoadFrom(fullPath);
		}
		#endregion

		#region Diretorios, Nomes e Versoes

		#region GetDiretorioChave
		private static string GetDiretorioChave(string name, string keyName)
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
			string result;

			try
			{
				result = "";
				// A missing registry key gives an empty string. A key that exists but lacks the
				// value is logged, and an exception is thrown.
				if (key != null)
				{
					object keyValue = key.GetValue(name);
					if (keyValue == null)
					{
						string msg = "A chave '" + key.Name + "\\" + name + "' não encontrada no Registro do Sistema em " + Environment.MachineName;
						RadarRemotingConfiguration.WriteLog(msg, System.Diagnostics.EventLogEntryType.Error);
						throw new InvalidOperationException(msg);
					}

					if (keyValue != null)
					{
						result = keyValue.ToString();
						// A trailing separator is added so callers can append file names directly,
						// e.g. C:\Radar becomes C:\Radar\.
						if (!result.EndsWith(Path.DirectorySeparatorChar.ToString()))
							result += Path.DirectorySeparatorChar;
					}

				}
				return result;
			}
			finally
			{
				if (key != null)
					key.Close();
			}
		}

		private static string GetDiretorioChave(string name)
		{
			return RadarInstalacao.GetDiretorioChave(name, @"SOFTWARE\ELDETEC Sistemas\");
		}
		#endregion

		#region DiretorioMensagem
		public static String DiretorioMensagem
		{
			get
			{
				return RadarInstalacao.GetDiretorioChave("Mensagens");
			}
		}
		#endregion

		#region -- Métodos Internos para Manipulação de Módulos
		public static string GetNomeModulo(Modulo modulo)
		{
			return EnumHelper.GetDescricao(modulo);
		}


		public static string GetDiretorioModulo(Modulo modulo)
		{
			string name = RadarInstalacao.GetNomeModulo(modulo);
			// GetDescricao falls back to the enum name when there is no description attribute, so
			// null arises only from a null description.
			if (name==null)
				throw new ArgumentException("Módulo desconhecido");
			return RadarInstalacao.GetDiretorioChave("Path", @"SOFTWARE\ELDETEC Sistemas\" + name);
		}
		#endregion

		#endregion
	}
}
