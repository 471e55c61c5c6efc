using System.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Formulário de cadastro do Radar: tem o editor de registros; os controles de dados
	/// (DataControlsParent) só ficam habilitados com uma empresa aberta; o título mostra a empresa.
	/// </summary>
	public class RadarDataForm : Form
	{
		private RegistroEditor editor;
		private Control dataControlsParent;

		public RadarDataForm()
		{
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler(OnEmpresa);
			RadarInstance.FechouEmpresa += new EmpresaEventHandler(OnEmpresa);
		}

		public RegistroEditor Editor
		{
			get { return editor; }
			set { editor = value; }
		}

		public Control DataControlsParent
		{
			get { return dataControlsParent; }
			set
			{
				dataControlsParent = value;
				dataControlsParent.Enabled = RadarInstance.TemEmpresaAberta;
			}
		}

		public void SetFocusIn(Control controle)
		{
			controle.Select();
		}

		public void HabilitaControle(Control controle, bool habilita)
		{
			controle.Enabled = habilita;
		}

		/// <summary>Põe o foco no primeiro controle de dados (sem DataControlsParent, do formulário) que o aceita, na ordem de tabulação.</summary>
		public void SetFocusInPrimeiroControle()
		{
			(dataControlsParent != null ? dataControlsParent : this).SelectNextControl(null, true, true, true, false);
		}

		public DialogResult MessageBox(string mensagem)
		{
			return MessageBox(mensagem, MessageBoxIcon.Information, MessageBoxButtons.OK);
		}

		public DialogResult MessageBox(string mensagem, MessageBoxIcon icone, MessageBoxButtons botoes)
		{
			return System.Windows.Forms.MessageBox.Show(this, mensagem, WinApp.Current.Nome, botoes, icone);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			RadarWinApp.AbreEmpresaLinhaComando();
			AtualizaTitulo();
			base.OnLoad(e);
		}

		private void OnEmpresa(object sender, EmpresaEventArgs e)
		{
			if (dataControlsParent != null)
				dataControlsParent.Enabled = RadarInstance.TemEmpresaAberta;
			AtualizaTitulo();
		}

		private void AtualizaTitulo()
		{
			Text = WinApp.Current.Titulo + (RadarInstance.TemEmpresaAberta ? " - " + RadarInstance.EmpresaAtual.Codigo : "");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.AbriuEmpresa -= new EmpresaEventHandler(OnEmpresa);
				RadarInstance.FechouEmpresa -= new EmpresaEventHandler(OnEmpresa);
				if (editor != null)
					editor.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
