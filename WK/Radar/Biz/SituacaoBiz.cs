using System;
using System.Collections.Generic;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Situações da empresa (arquivo Situacao.xml da empresa).
	/// </summary>
	public class SituacaoBiz : BaseBiz
	{
		public SituacaoBiz()
		{
		}

		public SituacaoBiz(Empresa empresa) : base(empresa)
		{
		}

		/// <summary>Todas as situações, por código.</summary>
		public List<Situacao> Busca()
		{
			List<Situacao> situacoes = LeTodos<Situacao>();
			situacoes.Sort(delegate(Situacao a, Situacao b) { return a.Codigo.CompareTo(b.Codigo); });
			return situacoes;
		}

		/// <summary>A situação do código, ou null.</summary>
		public Situacao Existe(ushort codigo)
		{
			return LeTodos<Situacao>().Find(delegate(Situacao s) { return s.Codigo == codigo; });
		}

		/// <summary>A situação do Id, ou null.</summary>
		public Situacao Le(int id)
		{
			return LeTodos<Situacao>().Find(delegate(Situacao s) { return s.Id == id; });
		}

		/// <summary>
		/// Grava a situação (a nova recebe o próximo Id). O código não pode ser o de outra situação.
		/// </summary>
		public void Grava(ref Situacao situacao)
		{
			Situacao outra = Existe(situacao.Codigo);
			if (outra != null && outra.Id != situacao.Id)
				throw new WKBizException(string.Format("Já existe uma situação com o código {0}: {1}.", outra.Codigo, outra.Descricao));
			GravaObjeto(ref situacao);
		}
	}
}
