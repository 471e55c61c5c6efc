using System.Net.Security;

namespace NFSNFE
{
	/// <summary>
	/// Valores originais do ServicePointManager guardados na carga da DLL, para as conexões os restaurarem.
	/// </summary>
	public static class CVariaveisPublicasOriginais
	{
		public static RemoteCertificateValidationCallback RemoteCertificateValidationCallback;

		public static bool Expect100Continue;

		public static int MaxServicePointIdleTime;

		public static int MaxServicePoints;
	}
}
