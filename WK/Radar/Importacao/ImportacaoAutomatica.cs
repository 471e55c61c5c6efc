using System;
using WK.Importacao;

namespace WK.Radar.Importacao
{
	/// <summary>
	/// Importação sem janela (AutoImp): o arquivo, a chave da função (ex. "HorarioImp") e o leiaute,
	/// o da definição da função (LoadFromResource) ou um gravado na empresa com o nome dado.
	/// </summary>
	public class ImportacaoAutomatica
	{
		private bool loadFromResource;

		public bool LoadFromResource
		{
			get { return loadFromResource; }
			set { loadFromResource = value; }
		}

		/// <summary>Importa o arquivo na empresa aberta; erro (com as linhas que falharam) se alguma linha não foi importada.</summary>
		public void Importa(AbreEmpresaResult empresa, string arquivo, string tipoImportacao, string leiaute)
		{
			FuncaoImportacao funcao = FuncaoImportacao.Carrega(tipoImportacao);
			Leiaute leiauteArquivo = loadFromResource ? funcao.LeiautePadrao : FuncaoImportacao.CarregaLeiaute(empresa.Empresa, tipoImportacao, leiaute);
			RadarImportacaoReflection importacao = new RadarImportacaoReflection(funcao.Campos, funcao.TipoObjeto, funcao.TipoBiz);
			ResultadoImportacao resultado = importacao.Importa(arquivo, leiauteArquivo, empresa.Empresa);
			if (resultado.Erros.Length > 0)
				throw new Exception(string.Join("\n", resultado.Erros) + string.Format("\n{0} registro(s) importado(s), {1} linha(s) com erro.", resultado.Importados, resultado.Erros.Length));
		}
	}
}
