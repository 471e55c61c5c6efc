/*
 * Turns a cost centre's enum fields into the text labels written on export, leaving every other
 * field code to the base reflection lookup.
 */
using WK.Radar.Objetos;
using WK.Windows.Forms.GridCampos;
using WK.Importacao;

using Syncfusion.Windows.Forms.Grid;

using WK.Radar;
using WK.Radar.Biz;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Windows;

namespace DFCentCusto
{
	public class ExportacaoCentroCusto : ExportacaoReflection
	{
		public ExportacaoCentroCusto(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz) : 
			base(camposDisponiveis, tipoObjeto, tipoBiz)
		{ 
		}

		protected override object GetValorReflection(object objeto, CampoDisponivelReflection campo)
		{
			CentroCusto contato = null;			
			
			// Codes 2, 3 and 7 give a label for each known enum value and an empty string for any
			// other; the labels lowercase to words ImportacaoCentroCusto accepts, so they
			// re-import to the same values.
			switch(campo.Codigo) 
			{
				case 2:
					contato = (CentroCusto)objeto;
					if (contato.TipoCentroCusto == TipoConta.Titulo)
						return "Título";
					else if (contato.TipoCentroCusto == TipoConta.Analitico)
						return "Analítico";
					else
						return string.Empty;
			
				case 3:
					contato = (CentroCusto)objeto;
					if (contato.Caracteristica == TipoTerceiro.Filial)
						return "Filial";
					else if (contato.Caracteristica == TipoTerceiro.Obra)
						return "Obra";
                    else if (contato.Caracteristica == TipoTerceiro.Tomador)
                        return "Tomador";
                    else if (contato.Caracteristica == TipoTerceiro.Geral)
						return "Geral";
					else
						return string.Empty;

				case 7:
					contato = (CentroCusto)objeto;
					if (contato.TipoInscricao == TipoInscricao.CNPJ)
						return "CNPJ";
					else if (contato.TipoInscricao == TipoInscricao.CEI)
						return "CEI";
					else if (contato.TipoInscricao == TipoInscricao.NIT)
						return "NIT";
					else
						return string.Empty;

				case 19:
					contato = (CentroCusto)objeto;
					// Anything but Normal exports as "1"; import reads "1" back as Simples and
					// everything else as Normal.
					return contato.TipoModalidade == TipoModalidade.Normal ? "0" : "1" ;

				// Fields without a special case use the base lookup.
				default:
					return base.GetValorReflection(objeto, campo);
			}
		}
	}
}
