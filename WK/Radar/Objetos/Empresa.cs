namespace WK.Radar.Objetos
{
	/// <summary>
	/// Empresa aberta: uma pasta sob a pasta de dados, cujo nome é o código.
	/// </summary>
	public class Empresa
	{
		private string codigo;

		public Empresa(string codigo)
		{
			this.codigo = codigo;
		}

		public string Codigo
		{
			get { return codigo; }
		}

		public override string ToString()
		{
			return codigo;
		}
	}
}
