using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using WK.Radar.Objetos;

namespace WK.Importacao
{
	/// <summary>
	/// Leitura e gravação de propriedades por caminho ("A.B", "Lista[2].C"), conversão de valores
	/// de e para o texto do arquivo e criação dos objetos de negócio pelo nome do tipo.
	/// </summary>
	internal sealed class ReflexaoCampo
	{
		private static readonly CultureInfo cultura = CultureInfo.GetCultureInfo("pt-BR");

		private ReflexaoCampo() {}

		#region Caminho de propriedades

		private static PropertyInfo GetPropriedade(Type tipo, string parte, out int indice)
		{
			string nome = parte;
			indice = -1;
			int colchete = parte.IndexOf('[');
			if (colchete >= 0)
			{
				nome = parte.Substring(0, colchete);
				indice = int.Parse(parte.Substring(colchete + 1, parte.Length - colchete - 2));
			}
			PropertyInfo propriedade = tipo.GetProperty(nome);
			if (propriedade == null)
				throw new MissingMemberException(string.Format("A propriedade {0} não existe em {1}.", nome, tipo.Name));
			return propriedade;
		}

		private static Type GetTipoElemento(Type tipoLista)
		{
			if (tipoLista.IsArray)
				return tipoLista.GetElementType();
			return tipoLista.GetGenericArguments()[0];
		}

		/// <summary>Tipo da propriedade no fim do caminho.</summary>
		public static Type GetTipo(Type tipo, string caminho)
		{
			foreach (string parte in caminho.Split('.'))
			{
				int indice;
				tipo = GetPropriedade(tipo, parte, out indice).PropertyType;
				if (indice >= 0)
					tipo = GetTipoElemento(tipo);
			}
			return tipo;
		}

		/// <summary>Valor no fim do caminho; null se algum objeto do caminho não existe.</summary>
		public static object GetValor(object objeto, string caminho)
		{
			foreach (string parte in caminho.Split('.'))
			{
				if (objeto == null)
					return null;
				int indice;
				objeto = GetPropriedade(objeto.GetType(), parte, out indice).GetValue(objeto, null);
				if (indice >= 0)
				{
					IList lista = objeto as IList;
					objeto = lista != null && indice < lista.Count ? lista[indice] : null;
				}
			}
			return objeto;
		}

		/// <summary>
		/// Grava o valor no fim do caminho, criando os objetos intermediários que faltam
		/// (um item além do fim de uma lista ou vetor a aumenta).
		/// </summary>
		public static void SetValor(object objeto, string caminho, object valor)
		{
			SetValor(objeto, caminho.Split('.'), 0, valor);
		}

		private static void SetValor(object objeto, string[] partes, int n, object valor)
		{
			int indice;
			PropertyInfo propriedade = GetPropriedade(objeto.GetType(), partes[n], out indice);
			bool ultima = n == partes.Length - 1;
			if (ultima && indice < 0)
			{
				propriedade.SetValue(objeto, valor, null);
				return;
			}
			object atual = propriedade.GetValue(objeto, null);
			if (indice < 0)
			{
				if (atual == null)
					atual = Activator.CreateInstance(propriedade.PropertyType);
				SetValor(atual, partes, n + 1, valor);
			}
			else
			{
				Type tipoElemento = GetTipoElemento(propriedade.PropertyType);
				IList lista = atual as IList;
				if (propriedade.PropertyType.IsArray)
				{
					if (lista == null || lista.Count <= indice)
					{
						Array vetor = Array.CreateInstance(tipoElemento, indice + 1);
						if (lista != null) ((Array)lista).CopyTo(vetor, 0);
						lista = vetor;
					}
				}
				else
				{
					if (lista == null)
						lista = (IList)Activator.CreateInstance(propriedade.PropertyType);
					while (lista.Count <= indice)
						lista.Add(null);
				}
				for (int i = 0; i <= indice; i++)
					if (lista[i] == null && tipoElemento.GetConstructor(Type.EmptyTypes) != null)
						lista[i] = Activator.CreateInstance(tipoElemento);
				if (ultima)
					lista[indice] = valor;
				else
				{
					object item = lista[indice];
					SetValor(item, partes, n + 1, valor);
					lista[indice] = item;
				}
				atual = lista;
			}
			if (propriedade.CanWrite)
				propriedade.SetValue(objeto, atual, null);
		}

		#endregion

		#region Texto do arquivo

