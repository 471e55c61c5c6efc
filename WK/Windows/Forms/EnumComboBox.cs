using System;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa de escolha dos valores de um enum, mostrados pela EnumDescricao de cada valor (EnumHelper).
	/// </summary>
	public class EnumComboBox : ComboBox
	{
		private Type tipoEnum;
		private string[] filtro = new string[0];

		/// <summary>Um valor do enum como item da lista.</summary>
		private class Item
		{
			public object Valor;

			public override string ToString()
			{
				return EnumHelper.GetDescricao(Valor);
			}
		}

		public EnumComboBox(Type tipoEnum)
		{
			this.tipoEnum = tipoEnum;
			CarregaItens();
		}

		/// <summary>Descrições dos valores a esconder; vazio mostra todos.</summary>
		public string[] Filtro
		{
			get { return filtro; }
			set
			{
				filtro = value;
				CarregaItens();
			}
		}

		/// <summary>Valor escolhido; null sem escolha.</summary>
		public object SelectedEnumValue
		{
			get { return SelectedItem == null ? null : ((Item)SelectedItem).Valor; }
			set
			{
				Item escolhido = null;
				foreach (Item item in Items)
					if (item.Valor.Equals(value))
						escolhido = item;
				SelectedItem = escolhido;
			}
		}

		private void CarregaItens()
		{
			Items.Clear();
			foreach (object valor in Enum.GetValues(tipoEnum))
				if (Array.IndexOf(filtro, EnumHelper.GetDescricao(valor)) == -1
					&& (Items.Count == 0 || !((Item)Items[Items.Count - 1]).Valor.Equals(valor)))	// dois nomes, um valor: um item
				{
					Item item = new Item();
					item.Valor = valor;
					Items.Add(item);
				}
		}
	}
}
