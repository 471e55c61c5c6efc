/*
 * Copies values between form controls and the properties of the records being edited, using
 * reflection. SetBindProperty fills an ordered map from each control to a property path. Mostra
 * reads every path from the first record through ReflexaoCampo and puts the value in its control.
 * Recupera goes through each record, finds the object that owns each path's last property, and
 * writes the control's value back, converted to that property's type.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using WK.Importacao;
using WK.Radar.Windows;

namespace WK.Windows.Forms
{
	[Flags]
	public enum DataBindActions
	{
		None = 0,
		Display = 1,
		Update = 2,
		Get = 4,
		AfterUpdate = 8,
		UpdateOnly = 16,
		/// <summary>
		/// All is 15: the four basic flags, without UpdateOnly (16) or Read (32).
		/// </summary>
		All = Display | Update | Get | AfterUpdate,
		Read = 32
	}

	public enum DataBindFormat
	{
		Date,
		None,
		Normal,
		Default,
		/// <summary>
		/// Nenhum has the same value as None, so the two compare equal.
		/// </summary>
		Nenhum = None
	}

	/// <summary>
	/// Liga controles do formulário a propriedades do registro editado: Mostra põe cada propriedade
	/// no seu controle, Recupera escreve os controles de volta. Todo controle com propriedade ligada
	/// é mostrado e recuperado; as ações e o formato não mudam isso.
	/// </summary>
	public class FormDataBinder : Component
	{
		/// <summary>
		/// Key is the control, value is its property path. Insertion order is the order Mostra and
		/// Recupera visit the controls, and binding a control again replaces its path.
		/// </summary>
		private OrderedDictionary propriedades = new OrderedDictionary();

		public void SetBindActions(Control controle, DataBindActions acoes)
		{
		}

		public void SetBindFormat(Control controle, DataBindFormat formato)
		{
		}

		/// <summary>Liga o controle à propriedade (caminho com pontos: "Endereco.Bairro"); null, "" ou " " desliga.</summary>
		public void SetBindProperty(Control controle, string propriedade)
		{
			if (propriedade == null || propriedade.Trim().Length == 0)
				propriedades.Remove(controle);
			else
				propriedades[controle] = propriedade;
		}

		public void Mostra(RegistroCollection registros)
		{
			// Only the first record is shown, so the collection must hold at least one.
			object obj = registros[0].Editado;
			ArrayList ligacoes = new ArrayList();	// mostrar um valor pode religar controles (eventos do formulário)
			foreach (DictionaryEntry ligacao in propriedades)
				ligacoes.Add(ligacao);
			// Going through the copy keeps the loop valid if showing a value rebinds a control,
			// which would otherwise change the dictionary during its enumeration.
			foreach (DictionaryEntry ligacao in ligacoes)
				MostraValor((Control)ligacao.Key, ReflexaoCampo.GetValor(obj, (string)ligacao.Value));
		}

		public void Recupera(RegistroCollection registros)
		{
			// Unlike Mostra, every selected record receives the control values, so one form fills
			// several records.
			foreach (Registro registro in registros)
			{
				foreach (DictionaryEntry ligacao in propriedades)
				{
					object dono = Dono(registro.Editado, (string)ligacao.Value);
					PropertyInfo propriedade = Propriedade(dono, (string)ligacao.Value);
					// The control value is converted to the property's declared type before it is
					// set.
					propriedade.SetValue(dono, LeValor((Control)ligacao.Key, propriedade.PropertyType), null);
				}
			}
		}

		/// <summary>Objeto que tem a última propriedade do caminho ("Endereco.Bairro": o Endereco do registro).</summary>
		private static object Dono(object obj, string caminho)
		{
			string[] partes = caminho.Split('.');
			// Walks every segment except the last and stops at a null link, then returning null. A
			// path without dots returns obj itself.
			for (int i = 0; i < partes.Length - 1 && obj != null; i++)
				obj = obj.GetType().GetProperty(partes[i]).GetValue(obj, null);
			return obj;
		}

		private static PropertyInfo Propriedade(object dono, string caminho)
		{
			// With no dot, LastIndexOf gives -1 and the whole path is the name; "Endereco.Bairro"
			// gives "Bairro".
			return dono.GetType().GetProperty(caminho.Substring(caminho.LastIndexOf('.') + 1));
		}

		private static void MostraValor(Control controle, object valor)
		{
			// Known controls get typed values first. Any other control takes text, and a numeric
			// zero shows as an empty box (0m gives "").
			if (controle is CheckBox)
				((CheckBox)controle).Checked = (bool)valor;
			else if (controle is EnumComboBox)
				((EnumComboBox)controle).SelectedEnumValue = valor;
			else if (controle is HoraTextBox)
				((HoraTextBox)controle).HoraValue = (Hora)valor;
			else if (controle is FuncionarioTextBox)
				((FuncionarioTextBox)controle).MostraFuncionario(Convert.ToUInt32(valor));
			else if (controle is DataTextBox)
				((DataTextBox)controle).Data = (DateTime)valor;
			else if (controle is WK.Radar.Windows.HorarioTextBox)
				((WK.Radar.Windows.HorarioTextBox)controle).IdHorario = (int)valor;
			else if (valor == null || (EhNumero(valor.GetType()) && Convert.ToDecimal(valor) == 0))
				controle.Text = "";
			else
				controle.Text = valor.ToString();
		}

		private static object LeValor(Control controle, Type tipo)
		{
			if (controle is CheckBox)
				return ((CheckBox)controle).Checked;
			if (controle is EnumComboBox)
				return ((EnumComboBox)controle).SelectedEnumValue;
			if (controle is HoraTextBox)
				return ((HoraTextBox)controle).HoraValue;
			if (controle is FuncionarioTextBox)
				return Convert.ChangeType(((FuncionarioTextBox)controle).IdFuncionario, tipo);
			if (controle is DataTextBox)
				return ((DataTextBox)controle).Data;
			if (controle is WK.Radar.Windows.HorarioTextBox)
				return ((WK.Radar.Windows.HorarioTextBox)controle).IdHorario;
			// Other controls: the trimmed text is converted with Convert.ChangeType.
			string texto = controle.Text.Trim();
			if (controle is MascaraTextBox && EhNumero(tipo))	// o número da caixa com máscara: só os algarismos
				texto = ((MascaraTextBox)controle).TextoNaoFormatado;
			// An empty numeric box reads as 0, matching MostraValor, which blanks zeros, so 0
			// survives a show-and-read round trip.
			if (EhNumero(tipo) && texto.Length == 0)
				texto = "0";
			return Convert.ChangeType(texto, tipo);
		}

		private static bool EhNumero(Type tipo)
		{
			// Decimal, or any primitive except bool and char: int and double count, string and
			// DateTime do not.
			return tipo == typeof(decimal) || (tipo.IsPrimitive && tipo != typeof(bool) && tipo != typeof(char));
		}
	}
}
