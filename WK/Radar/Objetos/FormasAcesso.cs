using System;
using WK;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Forma de informar o código de um cadastro. Cada valor tem dois nomes: o antigo (Input, KeyUp, Sugestion)
	/// e o novo (ProgressivoFixo, PropriaSempre, PropriaInclusao).
	/// </summary>
	public enum TipoFormaAcesso
	{
		/// <summary>Código sempre o próximo livre, sem digitação.</summary>
		[EnumDescricao("Progressivo fixo")] ProgressivoFixo = 0,
		[EnumDescricao("Progressivo fixo")] Input = 0,
		/// <summary>Código sugerido na inclusão, sem digitação.</summary>
		[EnumDescricao("Próprio sempre")] PropriaSempre = 1,
		[EnumDescricao("Próprio sempre")] KeyUp = 1,
		/// <summary>Código digitado na inclusão (sugerido) e trocado na alteração.</summary>
		[EnumDescricao("Próprio na inclusão")] PropriaInclusao = 2,
		[EnumDescricao("Próprio na inclusão")] Sugestion = 2
	}

	/// <summary>
	/// Propriedades de um cadastro em árvore (departamentos, centros de custos) na empresa:
	/// máscara da classificação e forma de informar o código. Gravadas em formaces.xml na pasta da empresa.
	/// </summary>
	[Serializable]
	public class FormasAcesso
	{
		private string entidade = "";
		private string mascaraClassificacao = "";
		private TipoFormaAcesso formaAcesso;

		/// <summary>Cadastro a que se referem ("Departamento", "CentroCusto").</summary>
		public string Entidade
		{
			get { return entidade; }
			set { entidade = value; }
		}

		/// <summary>Máscara da classificação, um "#" por dígito de cada nível ("##.##.##").</summary>
		public string MascaraClassificacao
		{
			get { return mascaraClassificacao; }
			set { mascaraClassificacao = value; }
		}

		public TipoFormaAcesso FormaAcesso
		{
			get { return formaAcesso; }
			set { formaAcesso = value; }
		}

		/// <summary>O usuário digita o código na inclusão.</summary>
		public bool UtilizaCodigoProprio
		{
			get { return formaAcesso == TipoFormaAcesso.PropriaInclusao; }
		}

		public TipoFormaAcesso[] GetFormasAcesso()
		{
			return new TipoFormaAcesso[] { formaAcesso };
		}
	}
}
