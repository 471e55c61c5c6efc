using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using WK.Importacao;
using WK.Radar.Objetos;

namespace WK.Radar.Importacao
{
	/// <summary>
	/// Definição de uma importação/exportação: as chaves de função (ex. "SituacaoImp" e "SituacaoExp"),
	/// o tipo do objeto, o do objeto de negócio e os campos disponíveis. Cada definição é um recurso
	/// XML em Radar/Importacao/Funcoes/. O leiaute padrão (do recurso) tem todos os campos, na ordem,
	/// separados por ponto e vírgula; os leiautes com nome ficam na pasta da empresa, em
	/// Leiautes/&lt;chave da função&gt;.xml.
	/// </summary>
	[XmlRoot("Funcao")]
	public class FuncaoImportacao
	{
		private const string PrefixoRecurso = "WK.Radar.Importacao.Funcoes.";
		private static List<FuncaoImportacao> funcoes;

		private string importacao;
		private string exportacao;
		private string tipoObjeto;
		private string tipoBiz;
		private CampoDisponivelReflection[] campos;

		[XmlAttribute]
		public string Importacao
		{
			get { return importacao; }
			set { importacao = value; }
		}

		[XmlAttribute]
		public string Exportacao
		{
			get { return exportacao; }
			set { exportacao = value; }
		}

		[XmlAttribute]
		public string TipoObjeto
		{
			get { return tipoObjeto; }
			set { tipoObjeto = value; }
		}

		[XmlAttribute]
		public string TipoBiz
		{
			get { return tipoBiz; }
			set { tipoBiz = value; }
		}

		[XmlElement("Campo")]
		public CampoDisponivelReflection[] Campos
		{
			get { return campos; }
			set { campos = value; }
		}

		#region Catálogo

		/// <summary>Definição da função (chave de importação ou de exportação).</summary>
		public static FuncaoImportacao Carrega(string funcao)
		{
			if (funcoes == null)
			{
				List<FuncaoImportacao> lidas = new List<FuncaoImportacao>();
				Assembly assembly = typeof(FuncaoImportacao).Assembly;
				XmlSerializer serializer = new XmlSerializer(typeof(FuncaoImportacao));
				foreach (string recurso in assembly.GetManifestResourceNames())
				{
					if (recurso.StartsWith(PrefixoRecurso))
						using (Stream stream = assembly.GetManifestResourceStream(recurso))
							lidas.Add((FuncaoImportacao)serializer.Deserialize(stream));
				}
				funcoes = lidas;
			}
			FuncaoImportacao achada = funcoes.Find(delegate(FuncaoImportacao f) { return f.Importacao == funcao || f.Exportacao == funcao; });
			if (achada == null)
				throw new ArgumentException("Importação/exportação não cadastrada: " + funcao);
			return achada;
		}

		/// <summary>Leiaute da definição da função: todos os campos, na ordem, com ponto e vírgula.</summary>
		public Leiaute LeiautePadrao
		{
			get
			{
				Leiaute leiaute = new Leiaute();
				leiaute.Campos = Array.ConvertAll(campos, delegate(CampoDisponivelReflection c) { return c.Codigo; });
				return leiaute;
			}
		}

		#endregion

		#region Leiautes da empresa

		private static string GetArquivoLeiautes(Empresa empresa, string funcao)
		{
			return Path.Combine(RadarInstalacao.GetDiretorioDados(Modulo.Nenhum, empresa) + "Leiautes", funcao + ".xml");
		}

		/// <summary>Leiautes gravados na empresa para a função.</summary>
		public static List<Leiaute> GetLeiautes(Empresa empresa, string funcao)
		{
			string arquivo = GetArquivoLeiautes(empresa, funcao);
			if (!File.Exists(arquivo))
				return new List<Leiaute>();
			using (FileStream fs = File.OpenRead(arquivo))
				return (List<Leiaute>)new XmlSerializer(typeof(List<Leiaute>)).Deserialize(fs);
		}

		/// <summary>Leiaute gravado com o nome; erro se não existe.</summary>
		public static Leiaute CarregaLeiaute(Empresa empresa, string funcao, string nome)
		{
			Leiaute leiaute = GetLeiautes(empresa, funcao).Find(delegate(Leiaute l) { return string.Equals(l.Nome, nome, StringComparison.OrdinalIgnoreCase); });
			if (leiaute == null)
				throw new ArgumentException(string.Format("Leiaute \"{0}\" não cadastrado para {1} na empresa {2}.", nome, funcao, empresa.Codigo));
			return leiaute;
		}

		/// <summary>Grava o leiaute pelo nome dele (substitui o de mesmo nome).</summary>
		public static void SalvaLeiaute(Empresa empresa, string funcao, Leiaute leiaute)
		{
			List<Leiaute> leiautes = GetLeiautes(empresa, funcao);
			leiautes.RemoveAll(delegate(Leiaute l) { return string.Equals(l.Nome, leiaute.Nome, StringComparison.OrdinalIgnoreCase); });
			leiautes.Add(leiaute);
			string arquivo = GetArquivoLeiautes(empresa, funcao);
			Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
			using (FileStream fs = File.Create(arquivo))
				new XmlSerializer(typeof(List<Leiaute>)).Serialize(fs, leiautes);
		}

		#endregion
	}
}
