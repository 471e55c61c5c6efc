using System;
using System.IO;
using System.Reflection;
using System.Text;
using WK.Importacao;
using WK.Radar.Objetos;

namespace WK.Radar.Importacao
{
	/// <summary>
	/// Importação por reflexão: cada linha do arquivo, separada pelo leiaute, vira um objeto novo
	/// (construtor sem parâmetros) cujos campos são convertidos pelo tipo de GetCampoType e gravados
	/// por SetValorReflection; o objeto é gravado pelo Grava(ref objeto) do objeto de negócio da
	/// empresa. Uma linha com erro não para a importação: fica no relatório com o número dela.
	/// </summary>
	public class RadarImportacaoReflection
	{
		private CampoDisponivelReflection[] camposDisponiveis;
		private Type tipoObjeto;
		private Type tipoBiz;

		public RadarImportacaoReflection(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz)
		{
			this.camposDisponiveis = camposDisponiveis;
			this.tipoObjeto = ReflexaoCampo.ResolveTipo(tipoObjeto);
			this.tipoBiz = ReflexaoCampo.ResolveTipo(tipoBiz);
		}

		/// <summary>
		/// Importa o arquivo na empresa; linhas em branco são puladas. Um valor entre aspas com quebra de
		/// linha junta as linhas num registro, que tem o número da primeira.
		/// </summary>
		public ResultadoImportacao Importa(string arquivo, Leiaute leiaute, Empresa empresa)
		{
			CampoDisponivelReflection[] campos = ReflexaoCampo.GetCamposLeiaute(camposDisponiveis, leiaute);
			object biz = ReflexaoCampo.CriaBiz(tipoBiz, empresa);
			MethodInfo grava = tipoBiz.GetMethod("Grava", new Type[] { tipoObjeto.MakeByRefType() });
			if (grava == null)
				throw new MissingMethodException(tipoBiz.Name, "Grava");

			ResultadoImportacao resultado = new ResultadoImportacao();
			using (StreamReader sr = new StreamReader(arquivo, Encoding.UTF8, true))
			{
				string linha, resto;
				int numero = 0, lidas = 0;
				while ((linha = sr.ReadLine()) != null)
				{
					numero = ++lidas;
					while (leiaute.TerminaEntreAspas(linha) && (resto = sr.ReadLine()) != null)
					{
						linha += "\n" + resto;
						lidas++;
					}
					if (linha.Trim().Length == 0)
						continue;
					try
					{
						string[] valores = leiaute.SeparaLinha(linha);
						if (valores.Length != campos.Length)
							throw new FormatException(string.Format("a linha tem {0} campo(s), o leiaute tem {1}", valores.Length, campos.Length));
						object objeto = Activator.CreateInstance(tipoObjeto);
						for (int i = 0; i < campos.Length; i++)
						{
							try
							{
								object valor = ReflexaoCampo.DeTexto(valores[i], GetCampoType(objeto, campos[i]));
								SetValorReflection(objeto, campos[i], valor);
							}
							catch (Exception ex)
							{
								throw new FormatException(string.Format("campo \"{0}\": {1}", campos[i].Nome, ReflexaoCampo.GetMensagem(ex)));
							}
						}
						grava.Invoke(biz, new object[] { objeto });
						resultado.Importou(numero);
					}
					catch (Exception ex)
					{
						resultado.Falhou(numero, ReflexaoCampo.GetMensagem(ex));
					}
				}
			}
			return resultado;
		}

		/// <summary>Tipo em que o texto do campo é convertido antes de SetValorReflection: o da propriedade.</summary>
		protected virtual Type GetCampoType(object objeto, CampoDisponivelReflection campo)
		{
			return ReflexaoCampo.GetTipo(objeto.GetType(), campo.Propriedade);
		}

		/// <summary>Grava o valor convertido na propriedade do campo; valor null (texto vazio) deixa a propriedade como está.</summary>
		protected virtual void SetValorReflection(object objeto, CampoDisponivelReflection campo, object valor)
		{
			if (valor != null)
				ReflexaoCampo.SetValor(objeto, campo.Propriedade, valor);
		}
	}
}
