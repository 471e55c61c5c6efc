using System;
using System.Reflection;

namespace RadarRemotoService
{

	#region EnumDescricaoAttribute

	[AttributeUsage(AttributeTargets.Field, AllowMultiple=false), Serializable, System.Runtime.InteropServices.ComVisible(false)]
	public sealed class EnumDescricaoAttribute : Attribute
	{
		#region Attributes

		string descricao = null;

		#endregion

		#region Constructors
		/// <summary>
		/// Método construtor da classe <code>EnumDescricaoAttribute</code>.
		/// </summary>
		/// <param name="descricao">Descrição a ser associada a um campo estático de uma enumeração.</param>
		public EnumDescricaoAttribute(string descricao)
		{
			this.descricao = descricao;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Método que retorna a descrição associada a um enumerador.
		/// </summary>
		public string Descricao
		{
			get
			{
				return this.descricao;
			}
		}
		#endregion
	}
	#endregion

	#region EnumHelper
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class EnumHelper
	{
		/// <summary>
		/// Recupera a descrição associada a um campo estático de uma enumeração.
		/// </summary>
		/// <param name="enumValue">Um dos valores de uma enumeração.</param>
		public static string GetDescricao(object enumValue)
		{
			EnumDescricaoAttribute descricaoAttr = (EnumDescricaoAttribute)Attribute.GetCustomAttribute(enumValue.GetType().GetField(enumValue.ToString()), typeof(EnumDescricaoAttribute));
			if (descricaoAttr != null)
			{
				return descricaoAttr.Descricao;
			}
			else
			{
				return enumValue.ToString();
			}
		}
	}
	#endregion
}
