using System;

/// <summary>
/// Exceção do NFS/NF-e automático: mensagem e o HRESULT devolvido ao chamador.
/// </summary>
public class CNFSAUTOException : Exception
{
	public CNFSAUTOException(string sMensagem, int hrRetorno) : base(sMensagem)
	{
		this.HResult = hrRetorno;
	}
}
