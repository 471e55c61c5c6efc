using System;

namespace WK
{
	/// <summary>
	/// Erro de regra de negócio, com a mensagem a mostrar ao usuário.
	/// </summary>
	public class WKBizException : Exception
	{
		public WKBizException(string message) : base(message) {}
	}
}
