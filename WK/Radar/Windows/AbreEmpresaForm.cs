/*
 * Dialog that lists the subfolders of RadarInstalacao.DiretorioDados as company codes, sorted by
 * name, and returns the chosen one through Empresa. The OK and Cancel buttons, Enter, Esc and a
 * double-click on a listed item close it with the matching DialogResult. The caller reads Empresa
 * after ShowDialog returns.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Escolha da empresa a abrir: as pastas dentro da pasta de dados.
	/// </summary>
	public class AbreEmpresaForm : Form
	{
		private ListBox empresasListBox = new ListBox();

		public AbreEmpresaForm()
		{
			Label label = new Label();
			label.Text = "Empresas em " + RadarInstalacao.DiretorioDados + ":";
			label.Location = new Point(10, 8);
			label.Size = new Size(280, 30);
			empresasListBox.Location = new Point(10, 40);
			empresasListBox.Size = new Size(280, 170);
			empresasListBox.DoubleClick += new System.EventHandler(OnDoubleClick);
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Location = new Point(134, 222);
			okButton.DialogResult = DialogResult.OK;
			Button cancelarButton = new Button();
			cancelarButton.Text = "Cancelar";
			cancelarButton.Location = new Point(215, 222);
			cancelarButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { label, empresasListBox, okButton, cancelarButton });
			AcceptButton = okButton;
			CancelButton = cancelarButton;
			ClientSize = new Size(300, 255);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Abrir Empresa";

			if (Directory.Exists(RadarInstalacao.DiretorioDados))
			{
				// Only the folder names are listed, not full paths. A missing data folder leaves
				// the list empty, and Empresa stays null.
				string[] pastas = Directory.GetDirectories(RadarInstalacao.DiretorioDados);
				System.Array.Sort(pastas);
				foreach (string pasta in pastas)
					empresasListBox.Items.Add(Path.GetFileName(pasta));
			}
			// Preselecting the first entry lets OK return it at once. With no folders nothing is
			// selected.
			if (empresasListBox.Items.Count > 0)
				empresasListBox.SelectedIndex = 0;
		}

		/// <summary>Código (pasta) da empresa escolhida; null sem escolha.</summary>
		public string Empresa
		{
			get { return empresasListBox.SelectedItem as string; }
			set { empresasListBox.SelectedItem = value; }
		}

		private void OnDoubleClick(object sender, System.EventArgs e)
		{
			// A double-click while nothing is selected does nothing. Setting DialogResult on a
			// modal form closes it.
			if (Empresa != null)
				DialogResult = DialogResult.OK;
		}
	}
}
