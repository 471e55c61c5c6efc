using System;
using System.IO;
using System.Reflection;

namespace WK
{
	/// <summary>
	/// Carga de assemblies de outros módulos do Radar pelo nome e leitura de propriedades por reflexão.
	/// </summary>
	public sealed class ReflectionHelper
	{
		private ReflectionHelper() {}

		/// <summary>
		/// Carrega o assembly do módulo (ex. "FP", folha) só pelo nome: o instalado com os programas,
		/// ou o arquivo &lt;nome&gt;.dll na pasta do framework. Null se o módulo não está instalado.
		/// </summary>
		public static Assembly LoadAssemblyFromGACPartialName(string assemblyName, string modulo)
		{
			try
			{
				return Assembly.Load(assemblyName);
			}
			catch (FileNotFoundException)
			{
				string arquivo = Path.Combine(Path.GetDirectoryName(typeof(ReflectionHelper).Assembly.Location), assemblyName + ".dll");
				return File.Exists(arquivo) ? Assembly.LoadFrom(arquivo) : null;
			}
		}

		/// <summary>Valor da propriedade pública do objeto.</summary>
		public static object GetPropertyValue(object target, string propertyName)
		{
			return target.GetType().GetProperty(propertyName).GetValue(target, null);
		}
	}
}
