using System;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Tabelas de consulta da empresa (Municipio, PagamentoGPS, Recolhimento): um arquivo &lt;Tipo&gt;.xml cada.
	/// </summary>
	public class TabelaBiz : BaseBiz
	{
		public TabelaBiz() {}

		public TabelaBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Todos os registros gravados da tabela (nenhum sem empresa aberta).</summary>
		public T[] Busca<T>()
		{
			return LeTodos<T>().ToArray();
		}
	}
}
