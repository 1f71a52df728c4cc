/*
 * Holds the settings of a purchase-requisition filter: one switch per criterion, lists of company
 * and cost-center ids, an emission period and one flag per status. Three read-only properties turn
 * the status flags into lists of status labels, rebuilt on every read. Copia writes every stored
 * setting of one instance onto another, and Clona pairs it with a fresh instance to produce a
 * copy. The label lists are never copied, since they follow from the flags.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
	public class FiltroDeRequisicoesDeComprasDTO
	{
		/// <summary>
		/// Each switch only records whether its criterion is in use; nothing in this class ties it
		/// to the matching ids, period or status flags.
		/// </summary>
		public bool IsFiltrarEmpresas { get; set; }
		public bool IsFiltrarCentrosDeCustos { get; set; }
		public bool IsFiltrarPeriodoDeEmissao { get; set; }
		public bool IsFiltrarSituacoesDasRequisicoes { get; set; }
		public bool IsFiltrarSituacoesDasCompras { get; set; }
		public bool IsFiltrarSituacoesDasEntregas { get; set; }

		public List<int> IdsEmpresas { get; set; }
		public List<int> IdsCentrosDeCustos { get; set; }

		public BasicPeriodoDTO PeriodoDeEmissao { get; set; }

		public bool IsConsiderarAguardandoSolicitacaoDePreAprovacao { get; set; }
		public bool IsConsiderarAguardandoPreAprovacao { get; set; }
		public bool IsConsiderarAguardandoAprovacao { get; set; }
		public bool IsConsiderarAguardandoProvidenciasParaPreAprovacao { get; set; }
		public bool IsConsiderarAguardandoProvidenciasParaAprovacao { get; set; }
		public bool IsConsiderarAprovadas { get; set; }
		public bool IsConsiderarReprovadas { get; set; }
		public bool IsConsiderarCanceladas { get; set; }

		public bool IsConsiderarComprasNaoIniciadas { get; set; }
		public bool IsConsiderarComprasEmAndamento { get; set; }
		public bool IsConsiderarComprasConcluidas { get; set; }
		public bool IsConsiderarComprasEncerradas { get; set; }

		public bool IsConsiderarEntregasNaoIniciadas { get; set; }
		public bool IsConsiderarEntregasEmAndamento { get; set; }
		public bool IsConsiderarEntregasConcluidas { get; set; }
		public bool IsConsiderarEntregasEncerradas { get; set; }

		/// <summary>
		/// Each read builds a new list, so changes made to the returned list are not kept; labels
		/// follow the order of the checks below, not the order the flags were set, and with no flag
		/// set the list is empty. Example: IsConsiderarAprovadas and IsConsiderarCanceladas true
		/// give "Aprovada" then "Cancelada".
		/// </summary>
		public List<string> SituacoesDasRequisicoes
		{
			get
			{
				List<string> ret = new List<string>();
				if (this.IsConsiderarAguardandoSolicitacaoDePreAprovacao) ret.Add("Aguardando solicitação de pré-aprovação");
				if (this.IsConsiderarAguardandoPreAprovacao) ret.Add("Aguardando pré-aprovação");
				if (this.IsConsiderarAguardandoAprovacao) ret.Add("Aguardando aprovação");
				if (this.IsConsiderarAguardandoProvidenciasParaPreAprovacao) ret.Add("Aguardando providências para pré-aprovação");
				if (this.IsConsiderarAguardandoProvidenciasParaAprovacao) ret.Add("Aguardando providências para aprovação");
				if (this.IsConsiderarAprovadas) ret.Add("Aprovada");
				if (this.IsConsiderarReprovadas) ret.Add("Reprovada");
				if (this.IsConsiderarCanceladas) ret.Add("Cancelada");
				return ret;
			}
		}
		public List<string> SituacoesDasCompras
		{
			get
			{
				List<string> ret = new List<string>();
				if (this.IsConsiderarComprasNaoIniciadas) ret.Add("Não iniciada");
				if (this.IsConsiderarComprasEmAndamento) ret.Add("Em andamento");
				if (this.IsConsiderarComprasConcluidas) ret.Add("Concluída");
				if (this.IsConsiderarComprasEncerradas) ret.Add("Encerrada");
				return ret;
			}
		}
		/// <summary>
		/// Uses the same four labels as SituacoesDasCompras, so a label alone does not tell which
		/// of the two lists it came from.
		/// </summary>
		public List<string> SituacoesDasEntregas
		{
			get
			{
				List<string> ret = new List<string>();
				if (this.IsConsiderarEntregasNaoIniciadas) ret.Add("Não iniciada");
				if (this.IsConsiderarEntregasEmAndamento) ret.Add("Em andamento");
				if (this.IsConsiderarEntregasConcluidas) ret.Add("Concluída");
				if (this.IsConsiderarEntregasEncerradas) ret.Add("Encerrada");
				return ret;
			}
		}

		/// <summary>
		/// Both arguments must be non-null, otherwise the first assignment throws
		/// NullReferenceException; every stored setting of destino is overwritten, and a new
		/// property must get its own line here or Clona will leave it at its default.
		/// </summary>
		public static void Copia(FiltroDeRequisicoesDeComprasDTO origem, FiltroDeRequisicoesDeComprasDTO destino)
		{
			destino.IsFiltrarCentrosDeCustos = origem.IsFiltrarCentrosDeCustos;
			destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
			destino.IsFiltrarPeriodoDeEmissao = origem.IsFiltrarPeriodoDeEmissao;
			destino.IsFiltrarSituacoesDasCompras = origem.IsFiltrarSituacoesDasCompras;
			destino.IsFiltrarSituacoesDasEntregas = origem.IsFiltrarSituacoesDasEntregas;
			destino.IsFiltrarSituacoesDasRequisicoes = origem.IsFiltrarSituacoesDasRequisicoes;
			// A null IdsEmpresas or a null IdsCentrosDeCustos becomes an
			// empty list.
			destino.IdsEmpresas = origem.IdsEmpresas == null ? new List<int>() : origem.IdsEmpresas.ToList();
			destino.IdsCentrosDeCustos = origem.IdsCentrosDeCustos == null ? new List<int>() : origem.IdsCentrosDeCustos.ToList();
			// A null origem.PeriodoDeEmissao stays null.
			destino.PeriodoDeEmissao = origem.PeriodoDeEmissao?.Clone();
			// The flag assignments are independent of each other, so their order here does not
			// matter.
			destino.IsConsiderarAguardandoSolicitacaoDePreAprovacao = origem.IsConsiderarAguardandoSolicitacaoDePreAprovacao;
			destino.IsConsiderarAguardandoPreAprovacao = origem.IsConsiderarAguardandoPreAprovacao;
			destino.IsConsiderarAguardandoAprovacao = origem.IsConsiderarAguardandoAprovacao;
			destino.IsConsiderarAguardandoProvidenciasParaPreAprovacao = origem.IsConsiderarAguardandoProvidenciasParaPreAprovacao;
			destino.IsConsiderarAguardandoProvidenciasParaAprovacao = origem.IsConsiderarAguardandoProvidenciasParaAprovacao;
			destino.IsConsiderarAprovadas = origem.IsConsiderarAprovadas;
			destino.IsConsiderarReprovadas = origem.IsConsiderarReprovadas;
			destino.IsConsiderarCanceladas = origem.IsConsiderarCanceladas;
			destino.IsConsiderarComprasConcluidas = origem.IsConsiderarComprasConcluidas;
			destino.IsConsiderarComprasEmAndamento = origem.IsConsiderarComprasEmAndamento;
			destino.IsConsiderarComprasNaoIniciadas = origem.IsConsiderarComprasNaoIniciadas;
			destino.IsConsiderarComprasEncerradas = origem.IsConsiderarComprasEncerradas;
			destino.IsConsiderarEntregasConcluidas = origem.IsConsiderarEntregasConcluidas;
			destino.IsConsiderarEntregasEmAndamento = origem.IsConsiderarEntregasEmAndamento;
			destino.IsConsiderarEntregasNaoIniciadas = origem.IsConsiderarEntregasNaoIniciadas;
			destino.IsConsiderarEntregasEncerradas = origem.IsConsiderarEntregasEncerradas;
		}

		/// <summary>
		/// Because this is the source, only the new instance needs creating; the result shares no
		/// id list with this filter.
		/// </summary>
		public FiltroDeRequisicoesDeComprasDTO Clona()
		{
			FiltroDeRequisicoesDeComprasDTO ret = new FiltroDeRequisicoesDeComprasDTO();
			FiltroDeRequisicoesDeComprasDTO.Copia(this, ret);
			return ret;
		}
	} // class : FiltroDeRequisicoesDeComprasDTO
}
