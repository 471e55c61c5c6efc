using System;
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código do empregado da empresa aberta: mostra o nome do empregado digitado em DescricaoLabel e,
	/// ao sair da caixa com outro empregado, avisa RegistroChanged.
	/// </summary>
	public class FuncionarioTextBox : WKTextBox
	{
		private Label descricaoLabel;
		private FuncionarioSimplificado funcionario;
		private uint idAvisado;

		public event EventHandler RegistroChanged;

		public FuncionarioTextBox()
		{
			Numerico = true;
		}

		public Label DescricaoLabel
		{
			get { return descricaoLabel; }
			set { descricaoLabel = value; }
		}

		/// <summary>Empregado do código digitado, ou null.</summary>
		public FuncionarioSimplificado FuncionarioSimplificadoSelecionado
		{
			get { return funcionario; }
		}

		/// <summary>Id do empregado (0: nenhum); atribuir mostra o código e o nome dele, sem avisar.</summary>
		public uint IdFuncionario
		{
			get { return funcionario != null ? funcionario.Id : 0; }
			set
			{
				FuncionarioSimplificado f = value != 0 ? new FuncionarioBiz().Le(value) : null;
				Text = f != null ? f.Codigo.ToString() : "";
				idAvisado = IdFuncionario;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			uint codigo;
			funcionario = null;
			if (uint.TryParse(Text.Trim(), out codigo))
				foreach (Funcionario f in new FuncionarioBiz().Busca())
					if (f.Codigo == codigo)
						funcionario = f;
			if (descricaoLabel != null)
				descricaoLabel.Text = funcionario != null ? funcionario.Nome : (Text.Trim().Length > 0 ? "Empregado não cadastrado" : "");
			base.OnTextChanged(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			if (IdFuncionario != idAvisado)
			{
				idAvisado = IdFuncionario;
				if (RegistroChanged != null)
					RegistroChanged(this, EventArgs.Empty);
			}
		}
	}
}
