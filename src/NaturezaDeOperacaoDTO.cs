/*
 * Holds one natureza de operação for the interface: activity and type flags, fiscal codes and
 * rates, and three lists of retentions, accounting rules and IBS/CBS parameters, whose items point
 * to accounts, stock groups, products and tax codes. Each type here has a static Copia that writes
 * fields from origem into destino and a Clona that creates a new instance and fills it through
 * Copia. Cloning the whole record therefore walks down every level and builds new nested objects
 * wherever a reference is set. Two lookup methods choose the accounting rule or IBS/CBS parameter
 * for a stock item, trying its product before its stock group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VO = Constants.VO;

namespace DataTransfer.DTO
{
	/// <summary>
	///   Data Transfer Object genérico. Utilizado para enviar ou receber dados da interface.
	///   Possui propriedades proprias que correspondem a campos de tabelas do banco de dados.
	///   NÃO utiliza atributos nem métodos relacionados com Entity.
	///</summary>
	#region Classe NaturezaDeOperacaoDTO

	public class NaturezaDeOperacaoDTO
	{
		#region Propriedades

		public int Id { get; set; }
		/// <summary>
		/// Copia assigns this array by reference, so a clone and its source share the same byte
		/// array.
		/// </summary>
		public byte[] TimeStamp { get; set; }
		public string Nome { get; set; }
		public string Descricao { get; set; }
		public bool IsAtiva { get; set; }
		public bool IsHabilitadoParaNFe { get; set; }
		public bool IsMovimentacaoDeMercadorias { get; set; }
		public bool IsContabilizavel { get; set; }
		public bool IsContratoDeVendaObrigatorio { get; set; }
		public bool IsMovimentacaoDeEstoque { get; set; }
		public bool IsDevolucao { get; set; }
		public bool IsGerarContasAReceber { get; set; }

		/// <summary>
		///   Indica a finalidade da Natureza de Operação: Entrada ou Saída.
		/// </summary>
		public int IdTipo { get; set; }

		/// <summary>
		/// Computed from IdTipo on every read and has no setter, so Copia carries it only through
		/// IdTipo; an IdTipo equal to neither constant makes both IsEntrada and IsSaida false.
		/// </summary>
		public bool IsEntrada
		{
			get { return IdTipo == (int)VO.TipoDeNaturezaDeOperacaoVO.Entrada.Id; }
		}

		public bool IsSaida
		{
			get { return IdTipo == (int)VO.TipoDeNaturezaDeOperacaoVO.Saida.Id; }
		}

		/// <summary>
		/// Nullable fields stay null when the operation does not set the value, and Copia passes
		/// that null through unchanged.
		/// </summary>
		public int? Cfop { get; set; }
		public string CEnqIpi { get; set; }
		public string CstIcms { get; set; }
		public string CstPis { get; set; }
		public string CstCofins { get; set; }
		public string CstIpi { get; set; }
		public string Csosn { get; set; }
		public string ModalidadeBcIcms { get; set; }
		public string ModalidadeBcIcmsSt { get; set; }
		public decimal? PercReducaoBcIcms { get; set; }
		public decimal? AliquotaIcms { get; set; }
		public decimal? AliquotaIcmsSt { get; set; }
		public decimal? AliquotaPis { get; set; }
		public decimal? AliquotaCofins { get; set; }
		public decimal? AliquotaIpi { get; set; }
		public decimal? AliquotaPisSt { get; set; }
		public decimal? AliquotaCofinsSt { get; set; }
		public string CodigoBeneficioFiscalUF { get; set; }
		public string InformacoesAdicionaisFisco { get; set; }

		/// <summary>
		/// Copia clones Retencoes, RegrasDeContabilizacao and ParametrosIbsCbs.
		/// </summary>
		public List<RetencaoDTO> Retencoes { get; set; }
		public List<RegraDeContabilizacaoDTO> RegrasDeContabilizacao { get; set; }
		/// <summary>
		/// Unlike the other two lists, this one may be null after Copia, but ObtemParametroIbsCbs
		/// reads it without a null check, so a lookup needs it set.
		/// </summary>
		public List<ParametroIbsCbsDTO> ParametrosIbsCbs { get; set; }

		#endregion Propriedades

		/// <summary>
		/// A retention with a percentage and a debit account; its Clona yields an object whose
		/// ContaDebito is a separate instance from the source's.
		/// </summary>
		public class RetencaoDTO
		{
			public int Id { get; set; }
			public int IdNaturezaDeOperacao { get; set; }
			public string Nome { get; set; }
			public decimal Percentagem { get; set; }

			public ContaContabilDTO ContaDebito { get; set; }

			/// <summary>
			/// ContaDebito is cloned when present and left null when absent.
			/// </summary>
			public static void Copia(RetencaoDTO origem, RetencaoDTO destino)
			{
				destino.ContaDebito = origem.ContaDebito?.Clona();
				destino.Id = origem.Id;
				destino.IdNaturezaDeOperacao = origem.IdNaturezaDeOperacao;
				destino.Nome = origem.Nome;
				destino.Percentagem = origem.Percentagem;
			}

			public RetencaoDTO Clona()
			{
				var novo = new RetencaoDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Links either a product, a stock group or neither to four accounts; which of Produto and
		/// GrupoDeEstoque is set decides the rule's precedence in ObtemRegraDeContabilizacao, and a
		/// rule with neither is the generic one.
		/// </summary>
		public class RegraDeContabilizacaoDTO
		{
			public int Id { get; set; }
			public int IdNaturezaDeOperacao { get; set; }

			public GrupoDeEstoqueDTO GrupoDeEstoque { get; set; }

			public ItemDeEstoqueDTO Produto { get; set; }

			public ContaContabilDTO ContaDebitoDoValorDaOperacao { get; set; }
			public ContaContabilDTO ContaCreditoDoValorDaOperacao { get; set; }

			public ContaContabilDTO ContaDebitoMovEstoque { get; set; }
			public ContaContabilDTO ContaCreditoMovEstoque { get; set; }

			/// <summary>
			/// Every reference member goes through ?. and Clona, so a null stays null and a set one
			/// becomes a new instance; editing the accounts of a copy leaves the source's accounts
			/// untouched.
			/// </summary>
			public static void Copia(RegraDeContabilizacaoDTO origem, RegraDeContabilizacaoDTO destino)
			{
				destino.ContaDebitoDoValorDaOperacao = origem.ContaDebitoDoValorDaOperacao?.Clona();
				destino.ContaCreditoDoValorDaOperacao = origem.ContaCreditoDoValorDaOperacao?.Clona();

				destino.ContaDebitoMovEstoque = origem.ContaDebitoMovEstoque?.Clona();
				destino.ContaCreditoMovEstoque = origem.ContaCreditoMovEstoque?.Clona();

				destino.Id = origem.Id;
				destino.IdNaturezaDeOperacao = origem.IdNaturezaDeOperacao;
				destino.Produto = origem.Produto?.Clona();
				destino.GrupoDeEstoque = origem.GrupoDeEstoque?.Clona();
			}

			public RegraDeContabilizacaoDTO Clona()
			{
				var novo = new RegraDeContabilizacaoDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Pairs a tax situation and class, plus a regular pair, scoped like the accounting rules
		/// by product, stock group or neither; lookup is done by ObtemParametroIbsCbs.
		/// </summary>
		public class ParametroIbsCbsDTO
		{
			public int Id { get; set; }
			public int IdNaturezaDeOperacao { get; set; }

			public SituacaoTributariaDTO SituacaoTributaria { get; set; }
			public ClasseTributariaDTO ClasseTributaria { get; set; }

			public SituacaoTributariaDTO SituacaoTributariaRegular { get; set; }
			public ClasseTributariaDTO ClasseTributariaRegular { get; set; }

			public GrupoDeEstoqueDTO GrupoDeEstoque { get; set; }
			public ItemDeEstoqueDTO Produto { get; set; }

			/// <summary>
			/// Same pattern as the rule copy: each reference member is cloned when present and left
			/// null when absent, then the ids are copied.
			/// </summary>
			public static void Copia(ParametroIbsCbsDTO origem, ParametroIbsCbsDTO destino)
			{
				destino.SituacaoTributaria = origem.SituacaoTributaria?.Clona();
				destino.ClasseTributaria = origem.ClasseTributaria?.Clona();

				destino.SituacaoTributariaRegular = origem.SituacaoTributariaRegular?.Clona();
				destino.ClasseTributariaRegular = origem.ClasseTributariaRegular?.Clona();

				destino.Id = origem.Id;
				destino.IdNaturezaDeOperacao = origem.IdNaturezaDeOperacao;
				destino.Produto = origem.Produto?.Clona();
				destino.GrupoDeEstoque = origem.GrupoDeEstoque?.Clona();
			}

			public ParametroIbsCbsDTO Clona()
			{
				var novo = new ParametroIbsCbsDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Leaf reference; its Id is the value the lookups compare with idGrupoDeEstoque, and Copia
		/// needs no deeper cloning because both fields are an int and an immutable string.
		/// </summary>
		public class GrupoDeEstoqueDTO
		{
			public int Id { get; set; }
			public string Nome { get; set; }

			public static void Copia(GrupoDeEstoqueDTO origem, GrupoDeEstoqueDTO destino)
			{
				destino.Id = origem.Id;
				destino.Nome = origem.Nome;
			}

			public GrupoDeEstoqueDTO Clona()
			{
				var novo = new GrupoDeEstoqueDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Leaf account reference used by retentions and rules; copying its four scalar or string
		/// fields is enough to make an independent copy.
		/// </summary>
		public class ContaContabilDTO
		{
			public int Id { get; set; }
			public string Classificacao { get; set; }
			public string Nome { get; set; }
			public int CodigoReduzido { get; set; }

			public static void Copia(ContaContabilDTO origem, ContaContabilDTO destino)
			{
				destino.Classificacao = origem.Classificacao;
				destino.CodigoReduzido = origem.CodigoReduzido;
				destino.Id = origem.Id;
				destino.Nome = origem.Nome;
			}

			public ContaContabilDTO Clona()
			{
				var novo = new ContaContabilDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Leaf product reference; its Id is compared with idItemDeEstoque when a rule or parameter
		/// is chosen.
		/// </summary>
		public class ItemDeEstoqueDTO
		{
			public int Id { get; set; }
			public string Nome { get; set; }

			public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
			{
				destino.Id = origem.Id;
				destino.Nome = origem.Nome;
			}

			public ItemDeEstoqueDTO Clona()
			{
				var novo = new ItemDeEstoqueDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Leaf tax situation with Id and Codigo, cloned by plain field assignment.
		/// </summary>
		public class SituacaoTributariaDTO
		{
			public int Id { get; set; }
			public string Codigo { get; set; }

			public static void Copia(SituacaoTributariaDTO origem, SituacaoTributariaDTO destino)
			{
				destino.Id = origem.Id;
				destino.Codigo = origem.Codigo;
			}

			public SituacaoTributariaDTO Clona()
			{
				var novo = new SituacaoTributariaDTO();
				Copia(this, novo);
				return novo;
			}
		}

		/// <summary>
		/// Leaf tax class with Id and Codigo, cloned by plain field assignment.
		/// </summary>
		public class ClasseTributariaDTO
		{
			public int Id { get; set; }
			public string Codigo { get; set; }

			public static void Copia(ClasseTributariaDTO origem, ClasseTributariaDTO destino)
			{
				destino.Id = origem.Id;
				destino.Codigo = origem.Codigo;
			}

			public ClasseTributariaDTO Clona()
			{
				var novo = new ClasseTributariaDTO();
				Copia(this, novo);
				return novo;
			}
		}

		#region Métodos

		/// <summary>
		/// Picks the rule by precedence: first one for the product, then one for the stock group,
		/// then the generic rule with neither set. A null id matches no product or group rule.
		/// RegrasDeContabilizacao must not be null.
		/// </summary>
		public RegraDeContabilizacaoDTO ObtemRegraDeContabilizacao(int? idItemDeEstoque, int? idGrupoDeEstoque)
		{
			// Example with rules in order A (product 7), B (group 3), C (neither): (7, 3) returns
			// A, (8, 3) returns B, (8, null) and (null, null) return C, and with no C (8, 5)
			// returns null. Within each pass the first match in list order wins. A rule with both
			// a product and a group set can match on either pass, and it is never the generic one.
			return RegrasDeContabilizacao.FirstOrDefault(r => idItemDeEstoque != null && r.Produto?.Id == idItemDeEstoque)
				?? RegrasDeContabilizacao.FirstOrDefault(r => idGrupoDeEstoque != null && r.GrupoDeEstoque?.Id == idGrupoDeEstoque)
				?? RegrasDeContabilizacao.FirstOrDefault(r => r.GrupoDeEstoque?.Id == null && r.Produto?.Id == null);
		}

		/// <summary>
		/// Example with parameters P (product 7) and G (neither): (7, null) returns P, (8, null)
		/// returns null, and (null, null) returns G.
		/// </summary>
		public ParametroIbsCbsDTO ObtemParametroIbsCbs(int? idItemDeEstoque, int? idGrupoDeEstoque)
		{
			// With both ids null, only a parameter that has neither product nor group is accepted;
			// this takes the generic parameter directly.
			if (idItemDeEstoque == null && idGrupoDeEstoque == null)
			{
				return ParametrosIbsCbs.FirstOrDefault(p => p.GrupoDeEstoque?.Id == null && p.Produto?.Id == null);
			}

			// Product match first, then group match. There is no generic fallback here, so an item
			// whose product and group have no parameter gets null even when a generic parameter
			// exists. A null id matches no product or group entry, as in ObtemRegraDeContabilizacao.
			return ParametrosIbsCbs.FirstOrDefault(p => idItemDeEstoque != null && p.Produto?.Id == idItemDeEstoque)
				?? ParametrosIbsCbs.FirstOrDefault(p => idGrupoDeEstoque != null && p.GrupoDeEstoque?.Id == idGrupoDeEstoque);
		}

		#endregion Métodos

		/// <summary>
		/// Scalars are written first and the lists last, replacing whatever lists destino held
		/// rather than merging into them; if a rule or retention list is null, the exception comes
		/// after the scalars of destino have already been overwritten.
		/// </summary>
		public static void Copia(NaturezaDeOperacaoDTO origem, NaturezaDeOperacaoDTO destino)
		{
			destino.Descricao = origem.Descricao;
			destino.Id = origem.Id;
			destino.IdTipo = origem.IdTipo;
			destino.IsAtiva = origem.IsAtiva;
			destino.IsContabilizavel = origem.IsContabilizavel;
			destino.IsContratoDeVendaObrigatorio = origem.IsContratoDeVendaObrigatorio;
			destino.IsDevolucao = origem.IsDevolucao;
			destino.IsHabilitadoParaNFe = origem.IsHabilitadoParaNFe;
			destino.IsMovimentacaoDeEstoque = origem.IsMovimentacaoDeEstoque;
			destino.IsMovimentacaoDeMercadorias = origem.IsMovimentacaoDeMercadorias;
			destino.IsGerarContasAReceber = origem.IsGerarContasAReceber;
			destino.Nome = origem.Nome;
			destino.TimeStamp = origem.TimeStamp;
			destino.Cfop = origem.Cfop;
			destino.CEnqIpi = origem.CEnqIpi;
			destino.CstIcms = origem.CstIcms;
			destino.CstPis = origem.CstPis;
			destino.CstCofins = origem.CstCofins;
			destino.CstIpi = origem.CstIpi;
			destino.Csosn = origem.Csosn;
			destino.ModalidadeBcIcms = origem.ModalidadeBcIcms;
			destino.ModalidadeBcIcmsSt = origem.ModalidadeBcIcmsSt;
			destino.PercReducaoBcIcms = origem.PercReducaoBcIcms;
			destino.AliquotaIcms = origem.AliquotaIcms;
			destino.AliquotaIcmsSt = origem.AliquotaIcmsSt;
			destino.AliquotaPis = origem.AliquotaPis;
			destino.AliquotaCofins = origem.AliquotaCofins;
			destino.AliquotaIpi = origem.AliquotaIpi;
			destino.AliquotaPisSt = origem.AliquotaPisSt;
			destino.AliquotaCofinsSt = origem.AliquotaCofinsSt;
			destino.CodigoBeneficioFiscalUF = origem.CodigoBeneficioFiscalUF;
			destino.InformacoesAdicionaisFisco = origem.InformacoesAdicionaisFisco;

			// The rule and retention lists are projected into new lists of cloned items; a null one
			// in the source throws. A null ParametrosIbsCbs stays null.
			destino.RegrasDeContabilizacao = origem.RegrasDeContabilizacao.Select(r => r.Clona()).ToList();
			destino.Retencoes = origem.Retencoes.Select(r => r.Clona()).ToList();
			destino.ParametrosIbsCbs = origem.ParametrosIbsCbs?.Select(p => p.Clona()).ToList();
		}

		/// <summary>
		/// Deep copy through Copia; it carries the same limits on null lists.
		/// </summary>
		public NaturezaDeOperacaoDTO Clona()
		{
			var novo = new NaturezaDeOperacaoDTO();
			Copia(this, novo);
			return novo;
		}
	}

	#endregion Classe NaturezaDeOperacaoDTO
}
