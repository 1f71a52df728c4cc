/*
 * Pins the arithmetic and lookup rules of finance and tax DTOs with xUnit. It covers splitting a
 * total into installments with a one-cent correction, the next due date under a grace period, the
 * receivable amount, service-contract installment totals and exclusion bookkeeping, payroll net
 * pay, postings and commitments, purchase-invoice withholdings and CFOP matching. Each test builds
 * its DTOs in memory through small static builders and asserts on what the DTO methods and
 * properties return. The payroll tests share the static Eventos and Parametros fixtures and run
 * the steps through Calcula in one fixed order: net value, postings, posting totals, then
 * commitments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	/// <summary>Installments, due dates, contracts, payroll, withholdings and CFOP as callers use them.</summary>
	public class FinanceiroFiscalTests
	{
		// ---- Installments, due dates, contracts, payroll ----

		static ParcelamentoDTO Parcelamento(decimal total, int parcelas) => new ParcelamentoDTO
		{
			ValorTotal = total,
			NumeroDeParcelas = parcelas,
			Parcelas = Enumerable.Range(1, parcelas).Select(n => new ParcelamentoDTO.ParcelaDTO { Numero = n }).ToList()
		};

		/// <summary>
		/// 100 / 3 = 33.333... rounds to 33.33, and three of them make 99.99, so the missing cent
		/// is added to the first installment, giving 33.34 and a sum of exactly 100.
		/// </summary>
		[Fact]
		public void ParcelamentoDivideEPoeORestoNaPrimeiraParcela()
		{
			var parcelamento = Parcelamento(100m, 3);
			// The builder pre-creates one ParcelaDTO per installment, numbered from 1, and the
			// call fills in their Valor from ValorTotal and NumeroDeParcelas.
			parcelamento.CalculaValorDasParcelas();
			Assert.Equal(new[] { 33.34m, 33.33m, 33.33m }, parcelamento.Parcelas.Select(p => p.Valor));
		}

		/// <summary>
		/// The correction is signed: it raises the first installment when rounding falls short and
		/// lowers it when rounding overshoots, so in both tests the installments add up to
		/// ValorTotal, here 66.66 + 66.67 + 66.67 = 200.
		/// </summary>
		[Fact]
		public void ParcelamentoArredondadoParaCimaBaixaAPrimeiraParcela()
		{
			// 200 / 3 = 66.666... rounds to 66.67; three of them make 200.01, so the first loses a cent.
			var parcelamento = Parcelamento(200m, 3);
			parcelamento.CalculaValorDasParcelas();
			Assert.Equal(new[] { 66.66m, 66.67m, 66.67m }, parcelamento.Parcelas.Select(p => p.Valor));
		}

		/// <summary>
		/// The grace check is inclusive: a gap equal to the grace days still keeps this month's due
		/// day.
		/// </summary>
		[Fact]
		public void ContaCorrenteVenceNoDiaDaContaQuandoACarenciaCabe()
		{
			// From 05/03 to 10/03 are 5 days, exactly the grace period.
			var conta = new ContaCorrenteDTO { DiaDeVencimento = 10 };
			Assert.Equal(new DateTime(2024, 3, 10), conta.ProximoVencimentoComCarencia(new DateTime(2024, 3, 5), 5));
		}

		/// <summary>
		/// A null or zero DiaDeVencimento means there is no fixed due day, so the base date comes
		/// back unchanged even with a 30-day grace that it does not meet.
		/// </summary>
		[Fact]
		public void ContaCorrenteSemDiaDeVencimentoVenceNaPropriaDataBase()
		{
			var dataBase = new DateTime(2024, 3, 5);
			Assert.Equal(dataBase, new ContaCorrenteDTO().ProximoVencimentoComCarencia(dataBase, 30));
			Assert.Equal(dataBase, new ContaCorrenteDTO { DiaDeVencimento = 0 }.ProximoVencimentoComCarencia(dataBase, 30));
		}

		/// <summary>
		/// The third case needs both moves in one call: day 10 has already passed on the 28th,
		/// giving day 10 of the next month, and that is only 13 days away, short of 20, so it moves
		/// one month more.
		/// </summary>
		[Fact]
		public void ContaCorrentePulaUmMesPorDiaPassadoEOutroPorCarenciaCurta()
		{
			var conta = new ContaCorrenteDTO { DiaDeVencimento = 10 };
			// Day 10 already passed on 15/03: next is 10/04.
			Assert.Equal(new DateTime(2024, 4, 10), conta.ProximoVencimentoComCarencia(new DateTime(2024, 3, 15), 0));
			// 05/03 to 10/03 is 5 days, under 6: 10/04.
			Assert.Equal(new DateTime(2024, 4, 10), conta.ProximoVencimentoComCarencia(new DateTime(2024, 3, 5), 6));
			// 28/03: 10/04 is 13 days away, under 20: 10/05.
			Assert.Equal(new DateTime(2024, 5, 10), conta.ProximoVencimentoComCarencia(new DateTime(2024, 3, 28), 20));
		}

		/// <summary>
		/// A due day past the end of the month is clamped to that month's last day (29 in a
		/// leap-year February, 30 in April), and the clamp is worked out per month, so moving on to
		/// May brings back day 31.
		/// </summary>
		[Fact]
		public void ContaCorrenteComDiaAlemDoFimDoMesVenceNoUltimoDia()
		{
			var conta = new ContaCorrenteDTO { DiaDeVencimento = 31 };
			Assert.Equal(new DateTime(2024, 2, 29), conta.ProximoVencimentoComCarencia(new DateTime(2024, 2, 10), 0));
			Assert.Equal(new DateTime(2023, 4, 30), conta.ProximoVencimentoComCarencia(new DateTime(2023, 4, 1), 0));
			// 25/04 is 5 days from 30/04, under 10: the next month keeps day 31.
			Assert.Equal(new DateTime(2023, 5, 31), conta.ProximoVencimentoComCarencia(new DateTime(2023, 4, 25), 10));
		}

		/// <summary>
		/// Valor adds interest, fine and exchange variation to the principal and subtracts the
		/// discounts: 1000 - 50 + 10 + 20 + 5 = 985.
		/// </summary>
		[Fact]
		public void AprovacaoDeContaAReceberSomaJurosMultaEVariacaoEDeduzDescontos()
		{
			var conta = new AprovacaoDTO.ContaAReceberDTO { ValorPrincipal = 1000, ValorDosDescontosAAplicar = 50, ValorDosJurosAReceber = 10, ValorDaMultaAReceber = 20, ValorDaVariacaoCambial = 5 };
			Assert.Equal(985m, conta.Valor);
		}

		/// <summary>
		/// An Id of 0 marks an installment not yet saved, which the exclusion tests show is dropped
		/// without being remembered; situacao and nota stay null unless given.
		/// </summary>
		static ContratoDeServicosDTO.ParcelaDTO Parcela(int id, decimal valor, string situacao = null, string nota = null) =>
			new ContratoDeServicosDTO.ParcelaDTO { Id = id, Valor = valor, Situacao = situacao, NumeroDaNotaFiscal = nota };

		[Fact]
		public void ContratoSomaAsParcelasAoAdicionarMudarOValorESubstituir()
		{
			var item = new ContratoDeServicosDTO.ItemDTO();
			var a = Parcela(0, 100m);
			var b = Parcela(0, 50.50m);
			item.AdicionaParcelas(new[] { a, b });
			Assert.Equal(150.50m, item.ValorTotalDasParcelas);
			// Adding an installment also sets its Item back-reference to the owning item.
			Assert.Same(item, b.Item);

			var c = Parcela(0, 20m);
			item.AdicionaParcela(c);
			Assert.Equal(170.50m, item.ValorTotalDasParcelas);

			// The item follows a change to an installment's Valor made after it was added, with no
			// call on the item: 170.50 - 20.50 = 150.
			b.Valor = 30m;
			Assert.Equal(150m, item.ValorTotalDasParcelas);

			// Replacing c (20) with an installment of 5 lowers the total by 15, to 135.
			item.SubstituiParcela(c, Parcela(0, 5m));
			Assert.Equal(135m, item.ValorTotalDasParcelas);
			// Replacing an installment the item does not hold changes nothing: the new one is not
			// appended, so the total stays 135 and the count stays 3.
			item.SubstituiParcela(Parcela(0, 999m), Parcela(0, 1m));
			Assert.Equal(135m, item.ValorTotalDasParcelas);
			Assert.Equal(3, item.Parcelas.Count);
		}

		/// <summary>
		/// An installment with a NumeroDaNotaFiscal is not excluded, so the first call leaves the
		/// total at 150; a saved installment (Id 2) is removed and kept in ParcelasExcluidas, while
		/// a new one (Id 0) is only removed.
		/// </summary>
		[Fact]
		public void ContratoExcluiParcelaSemNotaELembraSoAsSalvas()
		{
			var item = new ContratoDeServicosDTO.ItemDTO();
			var comNota = Parcela(1, 100m, nota: "123");
			var salva = Parcela(2, 40m);
			var nova = Parcela(0, 10m);
			item.AdicionaParcelas(new[] { comNota, salva, nova });

			item.ExcluiParcela(comNota);
			Assert.Equal(150m, item.ValorTotalDasParcelas);
			item.ExcluiParcela(salva);
			item.ExcluiParcela(nova);
			Assert.Equal(new[] { comNota }, item.Parcelas);
			Assert.Equal(new[] { salva }, item.ParcelasExcluidas);
			Assert.Equal(100m, item.ValorTotalDasParcelas);
		}

		/// <summary>
		/// ExcluiParcelasNaoFaturadas keeps the installments whose Situacao is "Faturado" or
		/// "Compensado" and removes the rest, including the one with no Situacao; only the saved
		/// one (Id 3) lands in ParcelasExcluidas, and the total drops to 100 + 50 = 150.
		/// </summary>
		[Fact]
		public void ContratoExcluiParcelasNaoFaturadasEItensLembrandoSoOsSalvos()
		{
			var item = new ContratoDeServicosDTO.ItemDTO { Id = 9 };
			var faturada = Parcela(1, 100m, "Faturado");
			var compensada = Parcela(2, 50m, "Compensado");
			var aberta = Parcela(3, 30m, "Aberto");
			item.AdicionaParcelas(new[] { faturada, aberta, compensada, Parcela(0, 20m) });

			item.ExcluiParcelasNaoFaturadas();
			Assert.Equal(new[] { faturada, compensada }, item.Parcelas);
			Assert.Equal(new[] { aberta }, item.ParcelasExcluidas);
			Assert.Equal(150m, item.ValorTotalDasParcelas);

			var contrato = new ContratoDeServicosDTO();
			var novo = new ContratoDeServicosDTO.ItemDTO();
			// ExcluiItem follows the same rule for items: the saved item (Id 9) is remembered in
			// ItensExcluidos, and the new one (Id 0) is only removed.
			contrato.AdicionaItens(new[] { item, novo });
			contrato.ExcluiItem(item);
			contrato.ExcluiItem(novo);
			Assert.Empty(contrato.Itens);
			Assert.Equal(new[] { item }, contrato.ItensExcluidos);
		}

		/// <summary>
		/// Three earnings, two on account 10 and one of 200 with no account (0); one 330 deduction
		/// on account 31; a 280 tax debiting 30 and crediting 31, and a zero tax. Itens and
		/// Compromissos start empty for the calculation to fill.
		/// </summary>
		static FolhaDePagamentoDTO Folha() => new FolhaDePagamentoDTO
		{
			Categoria = "Mensal",
			IdFuncionario = 77,
			Proventos = new BindingList<FolhaDePagamentoDTO.Provento>
			{
				new FolhaDePagamentoDTO.Provento { Valor = 3000m, IdContaContabil = 10 },
				new FolhaDePagamentoDTO.Provento { Valor = 500m, IdContaContabil = 10 },
				new FolhaDePagamentoDTO.Provento { Valor = 200m, IdContaContabil = 0 }
			},
			Descontos = new BindingList<FolhaDePagamentoDTO.Desconto> { new FolhaDePagamentoDTO.Desconto { Valor = 330m, IdContaContabil = 31 } },
			Tributos = new BindingList<FolhaDePagamentoDTO.Tributo>
			{
				new FolhaDePagamentoDTO.Tributo { Valor = 280m, IdContaDebito = 30, IdContaCredito = 31 },
				new FolhaDePagamentoDTO.Tributo { Valor = 0m, IdContaDebito = 40, IdContaCredito = 41 }
			},
			Itens = new BindingList<FolhaDePagamentoDTO.Item>(),
			Compromissos = new BindingList<FolhaDePagamentoDTO.Compromisso>()
		};

		/// <summary>
		/// The net-pay credit account comes from the "Líquido a pagar" event whose Categoria
		/// matches the payroll's, so "Mensal" selects 50, not the vacation event's 51; Contas gives
		/// account 50 the short code and name used in NomeDaContaContabil.
		/// </summary>
		static readonly EventosDeFolhaDePagamentoDTO Eventos = new EventosDeFolhaDePagamentoDTO
		{
			Eventos = new List<EventosDeFolhaDePagamentoDTO.Evento>
			{
				new EventosDeFolhaDePagamentoDTO.Evento { Tipo = "Líquido a pagar", Categoria = "Férias", IdContaCreditoLiquidoAPagar = 51 },
				new EventosDeFolhaDePagamentoDTO.Evento { Tipo = "Líquido a pagar", Categoria = "Mensal", IdContaCreditoLiquidoAPagar = 50 }
			},
			Contas = new List<EventosDeFolhaDePagamentoDTO.Conta> { new EventosDeFolhaDePagamentoDTO.Conta { Id = 50, CodigoReduzido = 150, Nome = "Salários a pagar" } }
		};

		/// <summary>
		/// Map posting accounts to the supplier on each commitment; account 50 falls back to
		/// supplier 900 when the payroll has no IdFuncionario.
		/// </summary>
		static readonly ParametroDeFolhaDePagamentoDTO[] Parametros =
		{
			new ParametroDeFolhaDePagamentoDTO { IdContaContabil = 50, IdFornecedor = 900 },
			new ParametroDeFolhaDePagamentoDTO { IdContaContabil = 31, IdFornecedor = 901 },
			new ParametroDeFolhaDePagamentoDTO { IdContaContabil = 30, IdFornecedor = 902 }
		};

		static void Calcula(FolhaDePagamentoDTO folha)
		{
			folha.CalculaValorLiquido();
			folha.CalculaItens(Eventos);
			folha.CalculaTotalDosItens();
			folha.CalculaCompromissos(Parametros, Eventos);
		}

		/// <summary>
		/// Single throws on zero or several matches, so each lookup also checks that there is
		/// exactly one commitment per account.
		/// </summary>
		static FolhaDePagamentoDTO.Compromisso Compromisso(FolhaDePagamentoDTO folha, int conta) =>
			folha.Compromissos.Single(c => c.IdContaContabil == conta);

		[Fact]
		public void FolhaDePagamentoTotalizaLiquidoLancamentosECompromissos()
		{
			var folha = Folha();
			Calcula(folha);
			// Earnings and deduction totals are not part of Calcula; the earnings total of 3700
			// includes the 200 that has no account.
			folha.CalculaTotalDosProventos();
			folha.CalculaTotalDosDescontos();

			// Net 3000 + 500 + 200 - 330; the 200 without account posts nothing, the zero tax neither.
			Assert.Equal(3370m, folha.ValorTotalLiquido);
			Assert.Equal(3700m, folha.ValorTotalDosProventos);
			Assert.Equal(330m, folha.ValorTotalDosDescontos);
			// Postings merge entries with the same account and nature: debit 10 is 3000 + 500,
			// credit 31 is the 330 deduction plus the 280 tax, and credit 50 is the net pay.
			// Debits total 3500 + 280 = 3780 and credits 610 + 3370 = 3980.
			Assert.Equal(new[] { "DEBITO 10 3500", "CREDITO 31 610", "CREDITO 50 3370", "DEBITO 30 280" },
				folha.Itens.Select(i => $"{i.Natureza} {i.IdContaContabil} {i.Valor:0}"));
			Assert.Equal("150 - Salários a pagar", folha.Itens[2].NomeDaContaContabil);
			Assert.Equal(3780m, folha.ValorTotalDosDebitos);
			Assert.Equal(3980m, folha.ValorTotalDosCreditos);

			// Credits add, debits subtract; the net-pay account is paid to the employee.
			Assert.Equal(610m, Compromisso(folha, 31).Valor);
			Assert.Equal(901, Compromisso(folha, 31).IdFornecedor);
			Assert.Equal(3370m, Compromisso(folha, 50).Valor);
			// The net-pay commitment goes to the employee, IdFuncionario 77, instead of supplier
			// 900 mapped to account 50; the total is 610 + 3370 - 280 = 3700.
			Assert.Equal(77, Compromisso(folha, 50).IdFornecedor);
			Assert.Equal(-280m, Compromisso(folha, 30).Valor);
			Assert.Equal(3700m, folha.ValorTotalDosCompromissos);
		}

		/// <summary>
		/// Recalculating after a change updates the existing posting and commitment objects instead
		/// of adding new ones or adding onto their old values: debit 3100 + 500 = 3600, net 3470,
		/// commitments 610 + 3470 - 280 = 3800.
		/// </summary>
		[Fact]
		public void FolhaDePagamentoRecalculadaReaproveitaSemSomarDeNovo()
		{
			var folha = Folha();
			Calcula(folha);
			var debito = folha.Itens[0];
			var liquido = Compromisso(folha, 50);

			folha.Proventos[0].Valor = 3100m;
			folha.IdFuncionario = null;
			Calcula(folha);

			Assert.Same(debito, folha.Itens[0]);
			Assert.Equal(3600m, debito.ValorDebito);
			Assert.Same(liquido, Compromisso(folha, 50));
			Assert.Equal(3470m, liquido.Valor);
			// With IdFuncionario cleared, the net-pay commitment falls back to the supplier mapped
			// to account 50.
			Assert.Equal(900, liquido.IdFornecedor);
			Assert.Equal(3800m, folha.ValorTotalDosCompromissos);
		}

		// ---- Withholdings, CFOP ----

		static NotaFiscalDeCompraDTO NotaComRetencoes(params NotaFiscalDeCompraDTO.RetencaoDTO[] retencoes) =>
			new NotaFiscalDeCompraDTO { Retencoes = new NotaFiscalDeCompraDTO.RetencoesDeImpostosDTO { Itens = retencoes.ToList() } };

		/// <summary>
		/// ExtraiRetencao finds the withholding by NomeDoImposto and returns null when no item
		/// carries that name.
		/// </summary>
		[Fact]
		public void NotaDeCompraExtraiARetencaoPeloNomeDoImposto()
		{
			var pis = new NotaFiscalDeCompraDTO.RetencaoDTO { NomeDoImposto = "PIS" };
			var nota = NotaComRetencoes(new NotaFiscalDeCompraDTO.RetencaoDTO { NomeDoImposto = "IRRF" }, pis);
			Assert.Same(pis, nota.ExtraiRetencao("PIS"));
			Assert.Null(nota.ExtraiRetencao("ISS"));
		}

		/// <summary>
		/// MergeRetencoes rebuilds the list in the order of the requested names: existing
		/// withholdings stay the same objects with their values, missing ones are created with Id 0
		/// and Valor 0, and any not requested, here PIS, are dropped.
		/// </summary>
		[Fact]
		public void NotaDeCompraMergeRetencoesGuardaAsPedidasNaOrdemECriaAsQueFaltam()
		{
			var irrf = new NotaFiscalDeCompraDTO.RetencaoDTO { Id = 5, NomeDoImposto = "IRRF", Percentagem = 1.5m, Valor = 15m };
			var csll = new NotaFiscalDeCompraDTO.RetencaoDTO { Id = 7, NomeDoImposto = "CSLL", Valor = 10m };
			var nota = NotaComRetencoes(irrf, new NotaFiscalDeCompraDTO.RetencaoDTO { Id = 6, NomeDoImposto = "PIS" }, csll);

			nota.MergeRetencoes(new[] { "CSLL", "IRRF", "COFINS" });

			Assert.Equal(new[] { "CSLL", "IRRF", "COFINS" }, nota.Retencoes.Itens.Select(r => r.NomeDoImposto));
			Assert.Same(csll, nota.Retencoes.Itens[0]);
			Assert.Same(irrf, nota.Retencoes.Itens[1]);
			Assert.Equal(15m, irrf.Valor);
			Assert.Equal(0, nota.Retencoes.Itens[2].Id);
			Assert.Equal(0m, nota.Retencoes.Itens[2].Valor);
			Assert.Null(nota.ExtraiRetencao("PIS"));
		}

		/// <summary>
		/// CorrespondenteCfop needs both Atividade and Procedencia to match, and the earlier of
		/// several matches wins (1102 before 1403); it returns null when nothing matches or the
		/// list was never set.
		/// </summary>
		[Fact]
		public void CfopCorrespondentePedeAtividadeEProcedenciaEOPrimeiroVence()
		{
			var primeiro = new CfopDTO.CfopCorrespondente { Id = 1102, Atividade = "Comércio", Procedencia = "Interna" };
			var cfop = new CfopDTO
			{
				CfopsCorrespondentes = new BindingList<CfopDTO.CfopCorrespondente>
				{
					new CfopDTO.CfopCorrespondente { Id = 2102, Atividade = "Comércio", Procedencia = "Interestadual" },
					new CfopDTO.CfopCorrespondente { Id = 1101, Atividade = "Indústria", Procedencia = "Interna" },
					primeiro,
					new CfopDTO.CfopCorrespondente { Id = 1403, Atividade = "Comércio", Procedencia = "Interna" }
				}
			};
			Assert.Same(primeiro, cfop.CorrespondenteCfop("Comércio", "Interna"));
			Assert.Null(cfop.CorrespondenteCfop("Indústria", "Interestadual"));
			Assert.Null(new CfopDTO().CorrespondenteCfop("Comércio", "Interna"));
		}
	}
}
