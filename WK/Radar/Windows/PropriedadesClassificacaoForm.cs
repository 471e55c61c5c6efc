using System;
using System.Drawing;
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Propriedades de um cadastro classificado na empresa aberta (FormasAcesso): máscara da classificação
	/// (um "#" por dígito de cada nível, níveis separados por ponto, até 5: "##.##.###") e forma de informar o
	/// código. OK grava e fecha com DialogResult.OK; Mascara é então a máscara gravada. Cada cadastro deriva a sua,
	/// lendo e gravando pelo seu objeto de negócio; TrocouMascara avisa a troca da máscara.
	/// </summary>
	public abstract class PropriedadesClassificacaoForm : Form
	{
		private TextBox mascaraTextBox = new TextBox();
		private EnumComboBox formaAcessoComboBox = new EnumComboBox(typeof(TipoFormaAcesso));
		private Button okButton = new Button();
		private Button cancelarButton = new Button();
		private string mascara;

		protected PropriedadesClassificacaoForm()
		{
			Label mascaraLabel = new Label();
			mascaraLabel.Text = "Máscara da classificação:";
			mascaraLabel.SetBounds(12, 15, 160, 20);
			mascaraTextBox.Name = "mascaraTextBox";
			mascaraTextBox.SetBounds(176, 12, 150, 20);
			Label formaAcessoLabel = new Label();
			formaAcessoLabel.Text = "Código:";
			formaAcessoLabel.SetBounds(12, 45, 160, 20);
			formaAcessoComboBox.Name = "formaAcessoComboBox";
			formaAcessoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			formaAcessoComboBox.SetBounds(176, 42, 150, 21);
			okButton.Text = "OK";
			okButton.SetBounds(170, 80, 75, 23);
			okButton.Click += new EventHandler(OnOk);
			cancelarButton.Text = "Cancelar";
			cancelarButton.DialogResult = DialogResult.Cancel;
			cancelarButton.SetBounds(251, 80, 75, 23);
			Controls.AddRange(new Control[] { mascaraLabel, mascaraTextBox, formaAcessoLabel, formaAcessoComboBox, okButton, cancelarButton });
			AcceptButton = okButton;
			CancelButton = cancelarButton;
			ClientSize = new Size(340, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>Máscara da classificação (a gravada, depois do OK).</summary>
		public string Mascara
		{
			get { return mascara; }
		}

		protected abstract FormasAcesso LeFormasAcesso();

		protected abstract void GravaFormasAcesso(FormasAcesso formasAcesso);

		/// <summary>A máscara gravada mudou (ex.: refazer as classificações gravadas na largura nova).</summary>
		protected virtual void TrocouMascara(string mascara)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			FormasAcesso formas = LeFormasAcesso();
			mascara = formas.MascaraClassificacao;
			mascaraTextBox.Text = mascara;
			formaAcessoComboBox.SelectedEnumValue = formas.FormaAcesso;
			okButton.Enabled = RadarInstance.TemEmpresaAberta;
			base.OnLoad(e);
		}

		private void OnOk(object sender, EventArgs e)
		{
			string nova = ClassificacaoHelper.FormataMascara(mascaraTextBox.Text.Trim());
			string[] niveis = nova.Split('.');
			if (nova.Length == 0 || niveis.Length > 5 || Array.IndexOf(niveis, "") != -1)
			{
				MessageBox.Show(this, "A máscara precisa de 1 a 5 níveis separados por ponto, com um \"#\" por dígito (ex.: ##.##.###)", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				mascaraTextBox.Focus();
				return;
			}
			FormasAcesso formas = LeFormasAcesso();
			formas.MascaraClassificacao = nova;
			formas.FormaAcesso = (TipoFormaAcesso)formaAcessoComboBox.SelectedEnumValue;
			GravaFormasAcesso(formas);
			if (nova != mascara)
				TrocouMascara(nova);
			mascara = nova;
			DialogResult = DialogResult.OK;
		}
	}
}
