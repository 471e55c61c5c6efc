/// <summary>
/// Tipo de um XML de NF-e detectado pela raiz (m_iTipo = número do esquema, -1 = desconhecido),
/// a versão e o arquivo de esquema (nome e caminho completo).
/// </summary>
public class CNFE_TipoXML
{
	public int m_iTipo = -1;

	public string m_Versao;

	public string m_ArquivoEsquema;

	public string m_ArquivoCompletoEsquema;
}
