/*
 * Registers the program as a Windows service that runs under the LocalSystem account, starts
 * automatically and uses the same display and service name. A private helper writes messages to
 * the Windows event log, creating the event source on first use.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;

namespace RadarRemotoService
{
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;
		private System.ServiceProcess.ServiceInstaller serviceInstaller;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();

			this.serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
			this.serviceProcessInstaller.Password = null;
			this.serviceProcessInstaller.Username = null;

			this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

			this.serviceInstaller.DisplayName = "Radar Remoto";
			this.serviceInstaller.ServiceName = "Radar Remoto";

			this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.serviceProcessInstaller, this.serviceInstaller});
		}
		#endregion

		private static void WriteLog(string log)
		{
			WriteLog(log, EventLogEntryType.Information);
		}

		private static void WriteLog(string log, EventLogEntryType entryType)
		{
			try
			{
				// Any failure while creating the source or writing the entry is swallowed, so
				// logging never throws to the caller.
				if (!EventLog.SourceExists("RadarRemoto"))
					EventLog.CreateEventSource("RadarRemoto", "WKSistemas");

				EventLog.WriteEntry("RadarRemoto", log, entryType);
			}
			catch {}
		}
	}
}