		/// <summary>Texto de um valor no arquivo: bool "S"/"N", cor pelo nome ou #RRGGBB, data "dd/MM/yyyy", números em pt-BR; os outros (Hora "hh:mm", enum pelo nome) pelo ToString.</summary>
		public static string ParaTexto(object valor)
		{
			if (valor == null)
				return string.Empty;
			if (valor is bool)
				return (bool)valor ? "S" : "N";
			if (valor is Color)
				return ColorTranslator.ToHtml((Color)valor);
			if (valor is DateTime)
				return ((DateTime)valor).ToString("dd/MM/yyyy", cultura);
			if (valor is IFormattable && !(valor is Enum))
				return ((IFormattable)valor).ToString(null, cultura);
			return valor.ToString();
		}

		/// <summary>
		/// Valor do tipo pedido a partir do texto do arquivo; texto vazio dá null (campo não gravado),
		/// salvo para string. Texto inválido: FormatException com o valor.
		/// </summary>
		public static object DeTexto(string texto, Type tipo)
		{
			if (tipo == typeof(string) || tipo == typeof(object))
				return texto ?? string.Empty;
			texto = (texto ?? string.Empty).Trim();
			if (texto.Length == 0)
				return null;
			tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
			try
			{
				if (tipo == typeof(Hora))
				{
					string[] partes = texto.Split(':');
					if (partes.Length != 2)
						throw new FormatException();
					return new Hora(int.Parse(partes[0]), int.Parse(partes[1]));
				}
				if (tipo == typeof(bool))
				{
					switch (texto.ToUpper())
					{
						case "S": case "SIM": case "V": case "VERDADEIRO": case "TRUE": case "1": return true;
						case "N": case "NÃO": case "NAO": case "F": case "FALSO": case "FALSE": case "0": return false;
					}
					throw new FormatException();
				}
				if (tipo == typeof(Color))
					return ColorTranslator.FromHtml(texto);
				if (tipo.IsEnum)
				{
					object valor = Enum.Parse(tipo, texto, true);
					if (!Enum.IsDefined(tipo, valor))
						throw new FormatException();
					return valor;
				}
				return Convert.ChangeType(texto, tipo, cultura);
			}
			catch (Exception)
			{
				throw new FormatException(string.Format("valor \"{0}\" inválido ({1})", texto, tipo.Name));
			}
		}

		#endregion

		#region Tipos e objetos de negócio

		/// <summary>Tipo pelo nome completo, procurado também nos assemblies carregados.</summary>
		public static Type ResolveTipo(string nome)
		{
			Type tipo = Type.GetType(nome);
			if (tipo != null)
				return tipo;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				tipo = assembly.GetType(nome);
				if (tipo != null)
					return tipo;
			}
			throw new TypeLoadException("Tipo não encontrado: " + nome);
		}

		/// <summary>Objeto de negócio da empresa: construtor (Empresa), ou o sem parâmetros e a propriedade Empresa.</summary>
		public static object CriaBiz(Type tipoBiz, Empresa empresa)
		{
			ConstructorInfo construtor = tipoBiz.GetConstructor(new Type[] { typeof(Empresa) });
			if (construtor != null)
				return construtor.Invoke(new object[] { empresa });
			object biz = Activator.CreateInstance(tipoBiz);
			PropertyInfo propriedade = tipoBiz.GetProperty("Empresa");
			if (propriedade != null && propriedade.CanWrite)
				propriedade.SetValue(biz, empresa, null);
			return biz;
		}

		/// <summary>Campos do leiaute, na ordem dele, entre os campos disponíveis da função.</summary>
		public static CampoDisponivelReflection[] GetCamposLeiaute(CampoDisponivelReflection[] camposDisponiveis, Leiaute leiaute)
		{
			CampoDisponivelReflection[] campos = new CampoDisponivelReflection[leiaute.Campos.Length];
			for (int i = 0; i < campos.Length; i++)
			{
				campos[i] = Array.Find(camposDisponiveis, delegate(CampoDisponivelReflection c) { return c.Codigo == leiaute.Campos[i]; });
				if (campos[i] == null)
					throw new ArgumentException(string.Format("O campo {0} do leiaute não existe nesta importação/exportação.", leiaute.Campos[i]));
			}
			if (campos.Length == 0)
				throw new ArgumentException("O leiaute não tem campos.");
			return campos;
		}

		/// <summary>Mensagem de um erro, sem o invólucro da chamada por reflexão.</summary>
		public static string GetMensagem(Exception ex)
		{
			while (ex is TargetInvocationException && ex.InnerException != null)
				ex = ex.InnerException;
			return ex.Message;
		}

		#endregion
	}
}
