using System;
using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Formas de acesso dos cadastros da empresa, todas no arquivo formaces.xml.
	/// </summary>
	internal sealed class FormasAcessoBiz : BaseBiz
	{
		private const string Arquivo = "formaces.xml";

		public FormasAcessoBiz(Empresa empresa) : base(empresa) {}

		/// <summary>Formas de acesso do cadastro; sem gravação, as padrão (próximo código livre, máscara dada).</summary>
		public FormasAcesso Le(string entidade, string mascaraPadrao)
		{
			FormasAcesso formas = LeTodos<FormasAcesso>(Arquivo).Find(delegate(FormasAcesso f) { return f.Entidade == entidade; });
			if (formas == null)
			{
				formas = new FormasAcesso();
				formas.Entidade = entidade;
				formas.MascaraClassificacao = mascaraPadrao;
			}
			return formas;
		}

		public void Grava(string entidade, FormasAcesso formas)
		{
			formas.Entidade = entidade;
			List<FormasAcesso> lista = LeTodos<FormasAcesso>(Arquivo);
			lista.RemoveAll(delegate(FormasAcesso f) { return f.Entidade == entidade; });
			lista.Add(formas);
			GravaTodos(lista, Arquivo);
		}
	}
}
