using System;
using System.Windows.Forms;
using WK.Importacao;
using WK.Radar.Importacao;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Exportação dos registros da empresa aberta para um arquivo texto, com o leiaute escolhido.
	/// </summary>
	public class RadarExportacaoForm : RadarLeiauteForm
	{
		private Type exportacaoType = typeof(ExportacaoReflection);

		public RadarExportacaoForm()
		{
			TextoExecutar = "Exportar";
		}

		/// <summary>Classe da exportação (ExportacaoReflection ou derivada), construída com (campos, tipoObjeto, tipoBiz).</summary>
		public Type ExportacaoType
		{
			get { return exportacaoType; }
			set { exportacaoType = value; }
		}

		protected override FileDialog CriaFileDialog()
		{
			return new SaveFileDialog();
		}

		protected override string Executa(FuncaoImportacao definicao, Leiaute leiaute, string arquivo, Empresa empresa)
		{
			ExportacaoReflection exportacao = (ExportacaoReflection)Activator.CreateInstance(exportacaoType,
				new object[] { definicao.Campos, definicao.TipoObjeto, definicao.TipoBiz });
			int exportados = exportacao.Exporta(arquivo, leiaute, empresa);
			return string.Format("{0} registro(s) exportado(s) para {1}.", exportados, arquivo);
		}
	}
}
