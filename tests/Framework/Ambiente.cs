using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;

namespace Radar.Tests
{
	/// <summary>
	/// Pasta de dados temporária com as empresas dadas (RADAR_DADOS), a aplicação Radar e
	/// os avisos estáticos limpos; no fim fecha a empresa e apaga a pasta.
	/// </summary>
	public class Ambiente : IDisposable
	{
		public readonly string Dados;

		public Ambiente(string nome, string titulo, params string[] empresas)
		{
			RadarInstance.FechaEmpresa();
			Dados = Path.Combine(Path.GetTempPath(), "radar-" + Guid.NewGuid().ToString("N"));
			foreach (string empresa in empresas)
				Directory.CreateDirectory(Path.Combine(Dados, empresa));
			Environment.SetEnvironmentVariable("RADAR_DADOS", Dados);
			RadarWinApp app = new RadarWinApp();
			app.Nome = nome;
			app.Titulo = titulo;
		}

		/// <summary>Desliga os avisos estáticos (eventos) do tipo: formulários de testes anteriores não os recebem mais.</summary>
		public static void LimpaEventos(Type tipo)
		{
			foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				if (typeof(Delegate).IsAssignableFrom(campo.FieldType))
					campo.SetValue(null, null);
		}

		/// <summary>Campo privado de um objeto (controles do formulário, p. ex.).</summary>
		public static T Campo<T>(object obj, string nome)
		{
			return (T)obj.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
		}

		public void Dispose()
		{
			RadarInstance.FechaEmpresa();
			LimpaEventos(typeof(RadarInstance));
			Directory.Delete(Dados, true);
		}
	}

	/// <summary>
	/// Atende o próximo diálogo modal: guarda o seu texto (título, controles, textos internos)
	/// e roda a ação dada, ou fecha-o.
	/// </summary>
	public class Dialogo : IDisposable
	{
		private Timer timer = new Timer();
		private Action<Form> acao;
		public string Texto;

		public Dialogo() : this(null) {}

		public Dialogo(Action<Form> acao)
		{
			this.acao = acao;
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal)
					{
						timer.Stop();
						Texto = TextoDe(form);
						if (acao != null) acao(form); else form.Close();
						return;
					}
			};
			timer.Start();
		}

		private static string TextoDe(Form form)
		{
			StringBuilder texto = new StringBuilder(form.Text);
			Junta(form, texto);
			foreach (FieldInfo campo in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				if (campo.FieldType == typeof(string))
					texto.Append("|" + campo.GetValue(form));
			return texto.ToString();
		}

		private static void Junta(Control pai, StringBuilder texto)
		{
			foreach (Control controle in pai.Controls)
			{
				texto.Append("|" + controle.Text);
				if (controle is ListBox)
					foreach (object item in ((ListBox)controle).Items)
						texto.Append("|" + item);
				Junta(controle, texto);
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
