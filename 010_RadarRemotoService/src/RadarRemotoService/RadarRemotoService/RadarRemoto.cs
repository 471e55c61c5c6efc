using System.ServiceProcess;

namespace RadarRemotoService
{
	/// <summary>
	/// Serviço "Radar Remoto": publica via remoting os tipos exportados pelos módulos do Radar.
	/// </summary>
	public class RadarRemoto : System.ServiceProcess.ServiceBase
	{
		public RadarRemoto()
		{
			this.ServiceName = "Radar Remoto";
		}

		static void Main()
		{
			ServiceBase.Run(new RadarRemoto());
		}

		protected override void OnStart(string[] args)
		{
			RadarRemotingConfiguration.ServerConfigure();
		}

		protected override void OnStop()
		{
			// desregistra os canais publicados no OnStart
			RadarRemotingConfiguration.VerifyRegisteredChannels();
		}
	}
}
