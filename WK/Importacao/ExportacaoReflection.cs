using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using WK.Radar.Objetos;

namespace WK.Importacao
{
	/// <summary>
	/// Exportação por reflexão: lê os objetos da empresa pelo Busca() (ou Busca(null)) do objeto de
	/// negócio e grava uma linha por objeto com os campos do leiaute. Cada campo passa por
	/// GetValorReflection, que uma exportação própria sobrepõe para campos com texto especial.
	/// </summary>
	public class ExportacaoReflection
	{
		private CampoDisponivelReflection[] camposDisponiveis;
		private Type tipoBiz;

		/// <param name="tipoObjeto">Tipo dos objetos exportados (são os que o Busca devolve).</param>
		public ExportacaoReflection(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz)
		{
			this.camposDisponiveis = camposDisponiveis;
			this.tipoBiz = ReflexaoCampo.ResolveTipo(tipoBiz);
		}

		/// <summary>Grava o arquivo (UTF-8) e devolve quantos registros exportou.</summary>
		public int Exporta(string arquivo, Leiaute leiaute, Empresa empresa)
		{
			CampoDisponivelReflection[] campos = ReflexaoCampo.GetCamposLeiaute(camposDisponiveis, leiaute);
			IEnumerable objetos = Busca(ReflexaoCampo.CriaBiz(tipoBiz, empresa));
			int exportados = 0;
			using (StreamWriter sw = new StreamWriter(arquivo, false, Encoding.UTF8))
			{
				foreach (object objeto in objetos)
				{
					string[] valores = new string[campos.Length];
					for (int i = 0; i < campos.Length; i++)
						valores[i] = ReflexaoCampo.ParaTexto(GetValorReflection(objeto, campos[i]));
					sw.WriteLine(leiaute.MontaLinha(valores));
					exportados++;
				}
			}
			return exportados;
		}

		private IEnumerable Busca(object biz)
		{
			foreach (MethodInfo metodo in tipoBiz.GetMethods())
			{
				if (metodo.Name == "Busca" && metodo.GetParameters().Length == 0)
					return (IEnumerable)metodo.Invoke(biz, null) ?? new object[0];
			}
			foreach (MethodInfo metodo in tipoBiz.GetMethods())
			{
				if (metodo.Name == "Busca" && metodo.GetParameters().Length == 1)
					return (IEnumerable)metodo.Invoke(biz, new object[] { null }) ?? new object[0];
			}
			throw new MissingMethodException(tipoBiz.Name, "Busca");
		}

		/// <summary>Valor do campo no objeto: a propriedade do campo, lida por reflexão.</summary>
		protected virtual object GetValorReflection(object objeto, CampoDisponivelReflection campo)
		{
			return ReflexaoCampo.GetValor(objeto, campo.Propriedade);
		}
	}
}
