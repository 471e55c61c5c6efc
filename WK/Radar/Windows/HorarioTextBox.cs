using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Caixa do código de um horário da empresa aberta: IdHorario é o Id do horário digitado (0 se nenhum);
	/// sem TrazerHorariosSistema os horários do sistema (DSR, folga, feriado) não valem. Um código que
	/// não existe é avisado ao sair da caixa.
	/// </summary>
	public class HorarioTextBox : WKTextBox
	{
		private bool generoMasculino;
		private ArrayList objetosSelecionados;
		private bool trazerHorariosSistema = true;

		public HorarioTextBox()
		{
			Numerico = true;
			MaxLength = 3;
		}

		/// <summary>Gênero do nome do registro nas mensagens ("não cadastrado"/"não cadastrada").</summary>
		public bool GeneroMasculino
		{
			get { return generoMasculino; }
			set { generoMasculino = value; }
		}

		public ArrayList ObjetosSelecionados
		{
			get { return objetosSelecionados; }
			set { objetosSelecionados = value; }
		}

		public bool TrazerHorariosSistema
		{
			get { return trazerHorariosSistema; }
			set { trazerHorariosSistema = value; }
		}

		/// <summary>O horário do código digitado; atribuir mostra o código dele (null limpa).</summary>
		public object RegistroSelecionado
		{
			get
			{
				ushort codigo;
				if (!RadarInstance.TemEmpresaAberta || !ushort.TryParse(Text.Trim(), out codigo))
					return null;
				HorarioFiltro filtro = new HorarioFiltro();
				filtro.TrazerHorarioSistema = trazerHorariosSistema;
				return Array.Find(new HorarioBiz().Busca(filtro), delegate(Horario h) { return h.Codigo == codigo; });
			}
			set
			{
				Horario horario = value as Horario;
				Text = horario == null ? "" : horario.Codigo.ToString();
			}
		}

		public int IdHorario
		{
			get
			{
				Horario horario = RegistroSelecionado as Horario;
				return horario == null ? 0 : horario.Id;
			}
			set { RegistroSelecionado = value == 0 ? null : new HorarioBiz().Le(value); }
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (Text.Trim().Length > 0 && RegistroSelecionado == null)
				MessageBox.Show(FindForm(), "Horário " + Text.Trim() + " não cadastrad" + (generoMasculino ? "o" : "a") + "!", WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			base.OnValidating(e);
		}
	}
}
