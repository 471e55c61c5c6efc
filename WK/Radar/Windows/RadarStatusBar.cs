/*
 * Shows a free message in a panel that stretches and the open company in a panel sized to its
 * text. It subscribes to company open and close events to refresh that panel, and unsubscribes in
 * Dispose. OnEmpresa is called once at construction so the initial state is shown before any event
 * arrives.
 */
using System.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Barra de status: uma mensagem (descrição do comando, estado do editor) e a empresa aberta.
	/// </summary>
	public class RadarStatusBar : StatusBar
	{
		private StatusBarPanel mensagemPanel = new StatusBarPanel();
		private StatusBarPanel empresaPanel = new StatusBarPanel();

		public RadarStatusBar()
		{
			mensagemPanel.AutoSize = StatusBarPanelAutoSize.Spring;
			empresaPanel.AutoSize = StatusBarPanelAutoSize.Contents;
			Panels.AddRange(new StatusBarPanel[] { mensagemPanel, empresaPanel });
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler(OnEmpresa);
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnEmpresa);
			// The null arguments are harmless because OnEmpresa reads only RadarInstance.
			OnEmpresa(null, null);
		}

		public string Mensagem
		{
			get { return mensagemPanel.Text; }
			set { mensagemPanel.Text = value; }
		}

		private void OnEmpresa(object sender, EmpresaEventArgs e)
		{
			empresaPanel.Text = RadarInstance.TemEmpresaAberta ? "Empresa: " + RadarInstance.EmpresaAtual.Codigo : "Nenhuma empresa aberta";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.AbriuEmpresa -= new EmpresaEventHandler(OnEmpresa);
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnEmpresa);
			}
			base.Dispose(disposing);
		}
	}
}
