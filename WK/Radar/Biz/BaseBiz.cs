using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Base das classes de negócio. Cada tipo de objeto fica num arquivo XML (XmlSerializer)
	/// na pasta da empresa: &lt;dados&gt;/&lt;EMPRESA&gt;/&lt;Tipo&gt;.xml. Sem empresa no construtor
	/// (ou com empresa nula) usa a empresa aberta (RadarInstance.EmpresaAtual) no momento de cada chamada.
	/// </summary>
	public abstract class BaseBiz
	{
		private Empresa empresa;
		private bool temEmpresaPropria;

		protected BaseBiz() {}

		protected BaseBiz(Empresa empresa)
		{
			Empresa = empresa;
		}

		public Empresa Empresa
		{
			get { return temEmpresaPropria ? empresa : RadarInstance.EmpresaAtual; }
			set { empresa = value; temEmpresaPropria = value != null; }
		}

		public bool TemEmpresaAberta
		{
			get { return Empresa != null; }
		}

		#region Armazenamento

		private string GetArquivo(string nomeArquivo)
		{
			if (Empresa == null)
				throw new InvalidOperationException("Nenhuma empresa aberta.");
			return RadarInstalacao.GetDiretorioDados(Modulo.Nenhum, Empresa) + nomeArquivo;
		}

		/// <summary>Todos os objetos gravados do tipo.</summary>
		protected List<T> LeTodos<T>()
		{
			return LeTodos<T>(typeof(T).Name + ".xml");
		}

		/// <summary>Todos os objetos gravados num arquivo de nome próprio da pasta da empresa (nenhum sem empresa aberta).</summary>
		protected List<T> LeTodos<T>(string nomeArquivo)
		{
			if (Empresa == null)
				return new List<T>();
			string arquivo = GetArquivo(nomeArquivo);
			if (!File.Exists(arquivo))
				return new List<T>();
			using (FileStream fs = File.OpenRead(arquivo))
				return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(fs);
		}

		protected void GravaTodos<T>(List<T> lista)
		{
			GravaTodos(lista, typeof(T).Name + ".xml");
		}

		protected void GravaTodos<T>(List<T> lista, string nomeArquivo)
		{
			string arquivo = GetArquivo(nomeArquivo);
			using (FileStream fs = File.Create(arquivo))
				new XmlSerializer(typeof(List<T>)).Serialize(fs, lista);
		}

		private static PropertyInfo GetPropriedadeId(Type tipo)
		{
			return tipo.GetProperty("Id");
		}

		private static int GetId(object obj)
		{
			return Convert.ToInt32(GetPropriedadeId(obj.GetType()).GetValue(obj, null));
		}

		/// <summary>
		/// Grava o objeto: um novo (Id 0) recebe o próximo Id livre; um existente substitui o de mesmo Id.
		/// </summary>
		protected void GravaObjeto<T>(ref T obj)
		{
			GravaObjeto(LeTodos<T>(), ref obj);
		}

		/// <summary>Grava o objeto como GravaObjeto(ref obj), sobre a lista que o chamador já leu de LeTodos (ela fica com o objeto).</summary>
		protected void GravaObjeto<T>(List<T> lista, ref T obj)
		{
			int id = GetId(obj);
			if (id == 0)
			{
				foreach (T item in lista)
					id = Math.Max(id, GetId(item));
				GetPropriedadeId(typeof(T)).SetValue(obj, Convert.ChangeType(id + 1, GetPropriedadeId(typeof(T)).PropertyType), null);
				lista.Add(obj);
			}
			else
			{
				int indice = lista.FindIndex(delegate(T item) { return GetId(item) == id; });
				if (indice == -1) lista.Add(obj); else lista[indice] = obj;
			}
			GravaTodos(lista);
		}

		/// <summary>Menor código livre a partir de 1 entre os códigos dos objetos (codigo dá o de cada um).</summary>
		protected static ushort MenorCodigoLivre<T>(List<T> lista, Converter<T, int> codigo)
		{
			List<int> usados = lista.ConvertAll(codigo);
			ushort livre = 1;
			while (usados.Contains(livre))
				livre++;
			return livre;
		}

		protected void ExcluiObjeto<T>(T obj)
		{
			List<T> lista = LeTodos<T>();
			int id = GetId(obj);
			lista.RemoveAll(delegate(T item) { return GetId(item) == id; });
			GravaTodos(lista);
		}

		#endregion
	}
}
