/*
 * Reads cost-centre enum fields from imported text, accepting a letter or a full word, with or
 * without accent, and falls back to the base reflection handling for other field codes.
 * GetCampoType declares those codes as string, matching the string cast in SetValorReflection.
 */
using System;

using WK.Radar.Objetos;
using WK.Importacao;
using WK.Radar.Importacao;

namespace DFCentCusto
{
	public class ImportacaoCentroCusto : RadarImportacaoReflection
	{
		public ImportacaoCentroCusto(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz) : 
			base(camposDisponiveis, tipoObjeto, tipoBiz)
		{ 
		}

		protected override Type GetCampoType(object objeto, CampoDisponivelReflection campo) 
		{
			// Codes 2, 3, 7 and 19 take text, parsed into enum values below; other codes keep the
			// base type.
			switch(campo.Codigo) 
			{
				case 2 :				
					return typeof(string);
			
				case 3 :
					return typeof(string);

				case 7 :
					return typeof(string);

				case 19 :
					return typeof(string);

				default:
					return base.GetCampoType(objeto, campo);
			}
		}

		protected override void SetValorReflection(object objeto, CampoDisponivelReflection campo, object valor) 
		{
			CentroCusto Centrocusto = null;

			switch(campo.Codigo) 
			{
				case 2 :
					Centrocusto = (CentroCusto)objeto;
					// Each test trims and lowercases the value, so " Título " and "T" both give
					// Titulo; unmatched text, including an empty string, sets Nenhum.
					if (((string)valor).ToLower().Trim() == "t" | ((string)valor).ToLower().Trim() == "titulo" | ((string)valor).ToLower().Trim() == "título")
						Centrocusto.TipoCentroCusto = TipoConta.Titulo;
					else if (((string)valor).ToLower().Trim() == "a" | ((string)valor).ToLower().Trim() == "analitico" | ((string)valor).ToLower().Trim() == "analítico")
						Centrocusto.TipoCentroCusto= TipoConta.Analitico;
					else
						Centrocusto.TipoCentroCusto = TipoConta.Nenhum;
					break;

				case 3:
					Centrocusto = (CentroCusto)objeto;
					// Here "t" means Tomador, unlike field 2 where it means Titulo; each field is
					// matched on its own.
					if (((string)valor).ToLower().Trim() == "f" | ((string)valor).ToLower().Trim() == "filial")
						Centrocusto.Caracteristica = TipoTerceiro.Filial;
					else if (((string)valor).ToLower().Trim() == "o" | ((string)valor).ToLower().Trim() == "obra")
						Centrocusto.Caracteristica = TipoTerceiro.Obra;
                    else if (((string)valor).ToLower().Trim() == "t" | ((string)valor).ToLower().Trim() == "tomador")
                        Centrocusto.Caracteristica = TipoTerceiro.Tomador;
                    else if (((string)valor).ToLower().Trim() == "g" | ((string)valor).ToLower().Trim() == "geral")
                        Centrocusto.Caracteristica = TipoTerceiro.Geral;
					else 
						Centrocusto.Caracteristica = TipoTerceiro.Nenhum;
					break;

				case 7:
					Centrocusto = (CentroCusto)objeto;
					// Only the full abbreviations match; any other text gives Nenhum.
					if (((string)valor).ToLower().Trim() == "cnpj")
						Centrocusto.TipoInscricao = TipoInscricao.CNPJ;
					else if (((string)valor).ToLower().Trim() == "cei")
						Centrocusto.TipoInscricao = TipoInscricao.CEI;
					else if (((string)valor).ToLower().Trim() == "nit")
						Centrocusto.TipoInscricao = TipoInscricao.NIT;
					else
						Centrocusto.TipoInscricao = TipoInscricao.Nenhum;
					break;

				case 19:
					Centrocusto = (CentroCusto)objeto;
					// Compared as is, without trimming or lowercasing, so only exactly "1" gives
					// Simples; " 1" or "S" give Normal.
					if ((string)valor == "1")
						Centrocusto.TipoModalidade = TipoModalidade.Simples;
					else
						Centrocusto.TipoModalidade = TipoModalidade.Normal;
					break;

				default:
					base.SetValorReflection(objeto, campo, valor);
					break;
			}
		}	
	}
}
