using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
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
		UpdateOnly = 16
	}

	public enum DataBindFormat
	{
		Date,
		None,
		Normal,
		Default,
		Nenhum = None
	}

	/// <summary>
	/// Liga controles do formulário a propriedades do registro editado: Mostra põe cada propriedade
	/// no seu controle, Recupera escreve os controles de volta. Todo controle com propriedade ligada
	/// é mostrado e recuperado; as ações e o formato não mudam isso.
	/// </summary>
	public class FormDataBinder : Component
	{
		private OrderedDictionary propriedades = new OrderedDictionary();

		public void SetBindActions(Control controle, DataBindActions acoes)
		{
		}

		public void SetBindFormat(Control controle, DataBindFormat formato)
		{
		}

		/// <summary>Liga o controle à propriedade; null ou "" desliga.</summary>
		public void SetBindProperty(Control controle, string propriedade)
		{
			if (propriedade == null || propriedade.Length == 0)
				propriedades.Remove(controle);
			else
				propriedades[controle] = propriedade;
		}

		public void Mostra(RegistroCollection registros)
		{
			object obj = registros[0].Editado;
			foreach (DictionaryEntry ligacao in propriedades)
			{
				PropertyInfo propriedade = obj.GetType().GetProperty((string)ligacao.Value);
				MostraValor((Control)ligacao.Key, propriedade.GetValue(obj, null));
			}
		}

		public void Recupera(RegistroCollection registros)
		{
			foreach (Registro registro in registros)
			{
				object obj = registro.Editado;
				foreach (DictionaryEntry ligacao in propriedades)
				{
					PropertyInfo propriedade = obj.GetType().GetProperty((string)ligacao.Value);
					propriedade.SetValue(obj, LeValor((Control)ligacao.Key, propriedade.PropertyType), null);
				}
			}
		}

		private static void MostraValor(Control controle, object valor)
		{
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
			string texto = controle.Text.Trim();
			if (EhNumero(tipo) && texto.Length == 0)
				texto = "0";
			return Convert.ChangeType(texto, tipo);
		}

		private static bool EhNumero(Type tipo)
		{
			return tipo.IsPrimitive && tipo != typeof(bool) && tipo != typeof(char);
		}
	}
}
