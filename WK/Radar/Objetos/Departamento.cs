using System;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Departamento da empresa, numa árvore pela classificação ("01.02": nível "02" abaixo de "01").
	/// Dois objetos com o mesmo Id (gravados) são o mesmo departamento.
	/// </summary>
	[Serializable]
	public class Departamento
	{
		private ushort id;
		private string classificacao = "";
		private string codigoUtilizado = "";
		private string descricao = "";
		private ushort numeroMinimoFuncionarios;

		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Classificacao
		{
			get { return classificacao; }
			set { classificacao = value; }
		}

		/// <summary>Código do departamento informado pelo usuário (até 20 caracteres).</summary>
		public string CodigoUtilizado
		{
			get { return codigoUtilizado; }
			set { codigoUtilizado = value; }
		}

		public string Descricao
		{
			get { return descricao; }
			set { descricao = value; }
		}

		public ushort NumeroMinimoFuncionarios
		{
			get { return numeroMinimoFuncionarios; }
			set { numeroMinimoFuncionarios = value; }
		}

		public override bool Equals(object obj)
		{
			Departamento outro = obj as Departamento;
			return outro != null && (outro == this || (id != 0 && outro.id == id));
		}

		public override int GetHashCode()
		{
			return id;
		}

		public override string ToString()
		{
			return descricao;
		}
	}
}
