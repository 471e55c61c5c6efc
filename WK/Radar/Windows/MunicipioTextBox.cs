using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Código do município (IBGE), com o nome e a UF em DescricaoLabel.
	/// </summary>
	public class MunicipioTextBox : PesquisaTextBox
	{
		public MunicipioTextBox() : base("Município")
		{
		}

		/// <summary>Código do município (0: nenhum).</summary>
		public uint IdMunicípio
		{
			get { uint id; uint.TryParse(Text.Trim(), out id); return id; }
			set { Text = value != 0 ? value.ToString() : ""; }
		}

		protected override object[] Busca()
		{
			return new TabelaBiz().Busca<Municipio>();
		}

		protected override ulong GetCodigo(object registro)
		{
			return ((Municipio)registro).Id;
		}

		protected override string GetDescricao(object registro)
		{
			return ((Municipio)registro).Nome + " - " + ((Municipio)registro).UF;
		}
	}
}
