using System.Windows.Forms;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Importação de registros da função (Funcao) do catálogo do módulo: por enquanto só o que os cadastros usam.
	/// </summary>
	public class RadarImportacaoForm : Form
	{
		private Modulo modulo;
		private string funcao;
		private Control controle;
		private bool importouRegistros;

		public Modulo Modulo { get { return modulo; } set { modulo = value; } }
		public string Funcao { get { return funcao; } set { funcao = value; } }
		public Control Controle { get { return controle; } set { controle = value; } }
		public bool ImportouRegistros { get { return importouRegistros; } }
	}

	/// <summary>
	/// Exportação de registros da função (Funcao) do catálogo do módulo: por enquanto só o que os cadastros usam.
	/// </summary>
	public class RadarExportacaoForm : Form
	{
		private Modulo modulo;
		private string funcao;
		private Control controle;

		public Modulo Modulo { get { return modulo; } set { modulo = value; } }
		public string Funcao { get { return funcao; } set { funcao = value; } }
		public Control Controle { get { return controle; } set { controle = value; } }
	}
}
