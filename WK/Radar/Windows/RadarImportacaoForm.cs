using System;
using System.IO;
using System.Windows.Forms;
using WK.Importacao;
using WK.Radar.Importacao;
using WK.Radar.Objetos;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Importação de registros de um arquivo texto para a empresa aberta, com o leiaute escolhido.
	/// Depois de ShowDialog, ImportouRegistros diz se algum registro foi gravado.
	/// </summary>
	public class RadarImportacaoForm : RadarLeiauteForm
	{
		private Type importacaoType = typeof(RadarImportacaoReflection);
		private bool importouRegistros;

		public RadarImportacaoForm()
		{
			TextoExecutar = "Importar";
		}

		/// <summary>Classe da importação (RadarImportacaoReflection ou derivada), construída com (campos, tipoObjeto, tipoBiz).</summary>
		public Type ImportacaoType
		{
			get { return importacaoType; }
			set { importacaoType = value; }
		}

		public bool ImportouRegistros
		{
			get { return importouRegistros; }
		}

		protected override FileDialog CriaFileDialog()
		{
			return new OpenFileDialog();
		}

		protected override string Executa(FuncaoImportacao definicao, Leiaute leiaute, string arquivo, Empresa empresa)
		{
			if (!File.Exists(arquivo))
				return "Arquivo não encontrado: " + arquivo;
			RadarImportacaoReflection importacao = (RadarImportacaoReflection)Activator.CreateInstance(importacaoType,
				new object[] { definicao.Campos, definicao.TipoObjeto, definicao.TipoBiz });
			ResultadoImportacao resultado = importacao.Importa(arquivo, leiaute, empresa);
			if (resultado.Importados > 0)
				importouRegistros = true;
			return resultado.Relatorio;
		}
	}
}
