using System;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Tabelas de consulta da empresa (Municipio, PagamentoGPS, Recolhimento): um arquivo &lt;Tipo&gt;.xml cada.
	/// </summary>
	public class TabelaBiz : BaseBiz
	{
		/// <summary>Todos os registros gravados da tabela (nenhum sem empresa aberta).</summary>
		public T[] Busca<T>()
		{
			return LeTodos<T>().ToArray();
		}
	}
}
