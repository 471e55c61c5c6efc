/*
 * A Windows service named WKServiceForDebugging with AutoLog turned on. Its OnStart and OnStop are
 * empty, so it starts and stops without doing any work; Dispose releases only the designer
 * container.
 */
using System.ComponentModel;
using System.ServiceProcess;
using System.Runtime.CompilerServices;

namespace RadarRemotoService
{
	/// <summary>
	/// Descrição resumida de RadarServiceForDebugging.
	/// </summary>
	public class WKServiceForDebugging : System.ServiceProcess.ServiceBase
	{
		private System.ComponentModel.Container components = null;

		public WKServiceForDebugging()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoLog = true;
			this.ServiceName = "WKServiceForDebugging";
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		

		protected override void OnStart(string[] args)
		{
		}

		protected override void OnStop()
		{
		}
	}
}
