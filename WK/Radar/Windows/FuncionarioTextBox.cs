using System;
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código do empregado da empresa aberta: mostra o nome do empregado digitado em DescricaoLabel e,
	/// ao sair da caixa com outro empregado, avisa RegistroChanged. Aceita só os empregados da filial de
	/// FilialTextBox (se dada), dentre ObjetosSelecionados (se dados), e os demitidos só com ExibirDemitidos.
	/// </summary>
	public class FuncionarioTextBox : WKTextBox
	{
		private Label descricaoLabel;
		private FuncionarioSimplificado funcionario;
		private uint idAvisado;
		private bool exibirDemitidos = true;
		private TextBox filialTextBox;
		private bool generoMasculino = true;
		private FuncionarioSimplificado[] objetosSelecionados;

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

		/// <summary>Aceita empregados demitidos.</summary>
		public bool ExibirDemitidos
		{
			get { return exibirDemitidos; }
			set { exibirDemitidos = value; }
		}

		/// <summary>Caixa com o código da filial a que o empregado deve pertencer (null: qualquer filial).</summary>
		public TextBox FilialTextBox
		{
			get { return filialTextBox; }
			set { filialTextBox = value; }
		}

		/// <summary>Gênero da descrição do empregado nas mensagens ("não cadastrado" / "não cadastrada").</summary>
		public bool GeneroMasculino
		{
			get { return generoMasculino; }
			set { generoMasculino = value; }
		}

		/// <summary>Empregados que se pode escolher (null: todos).</summary>
		public FuncionarioSimplificado[] ObjetosSelecionados
		{
			get { return objetosSelecionados; }
			set { objetosSelecionados = value; }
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

		/// <summary>Mostra o empregado do registro (formulário) e avisa RegistroChanged.</summary>
		internal void MostraFuncionario(uint id)
		{
			IdFuncionario = id;
			if (RegistroChanged != null)
				RegistroChanged(this, EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			uint codigo;
			funcionario = null;
			if (uint.TryParse(Text.Trim(), out codigo))
				foreach (Funcionario f in new FuncionarioBiz().Busca())
					if (f.Codigo == codigo && Aceita(f))
						funcionario = f;
			if (descricaoLabel != null)
				descricaoLabel.Text = funcionario != null ? funcionario.Nome : (Text.Trim().Length > 0 ? StringHelper.FirstCharToUpper(Funcionario.DescricaoTela) + (generoMasculino ? " não cadastrado" : " não cadastrada") : "");
			base.OnTextChanged(e);
		}

		private bool Aceita(FuncionarioSimplificado f)
		{
			if (!exibirDemitidos && f.Demitido)
				return false;
			if (filialTextBox != null && filialTextBox.Text.Trim().Length > 0 && f.IdFilial != Conversao.ParaUshort(filialTextBox.Text))
				return false;
			return objetosSelecionados == null || Array.Exists(objetosSelecionados, delegate(FuncionarioSimplificado s) { return s.Id == f.Id; });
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
