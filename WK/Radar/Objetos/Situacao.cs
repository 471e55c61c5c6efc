using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace WK.Radar.Objetos
{
	/// <summary>
	/// Tipo da situação (afastamento ou ocorrência) do funcionário.
	/// </summary>
	public enum TipoSituacao
	{
		[EnumDescricao("(Nenhum)")] Nenhum,
		[EnumDescricao("Falta")] Falta,
		[EnumDescricao("Atraso")] Atraso,
		[EnumDescricao("Falta Justificada")] FaltaJustificada,
		[EnumDescricao("Férias")] Ferias,
		[EnumDescricao("Empresa em Férias")] EmpresaEmFerias,
		[EnumDescricao("Auxílio Doença")] AuxilioDoenca,
		[EnumDescricao("Acidente de Trabalho")] AcidenteTrabalho,
		[EnumDescricao("Licença Maternidade")] LicencaMaternidade,
		[EnumDescricao("Licença Paternidade")] LicencaPaternidade,
		[EnumDescricao("Licença Remunerada")] LicencaRemunerada,
		[EnumDescricao("Licença não Remunerada")] LicencaNaoRemunerada,
		[EnumDescricao("Serviço Militar")] ServicoMilitar,
		[EnumDescricao("Suspensão")] Suspensao,
		[EnumDescricao("Outros")] Outros
	}

	/// <summary>
	/// Situação do funcionário (tipo de afastamento ou ocorrência): Codigo é a chave do usuário, Id a da gravação.
	/// </summary>
	public class Situacao
	{
		private int id;
		private ushort codigo;
		private string descricao = "";
		private TipoSituacao tipoSituacao;
		private Hora toleranciaPerdaDSR;
		private Hora toleranciaHorasFalta;
		private bool gerarCAT;
		private bool consideraHorasTrabalhadasCalculo;
		private bool consideraHorasDSRCalculo;
		private Color color = Color.Black;
		private Estabilidade estabilidade = new Estabilidade();

		public int Id { get { return id; } set { id = value; } }
		public ushort Codigo { get { return codigo; } set { codigo = value; } }
		public string Descricao { get { return descricao; } set { descricao = value; } }
		public TipoSituacao TipoSituacao { get { return tipoSituacao; } set { tipoSituacao = value; } }
		public Hora ToleranciaPerdaDSR { get { return toleranciaPerdaDSR; } set { toleranciaPerdaDSR = value; } }
		public Hora ToleranciaHorasFalta { get { return toleranciaHorasFalta; } set { toleranciaHorasFalta = value; } }
		/// <summary>Gera Comunicação de Acidente de Trabalho.</summary>
		public bool GerarCAT { get { return gerarCAT; } set { gerarCAT = value; } }
		public bool ConsideraHorasTrabalhadasCalculo { get { return consideraHorasTrabalhadasCalculo; } set { consideraHorasTrabalhadasCalculo = value; } }
		public bool ConsideraHorasDSRCalculo { get { return consideraHorasDSRCalculo; } set { consideraHorasDSRCalculo = value; } }
		public Estabilidade Estabilidade { get { return estabilidade; } set { estabilidade = value; } }

		/// <summary>Cor do texto da situação.</summary>
		[XmlIgnore]
		public Color Color { get { return color; } set { color = value; } }

		/// <summary>A cor gravada (ARGB).</summary>
		[XmlElement("Color")]
		public int CorArgb { get { return color.ToArgb(); } set { color = Color.FromArgb(value); } }

		/// <summary>Só acidente de trabalho pode gerar CAT.</summary>
		public static bool SituacaoGeraCAT(TipoSituacao tipo)
		{
			return tipo == TipoSituacao.AcidenteTrabalho;
		}

		/// <summary>Só falta e atraso têm tolerância de horas de falta e de perda do DSR.</summary>
		public static bool SituacaoConsideraToteranciaHorasFalta(TipoSituacao tipo)
		{
			return tipo == TipoSituacao.Falta || tipo == TipoSituacao.Atraso;
		}

		/// <summary>Situações gravadas são iguais pelo Id; as novas (Id 0), só a mesma instância.</summary>
		public override bool Equals(object obj)
		{
			Situacao outra = obj as Situacao;
			if (outra == null || id == 0)
				return ReferenceEquals(this, obj);
			return outra.id == id;
		}

		public override int GetHashCode()
		{
			return id;
		}
	}
}
