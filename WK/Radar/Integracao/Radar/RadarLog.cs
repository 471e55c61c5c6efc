using System;
using System.IO;
using WK.Radar.Objetos;

namespace WK.Radar.Integracao.Radar
{
	/// <summary>
	/// Log das operações feitas nos cadastros da empresa aberta: uma linha por operação no arquivo
	/// RadarLog.txt da pasta da empresa (data e hora; operação; processo; chave; texto).
	/// </summary>
	public sealed class RadarLog
	{
		/// <summary>Processo (cadastro) da operação registrada.</summary>
		public enum TipoProcessoLog
		{
			[EnumDescricao("Afastamento do empregado")] AfastamentoEmpregado
		}

		private RadarLog() {}

		public static void Grava(string operacao, int chave, TipoProcessoLog tipo, string texto)
		{
			Empresa empresa = RadarInstance.EmpresaAtual;
			if (empresa == null)
				return;
			string linha = string.Format("{0:dd/MM/yyyy HH:mm:ss};{1};{2};{3};{4}", DateTime.Now, operacao, EnumHelper.GetDescricao(tipo), chave, texto);
			File.AppendAllText(RadarInstalacao.GetDiretorioDados(Modulo.Nenhum, empresa) + "RadarLog.txt", linha + Environment.NewLine);
		}
	}
}
