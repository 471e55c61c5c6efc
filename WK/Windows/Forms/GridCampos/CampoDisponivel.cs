using System.Xml.Serialization;

namespace WK.Windows.Forms.GridCampos
{
	/// <summary>
	/// Campo que o usuário pode escolher numa lista de campos (leiaute de importação/exportação):
	/// um código e o nome que se mostra.
	/// </summary>
	public class CampoDisponivel
	{
		private int codigo;
		private string nome;

		[XmlAttribute]
		public int Codigo
		{
			get { return codigo; }
			set { codigo = value; }
		}

		[XmlAttribute]
		public string Nome
		{
			get { return nome; }
			set { nome = value; }
		}

		public override string ToString()
		{
			return nome;
		}
	}
}
