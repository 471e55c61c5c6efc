using System;
using System.Threading;
using System.Windows.Forms;

namespace WK.Windows
{
	/// <summary>
	/// Aplicação Windows Forms: nome, título e o formulário principal em execução.
	/// </summary>
	public class WinApp
	{
		private static WinApp current;

		private string nome;
		private string titulo;
		private Form mainForm;

		public WinApp()
		{
			current = this;
		}

		public static WinApp Current
		{
			get { return current; }
		}

		/// <summary>Nome do programa (Sobre, mensagens).</summary>
		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		/// <summary>Título da janela principal; sem ele, o nome.</summary>
		public string Titulo
		{
			get { return titulo != null ? titulo : nome; }
			set { titulo = value; }
		}

		/// <summary>
		/// Cria o formulário principal e roda o programa até ele fechar. Um erro não tratado
		/// num evento é mostrado ao usuário e o programa continua.
		/// </summary>
		public void Run(Type mainFormType)
		{
			Application.EnableVisualStyles();
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
			mainForm = (Form)Activator.CreateInstance(mainFormType);
			Application.Run(mainForm);
		}

		private void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			MessageBox.Show(mainForm, e.Exception.Message, Nome, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
