using System.Collections;
using WK.Radar.Integracao.Radar;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Editor de registros do Radar: ao fechar a empresa esvazia a lista e volta à inclusão; ao abrir
	/// avisa que a lista mudou; mostra na barra de status o que está em edição.
	/// </summary>
	public class RadarRegistroEditor : RegistroEditor
	{
		private RadarStatusBar statusBar;

		public RadarRegistroEditor()
		{
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnFechouEmpresa);
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
		}

		public RadarStatusBar StatusBar
		{
			get { return statusBar; }
			set { statusBar = value; }
		}

		/// <summary>Registra no log da empresa a inclusão (ou alteração) do registro.</summary>
		protected void LogInclusao(int chave, RadarLog.TipoProcessoLog tipo, string texto)
		{
			RadarLog.Grava("Inclusão", chave, tipo, texto);
		}

		/// <summary>Registra no log da empresa a exclusão do registro.</summary>
		protected void LogExclusao(int chave, RadarLog.TipoProcessoLog tipo, string texto)
		{
			RadarLog.Grava("Exclusão", chave, tipo, texto);
		}

		private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
		{
			IList lista = DataSource as IList;
			if (lista != null && !lista.IsFixedSize)
				lista.Clear();
			OnInclusao();
			OnDataSourceAlterado();
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			OnDataSourceAlterado();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			if (statusBar != null)
				statusBar.Mensagem = EmInclusao ? "Inclusão de registro" : "Alteração de registro";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnFechouEmpresa);
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
			}
			base.Dispose(disposing);
		}
	}
}
