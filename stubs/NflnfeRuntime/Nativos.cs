// Substituto das classes e registros nativos (C++) do nflnfe que Module1 recebe só por ponteiro:
// conexões, certificados e os registros da API exportada, com os deslocamentos que Module1 lê;
// e os campos globais de tempo com nomes ofuscados.
using System.Runtime.InteropServices;

/// <summary>Conexão NF-e: pasta dos esquemas (texto ANSI terminado em zero) em 1204.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1464)]
internal unsafe struct CConexaoWebServiceNFeBase
{
	[FieldOffset(1204)] internal fixed sbyte m_cDiretorioSchemas[260];
}

internal struct CConexaoWebServiceNFSeBase
{
}

internal struct CConexaoSalvador
{
}

internal struct CConexaoCuritiba
{
}

internal struct CNFECertificados
{
}

/// <summary>Retorno da API: status, mensagem, tipo, HelpLink, Source, StackTrace, TargetSite, HRESULT.</summary>
[StructLayout(LayoutKind.Explicit, Size = 3008)]
internal unsafe struct tagREG_BASE_RET_NFSNFEPS
{
	[FieldOffset(0)] internal int iStatus;
	[FieldOffset(4)] internal fixed sbyte cMensagem[1500];
	[FieldOffset(1504)] internal fixed sbyte cTipo[300];
	[FieldOffset(1804)] internal fixed sbyte cHelpLink[300];
	[FieldOffset(2104)] internal fixed sbyte cSource[300];
	[FieldOffset(2404)] internal fixed sbyte cStackTrace[300];
	[FieldOffset(2704)] internal fixed sbyte cTargetSite[300];
	[FieldOffset(3004)] internal int hrRetorno;
}

/// <summary>Certificado: arquivo PFX em 20, senha em 320.</summary>
[StructLayout(LayoutKind.Explicit, Size = 372)]
internal unsafe struct tagREG_NFE_CERTIFICADO_NFSNFEPS
{
	[FieldOffset(20)] internal fixed sbyte cArquivo[300];
	[FieldOffset(320)] internal fixed sbyte cSenha[52];
}

[StructLayout(LayoutKind.Sequential, Size = 304)]
internal struct tagREG_MESTRE_SEFAZ_NFSNFEPS
{
}

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 901)]
internal struct tagREG_MESTRE_WEBSERVICE_NFSNFEPS
{
}

internal struct tagREG_NFSE_RPSPS
{
}

internal partial class Module1
{
	// Environment.TickCount dos InitializeTimer1..12; qu é lido por IsWithinCheckInterval
	internal static int ge, gt, hu, iv, lr, mc, nl, no, qd, qu, rs, rv;
}
