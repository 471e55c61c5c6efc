namespace WK.Radar.Relatorio
{
	/// <summary>
	/// Documento que gera o arquivo de um relatório do Radar para a empresa; devolve o nome do arquivo gerado.
	/// </summary>
	public interface IGeradorWKRel
	{
		string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio);

		string GeraRelatorio(AbreEmpresaResult empresa, string nomeRelatorio, string arquivoSaida);
	}
}
