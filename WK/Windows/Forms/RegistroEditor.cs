using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace WK.Windows.Forms
{
	public delegate void RegistroEventHandler(object sender, RegistroEventArgs e);

	public class RegistroEventArgs : EventArgs
	{
		private RegistroCollection registros;

		public RegistroEventArgs(RegistroCollection registros)
		{
			this.registros = registros;
		}

		public RegistroCollection Registros
		{
			get { return registros; }
		}
	}

	/// <summary>
	/// Tipo dos registros que o editor cria na inclusão.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegistroTypeAttribute : Attribute
	{
		private Type tipo;

		public RegistroTypeAttribute(Type tipo)
		{
			this.tipo = tipo;
		}

		public Type Tipo
		{
			get { return tipo; }
		}
	}

	/// <summary>
	/// Um registro em edição: o objeto como estava (Inicial) e a cópia que recebe a edição (Editado).
	/// </summary>
	public class Registro
	{
		private object inicial;
		private object editado;

		public Registro(object inicial, object editado)
		{
			this.inicial = inicial;
			this.editado = editado;
		}

		/// <summary>O objeto, com uma cópia para editar.</summary>
		public Registro(object objeto) : this(objeto, RegistroEditor.Copia(objeto))
		{
		}

		public object Inicial
		{
			get { return inicial; }
		}

		public object Editado
		{
			get { return editado; }
		}
	}

	public class RegistroCollection : CollectionBase
	{
		public Registro this[int indice]
		{
			get { return (Registro)List[indice]; }
		}

		public void Add(Registro registro)
		{
			List.Add(registro);
		}

		public void AddRange(RegistroCollection registros)
		{
			foreach (Registro registro in registros)
				List.Add(registro);
		}

		public object[] GetIniciais()
		{
			object[] iniciais = new object[Count];
			for (int i = 0; i < Count; i++)
				iniciais[i] = this[i].Inicial;
			return iniciais;
		}

		public object[] GetEditados()
		{
			object[] editados = new object[Count];
			for (int i = 0; i < Count; i++)
				editados[i] = this[i].Editado;
			return editados;
		}
	}

	/// <summary>
	/// Editor de registros de um cadastro: guarda os registros selecionados (inclusão ou alteração)
	/// e avisa o formulário e o editor derivado em cada passo (mostrar, recuperar, gravar).
	/// </summary>
	public class RegistroEditor : Component
	{
		private RegistroCollection selecionados = new RegistroCollection();
		private bool emInclusao;
		private Type registroType;

		/// <summary>O formulário mostra os registros selecionados.</summary>
		public event RegistroEventHandler MostraRegistros;
		/// <summary>O formulário escreve os controles nos registros editados.</summary>
		public event RegistroEventHandler RecuperaRegistros;
		/// <summary>O editor derivado grava e troca os registros pelos gravados.</summary>
		public event RegistroEventHandler GravaRegistros;
		public event RegistroEventHandler RegistrosGravados;
		public event RegistroEventHandler ExcluiRegistros;
		public event RegistroEventHandler RegistrosExcluidos;
		/// <summary>A lista (DataSource) foi recarregada ou esvaziada.</summary>
		public event EventHandler DataSourceAlterado;

		/// <summary>Lista dos registros que a grade mostra.</summary>
		public virtual object DataSource
		{
			get { return null; }
		}

		public bool EmInclusao
		{
			get { return emInclusao; }
		}

		public RegistroCollection Selecionados
		{
			get { return selecionados; }
		}

		/// <summary>Tipo criado na inclusão: o do atributo RegistroType, ou o atribuído (um tipo concreto).</summary>
		public Type RegistroType
		{
			get { return registroType != null ? registroType : ((RegistroTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(RegistroTypeAttribute))).Tipo; }
			set { registroType = value; }
		}

		/// <summary>
		/// Entra em inclusão com um registro novo do tipo do editor.
		/// </summary>
		public virtual void OnInclusao()
		{
			object novo = Activator.CreateInstance(RegistroType);
			selecionados.Clear();
			selecionados.Add(new Registro(novo));
			emInclusao = true;
			Dispara(MostraRegistros);
		}

		/// <summary>
		/// Entra em alteração com os objetos dados (cada um com uma cópia para editar); mostra-os se pedido.
		/// </summary>
		public void EditaRegistros(object[] itens, bool mostra)
		{
			RegistroCollection registros = new RegistroCollection();
			foreach (object item in itens)
				registros.Add(new Registro(item));
			EditaRegistros(registros, mostra);
		}

		/// <summary>Entra em alteração com o objeto dado e mostra-o.</summary>
		public void EditaRegistros(object item)
		{
			EditaRegistros(new object[] { item }, true);
		}

		/// <summary>Entra em alteração com os registros dados; mostra-os se pedido.</summary>
		public void EditaRegistros(RegistroCollection registros, bool mostra)
		{
			selecionados.Clear();
			selecionados.AddRange(registros);
			emInclusao = false;
			if (mostra)
				Dispara(MostraRegistros);
		}

		public void Recupera()
		{
			Dispara(RecuperaRegistros);
		}

		/// <summary>
		/// Grava os registros selecionados (GravaRegistros) e avisa que foram gravados (RegistrosGravados).
		/// </summary>
		public void Grava()
		{
			Dispara(GravaRegistros);
			Dispara(RegistrosGravados);
		}

		/// <summary>
		/// Exclui os registros selecionados (ExcluiRegistros) e avisa que foram excluídos (RegistrosExcluidos).
		/// </summary>
		public virtual bool Exclui()
		{
			Dispara(ExcluiRegistros);
			Dispara(RegistrosExcluidos);
			return true;
		}

		protected void OnDataSourceAlterado()
		{
			if (DataSourceAlterado != null)
				DataSourceAlterado(this, EventArgs.Empty);
		}

		private void Dispara(RegistroEventHandler evento)
		{
			if (evento != null)
				evento(this, new RegistroEventArgs(selecionados));
		}

		/// <summary>Cópia com os objetos de dentro (Endereco etc.), pelo XmlSerializer com que os registros são gravados.</summary>
		internal static object Copia(object obj)
		{
			XmlSerializer serializer = new XmlSerializer(obj.GetType());
			StringWriter texto = new StringWriter();
			serializer.Serialize(texto, obj);
			return serializer.Deserialize(new StringReader(texto.ToString()));
		}
	}
}
