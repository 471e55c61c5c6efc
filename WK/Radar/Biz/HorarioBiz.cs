using System;
using System.Collections.Generic;
using WK;
using WK.Radar.Objetos;

namespace WK.Radar.Biz
{
	/// <summary>
	/// Horários da empresa. Os horários do sistema (códigos 251, 252, 254 e 255) são criados na primeira leitura.
	/// </summary>
	public class HorarioBiz : BaseBiz
	{
		public HorarioBiz() {}

		public HorarioBiz(Empresa empresa) : base(empresa) {}

		private List<Horario> LeHorarios()
		{
			List<Horario> horarios = LeTodos<Horario>();
			foreach (TipoHorarioSistema tipo in Enum.GetValues(typeof(TipoHorarioSistema)))
			{
				if (tipo == TipoHorarioSistema.Desativado || horarios.Exists(delegate(Horario h) { return h.TipoHorarioSistema == tipo; }))
					continue;
				Horario sistema = new Horario();
				sistema.Codigo = (ushort)tipo;
				sistema.Descricao = EnumHelper.GetDescricao(tipo);
				sistema.TipoHorarioSistema = tipo;
				GravaObjeto(horarios, ref sistema);
			}
			horarios.Sort(delegate(Horario a, Horario b) { return a.Codigo.CompareTo(b.Codigo); });
			return horarios;
		}

		/// <summary>Horários em ordem de código; filtro nulo traz todos, inclusive os do sistema.</summary>
		public Horario[] Busca(HorarioFiltro filtro)
		{
			List<Horario> horarios = LeHorarios();
			if (filtro != null && !filtro.TrazerHorarioSistema)
				horarios.RemoveAll(delegate(Horario h) { return h.TipoHorarioSistema != TipoHorarioSistema.Desativado; });
			return horarios.ToArray();
		}

		/// <summary>Horários do usuário, sem os do sistema (que toda empresa tem): os que a exportação grava.</summary>
		public Horario[] Busca()
		{
			HorarioFiltro filtro = new HorarioFiltro();
			filtro.TrazerHorarioSistema = false;
			return Busca(filtro);
		}

		public Horario Le(int id)
		{
			return LeHorarios().Find(delegate(Horario h) { return h.Id == id; });
		}

		/// <summary>Horário do código, ou null.</summary>
		public Horario Existe(ushort codigo)
		{
			return LeHorarios().Find(delegate(Horario h) { return h.Codigo == codigo; });
		}

		/// <summary>Menor código livre a partir de 1.</summary>
		public ushort SugereCodigo()
		{
			return MenorCodigoLivre(LeHorarios(), delegate(Horario h) { return h.Codigo; });
		}

		public void Grava(ref Horario horario)
		{
			Horario outro = Existe(horario.Codigo);
			if (outro != null && outro.Id != horario.Id)
				throw new WKBizException("Já existe um horário com o código " + horario.Codigo + ".");
			GravaObjeto(ref horario);
		}

		public void Exclui(Horario horario)
		{
			ExcluiObjeto(horario);
		}
	}
}
