using System;

namespace RadarRemotoService
{
	/// <summary>
	/// <see cref="EventArgs"/> usada um objeto remoto é publicado com sucesso.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class RemoteObjectPublishedEventArgs : EventArgs
	{
		private Type type;
		private string uri;
		
		/// <summary>
		/// Construtor interno disponível apenas para o assembly atual.
		/// </summary>
		/// <param name="type"><see cref="P:ObjectType"/> que foi publicado.</param>
		/// <param name="uri"><see cref="P:Uri"/> onde o objeto foi publicado</param>
		internal RemoteObjectPublishedEventArgs(Type type, string uri)
		{
			this.type = type;
			this.uri = uri;
		}

		/// <summary>
		/// Tipo que foi publicado remotamente.
		/// </summary>
		public Type ObjectType
		{
			get {return this.type;}
		}

		/// <summary>
		/// URI onde o objeto esta disponível.
		/// </summary>
		public string Uri
		{
			get {return this.uri;}
		}
	}
}
