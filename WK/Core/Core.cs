using System;
using System.ComponentModel;
using System.Reflection;

namespace WK.Core
{
	/// <summary>
	/// Textos dos valores de enum.
	/// </summary>
	public sealed class Enumeracao
	{
		private Enumeracao() {}

		/// <summary>Texto de um valor de enum: a sua Description, ou o nome.</summary>
		public static string GetDescricao(object valor)
		{
			FieldInfo campo = valor.GetType().GetField(valor.ToString());
			DescriptionAttribute descricao = campo == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(campo, typeof(DescriptionAttribute));
			return descricao != null ? descricao.Description : valor.ToString();
		}
	}
}
