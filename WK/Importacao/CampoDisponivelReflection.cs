using System.Xml.Serialization;
using WK.Windows.Forms.GridCampos;

namespace WK.Importacao
{
	/// <summary>
	/// Campo de importação/exportação ligado a uma propriedade do objeto, lida e gravada por reflexão.
	/// A propriedade é um caminho: "Codigo", "Endereco.Bairro", "Turnos[0].HoraInicio".
	/// </summary>
	public class CampoDisponivelReflection : CampoDisponivel
	{
		private string propriedade;

		[XmlAttribute]
		public string Propriedade
		{
			get { return propriedade; }
			set { propriedade = value; }
		}
	}
}
