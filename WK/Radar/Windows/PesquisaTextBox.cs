using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Caixa do código de um registro de tabela da empresa aberta (filial, município, código da GPS...): mostra em
	/// DescricaoLabel a descrição do registro do código digitado, ou que não está cadastrado (no gênero dado por
	/// GeneroMasculino); ObjetosSelecionados tem o registro. F2 ou duplo clique abre a lista dos registros para
	/// escolher; Enter aperta o AcceptButton.
	/// </summary>
	public abstract class PesquisaTextBox : WKTextBox
	{
		private string nome;
		private Label descricaoLabel;
		private bool generoMasculino;
		private ArrayList objetosSelecionados;
		private IButtonControl acceptButton;

		protected PesquisaTextBox(string nome)
		{
			this.nome = nome;
			Numerico = true;
		}

		public Label DescricaoLabel
		{
			get { return descricaoLabel; }
			set { descricaoLabel = value; }
		}

		public bool GeneroMasculino
		{
			get { return generoMasculino; }
			set { generoMasculino = value; }
		}

		/// <summary>Registro do código digitado (null se nenhum).</summary>
		public ArrayList ObjetosSelecionados
		{
			get { return objetosSelecionados; }
			set { objetosSelecionados = value; }
		}

		public IButtonControl AcceptButton
		{
			get { return acceptButton; }
			set { acceptButton = value; }
		}

		/// <summary>Registros da tabela na empresa aberta.</summary>
		protected abstract object[] Busca();

		protected abstract ulong GetCodigo(object registro);

		protected abstract string GetDescricao(object registro);

		protected object RegistroSelecionado
		{
			get { return objetosSelecionados != null && objetosSelecionados.Count > 0 ? objetosSelecionados[0] : null; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			ulong codigo;
			objetosSelecionados = null;
			if (ulong.TryParse(Text.Trim(), out codigo))
				foreach (object registro in Busca())
					if (GetCodigo(registro) == codigo)
						objetosSelecionados = new ArrayList(new object[] { registro });
			if (descricaoLabel != null)
				descricaoLabel.Text = RegistroSelecionado != null ? GetDescricao(RegistroSelecionado)
					: (Text.Trim().Length > 0 ? nome + (generoMasculino ? " não cadastrado" : " não cadastrada") : "");
			base.OnTextChanged(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && acceptButton != null)
			{
				acceptButton.PerformClick();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
				Escolhe();
			base.OnKeyDown(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			Escolhe();
			base.OnDoubleClick(e);
		}

		/// <summary>Lista dos registros: o escolhido (duplo clique ou OK) passa para a caixa.</summary>
		private void Escolhe()
		{
			object[] registros = Busca();
			using (Form lista = new Form())
			{
				ListBox listBox = new ListBox();
				listBox.Dock = DockStyle.Fill;
				foreach (object registro in registros)
					listBox.Items.Add(GetCodigo(registro) + " - " + GetDescricao(registro));
				if (listBox.Items.Count > 0)
					listBox.SelectedIndex = 0;
				listBox.DoubleClick += delegate { lista.DialogResult = DialogResult.OK; };
				Button okButton = new Button();
				okButton.Text = "OK";
				okButton.Dock = DockStyle.Bottom;
				okButton.DialogResult = DialogResult.OK;
				lista.Controls.Add(listBox);
				lista.Controls.Add(okButton);
				lista.AcceptButton = okButton;
				lista.Text = nome;
				lista.ClientSize = new Size(320, 240);
				lista.StartPosition = FormStartPosition.CenterParent;
				lista.ShowInTaskbar = false;
				if (lista.ShowDialog(FindForm()) == DialogResult.OK && listBox.SelectedIndex >= 0)
					Text = GetCodigo(registros[listBox.SelectedIndex]).ToString();
			}
		}
	}
}
