using System;

namespace WK
{
	#region EnumDescricaoAttribute

	/// <summary>
	/// Descrição de um valor de enumeração, mostrada nas listas e combos.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple=false), Serializable]
	public sealed class EnumDescricaoAttribute : Attribute
	{
		private string descricao;

		public EnumDescricaoAttribute(string descricao)
		{
			this.descricao = descricao;
		}

		public string Descricao
		{
			get { return descricao; }
		}
	}

	#endregion

	#region EnumHelper

	public sealed class EnumHelper
	{
		private EnumHelper() {}

		/// <summary>
		/// Descrição associada ao valor da enumeração, ou o nome do valor.
		/// </summary>
		public static string GetDescricao(object enumValue)
		{
			EnumDescricaoAttribute descricaoAttr = (EnumDescricaoAttribute)Attribute.GetCustomAttribute(enumValue.GetType().GetField(enumValue.ToString()), typeof(EnumDescricaoAttribute));
			return descricaoAttr != null ? descricaoAttr.Descricao : enumValue.ToString();
		}
	}

	#endregion
}
