/*
 * Exercises payment-remittance lookups, reimbursement balances, billing-queue readiness, splitting
 * a value across contracts and the advance-billing balance. It also covers purchase- and
 * sales-invoice helpers, the choice of accounting rule and IBS/CBS parameter, and CPF/CNPJ
 * handling. Each test builds DTOs in memory through small builders and asserts on returned values
 * and object identity. Remittance documents are written as two numbers joined by a slash: the
 * authorization id is read before it and the lookups match the number after it. The sales-invoice
 * description test switches the thread culture to the invariant one and restores it in finally,
 * because its number formatting follows the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using DataTransfer.DTO;
using Infra.Type;
using Xunit;
using Remessa = DataTransfer.DTO.RemessaDePagamentosDTO;
using Saida = DataTransfer.DTO.NotaFiscalDeSaidaDTO;
using Natureza = DataTransfer.DTO.NaturezaDeOperacaoDTO;

namespace DataTransfer.Tests
{
	/// <summary>Remittances, reimbursements, billing queue, split by contract, advance billing, purchase and sales
	/// invoices, operation rules and CNPJ/CPF, beyond FinanceiroFiscalTests.</summary>
	public class PagamentosENotasTests
	{
		// ---- Remittances, reimbursements, billing ----

		static Remessa.LoteDeDepositos Depositos(params string[] documentos) => new Remessa.LoteDeDepositos
		{
			Depositos = documentos.Select(d => new Remessa.LoteDeDepositos.Deposito
			{ SegmentoA = new Remessa.LoteDeDepositos.DepositoSegmentoA { NumeroDoDocumentoDoPagador = d } }).ToList()
		};

		static Remessa.LoteDeTransferenciasPix Pix(params string[] documentos) => new Remessa.LoteDeTransferenciasPix
		{
			Transferencias = documentos.Select(d => new Remessa.LoteDeTransferenciasPix.TransferenciaPix
			{ SegmentoA = new Remessa.LoteDeTransferenciasPix.TransferenciaPixSegmentoA { NumeroDoDocumentoDoPagador = d } }).ToList()
		};

		static Remessa.LoteDeTitulos Titulos(params string[] seusNumeros) => new Remessa.LoteDeTitulos
		{
			TitulosEmCobranca = seusNumeros.Select(n => new Remessa.LoteDeTitulos.TituloEmCobranca { SeuNumero = n }).ToList()
		};

		/// <summary>
		/// Deposito matches the number after the slash, so 10, the part before it, finds nothing;
		/// the same-bank batch is searched before the TED batch, which is why 456 comes from the
		/// same-bank batch.
		/// </summary>
		[Fact]
		public void RemessaDeDepositoAchaPeloFornecedorDepoisDaBarra()
		{
			var remessa = new Remessa { LoteDeDepositosProprioBanco = Depositos("10/456"), LoteDeTed = Depositos("10/456", "10/789") };
			Assert.Same(remessa.LoteDeDepositosProprioBanco.Depositos[0], remessa.Deposito(456));
			Assert.Same(remessa.LoteDeTed.Depositos[1], remessa.Deposito(789));
			Assert.Null(remessa.Deposito(10));

			// A same-bank batch without deposits is skipped; with no batch at all there is nothing to find.
			remessa.LoteDeDepositosProprioBanco = new Remessa.LoteDeDepositos();
			Assert.Same(remessa.LoteDeTed.Depositos[0], remessa.Deposito(456));
			Assert.Null(new Remessa().Deposito(456));
		}

		/// <summary>
		/// TransferenciaPix looks only in LotesDePix, skipping the empty batch, and not in
		/// LoteDePixComChave, so 999 is not found. Titulo matches SeuNumero after the slash, or the
		/// whole of it when there is no slash.
		/// </summary>
		[Fact]
		public void RemessaProcuraPixSoNosLotesDePixETituloPeloSeuNumero()
		{
			var remessa = new Remessa
			{
				LoteDePixComChave = Pix("10/999"),
				LotesDePix = new List<Remessa.LoteDeTransferenciasPix> { new Remessa.LoteDeTransferenciasPix(), Pix("10/321") },
				LotesDeTitulos = new List<Remessa.LoteDeTitulos> { Titulos("10/789"), Titulos("55") }
			};
			Assert.Same(remessa.LotesDePix[1].Transferencias[0], remessa.TransferenciaPix(321));
			Assert.Null(remessa.TransferenciaPix(999));
			Assert.Null(new Remessa().TransferenciaPix(321));

			Assert.Same(remessa.LotesDeTitulos[0].TitulosEmCobranca[0], remessa.Titulo(789));
			Assert.Same(remessa.LotesDeTitulos[1].TitulosEmCobranca[0], remessa.Titulo(55)); // no '/': the whole number
			Assert.Null(remessa.Titulo(10));
			Assert.Null(new Remessa().Titulo(789));
		}

		/// <summary>
		/// IdAutorizacaoDePagamento is the number before the slash of the first document found in
		/// the same-bank deposits, then the Pix batches, then the titles. The TED batch is not
		/// consulted, so the second remittance gives the Pix 8 over the TED 6, and a remittance
		/// with only TED throws.
		/// </summary>
		[Fact]
		public void RemessaLeAAutorizacaoDoDepositoDoPixOuDoTituloNessaOrdem()
		{
			Assert.Equal(7, new Remessa { LoteDeDepositosProprioBanco = Depositos("7/1"), LotesDePix = new List<Remessa.LoteDeTransferenciasPix> { Pix("8/1") } }.IdAutorizacaoDePagamento);
			Assert.Equal(8, new Remessa { LoteDeTed = Depositos("6/1"), LotesDePix = new List<Remessa.LoteDeTransferenciasPix> { Pix("8/1") }, LotesDeTitulos = new List<Remessa.LoteDeTitulos> { Titulos("9/1") } }.IdAutorizacaoDePagamento);
			Assert.Equal(9, new Remessa { LotesDePix = new List<Remessa.LoteDeTransferenciasPix>(), LotesDeTitulos = new List<Remessa.LoteDeTitulos> { Titulos("9/1") } }.IdAutorizacaoDePagamento);
			var remessa = new Remessa { LoteDeDepositosProprioBanco = Depositos("7/1") };
			Assert.Equal(7, remessa.IdAutorizacaoDePagamento);
			// The value is read from the batches again on each access, so replacing the batch
			// changes it from 7 to 8.
			remessa.LoteDeDepositosProprioBanco = Depositos("8/1");
			Assert.Equal(8, remessa.IdAutorizacaoDePagamento);
			var erro = Assert.Throws<Exception>(() => new Remessa { LoteDeTed = Depositos("6/1") }.IdAutorizacaoDePagamento);
			Assert.Equal("O arquivo não contém o id da autorização de pagamento!", erro.Message);
		}

		/// <summary>
		/// CalculaSaldos keeps a running balance of credits minus debits and overwrites any preset
		/// balance: 100, 100 - 30 = 70, 70 + 5 - 120 = -45.
		/// </summary>
		[Fact]
		public void DespesasAReembolsarAcumulamCreditosMenosDebitos()
		{
			var despesas = new DespesasAReembolsarDTO { Itens = new List<DespesasAReembolsarDTO.Item>
			{
				new DespesasAReembolsarDTO.Item { ValorCredito = 100m },
				new DespesasAReembolsarDTO.Item { ValorDebito = 30m },
				new DespesasAReembolsarDTO.Item { ValorCredito = 5m, ValorDebito = 120m, ValorSaldo = 999m }
			} };
			despesas.CalculaSaldos();
			Assert.Equal(new[] { 100m, 70m, -45m }, despesas.Itens.Select(i => i.ValorSaldo));
		}

		/// <summary>
		/// An item is ready when each invoice value is within the tolerance of its expected value,
		/// bound included: materials 100 against 99.50 and services 50 against 49.50 both differ by
		/// exactly 0.50.
		/// </summary>
		[Fact]
		public void FilaDeFaturamentoAptaComNotasDentroDaToleranciaEDocumentosExigidos()
		{
			var item = new FilaDeFaturamentoDTO.Item { ValorMateriais = 100m, ValorNFPecas = 99.50m, ValorServicos = 50m, ValorNFServicos = 49.50m };
			Assert.True(item.AptoParaFaturamento(0.50m));
			Assert.False(item.AptoParaFaturamento(0.49m));
			item.ValorNFPecas = 100m;
			Assert.False(item.AptoParaFaturamento(0.49m)); // the services still miss 0.50

			item.ValorNFServicos = 50m;
			// From here each Exige flag needs its Possui counterpart before the item is ready.
			item.ExigeNotaFiscalEmPdf = item.ExigeNotaFiscalEmXml = item.ExigeRequisicaoDeServicoExterno = item.ExigeAutorizacaoDeServico = true;
			Assert.False(item.AptoParaFaturamento(0m));
			item.PossuiNFPdf = item.PossuiRSE = item.PossuiAutorizacao = true;
			Assert.False(item.AptoParaFaturamento(0m)); // the XML is still missing for the materials
			item.PossuiNFXml = true;
			Assert.True(item.AptoParaFaturamento(0m));
			item.PossuiAutorizacao = false;
			// Dropping a single required document makes the item unready again.
			Assert.False(item.AptoParaFaturamento(0m));

			// Without materials no XML is needed.
			var servicos = new FilaDeFaturamentoDTO.Item { ValorServicos = 50m, ValorNFServicos = 50m, ExigeNotaFiscalEmXml = true };
			Assert.True(servicos.AptoParaFaturamento(0m));
			// An unset ValorMateriais and a zero one both count as no materials.
			servicos.ValorMateriais = 0m;
			Assert.True(servicos.AptoParaFaturamento(0m));
		}

		/// <summary>
		/// The contracts are added before Metodo is set, and each test sets ValorARatear afterwards
		/// and reads the shares right away, so setting ValorARatear performs the split.
		/// </summary>
		static RateioPorContratoDTO Rateio(string metodo, params RateioPorContratoDTO.Contrato[] contratos)
		{
			var rateio = new RateioPorContratoDTO();
			foreach (var contrato in contratos)
				rateio.Contratos.Add(contrato);
			rateio.Metodo = metodo;
			return rateio;
		}

		static RateioPorContratoDTO.Contrato Contrato(decimal percentagem = 0m, decimal faturamento = 0m, bool marcado = false, int id = 0) =>
			new RateioPorContratoDTO.Contrato { Percentagem = percentagem, ValorFaturamento = faturamento, IsChecked = marcado, IdContrato = id };

		[Fact]
		public void RateioPorPercentagemPoeASobraDoArredondamentoNoPrimeiroContrato()
		{
			// 10 x 33.33% = 3.333 and 10 x 33.34% = 3.334 all round to 3.33: the missing cent goes to the first.
			var rateio = Rateio("Percentagem", Contrato(33.33m), Contrato(33.33m), Contrato(33.34m));
			rateio.ValorARatear = 10m;
			Assert.Equal(new[] { 3.34m, 3.33m, 3.33m }, rateio.Contratos.Select(c => c.Valor));
			// ValorTotal sums the shares: 3.34 + 3.33 + 3.33 = 10.
			Assert.Equal(10m, rateio.ValorTotal);

			// Percentages short of 100 leave a real gap, which no contract absorbs.
			rateio = Rateio("Percentagem", Contrato(33.33m), Contrato(33.33m), Contrato(30m));
			rateio.ValorARatear = 10m;
			Assert.Equal(new[] { 3.33m, 3.33m, 3.00m }, rateio.Contratos.Select(c => c.Valor));
		}

		/// <summary>
		/// By billing, each checked contract gets ValorARatear times its part of the checked
		/// contracts' billing, and unchecked ones get 0. 100 / 3 rounds to 33.33 three times,
		/// making 99.99, and the missing cent goes to the first contract that got a value.
		/// </summary>
		[Fact]
		public void RateioPorFaturamentoSoRateiaOsMarcadosERecalculaAoMarcar()
		{
			var rateio = Rateio("Faturamento", Contrato(faturamento: 100m), Contrato(faturamento: 100m, marcado: true),
				Contrato(faturamento: 100m, marcado: true), Contrato(faturamento: 100m, marcado: true));
			rateio.ValorARatear = 100m;
			// Three thirds of 33.33; the cent goes to the first contract with a value, not to the unchecked one.
			Assert.Equal(new[] { 0m, 33.34m, 33.33m, 33.33m }, rateio.Contratos.Select(c => c.Valor));

			// MarcaContratos sets the check on every contract and splits again: four equal
			// billings give 25 each.
			rateio.MarcaContratos(true);
			Assert.Equal(new[] { 25m, 25m, 25m, 25m }, rateio.Contratos.Select(c => c.Valor));

			// Nothing checked: every share is zero and the leftover has nowhere to go.
			rateio.MarcaContratos(false);
			Assert.Equal(new[] { 0m, 0m, 0m, 0m }, rateio.Contratos.Select(c => c.Valor));
		}

		/// <summary>
		/// AtualizaFaturamento copies ValorFaturado by IdContrato, zeroes the billing of any
		/// contract not in the list, and splits again: 90 x 100 / 300 = 30 and 90 x 200 / 300 = 60.
		/// </summary>
		[Fact]
		public void RateioAtualizaOFaturamentoPeloContratoEZeraOsAusentes()
		{
			var rateio = Rateio("Faturamento", Contrato(faturamento: 50m, marcado: true, id: 1), Contrato(marcado: true, id: 2), Contrato(faturamento: 70m, marcado: true, id: 3));
			rateio.ValorARatear = 90m;
			rateio.AtualizaFaturamento(new List<FaturamentoPorContratoDTO>
			{
				new FaturamentoPorContratoDTO { IdContrato = 1, ValorFaturado = 100m },
				new FaturamentoPorContratoDTO { IdContrato = 2, ValorFaturado = 200m }
			});
			Assert.Equal(new[] { 100m, 200m, 0m }, rateio.Contratos.Select(c => c.ValorFaturamento));
			Assert.Equal(new[] { 30m, 60m, 0m }, rateio.Contratos.Select(c => c.Valor));
		}

		static BalancoDeFaturamentoAntecipadoDTO.Detalhe Detalhe(decimal creditos, decimal debitos) =>
			new BalancoDeFaturamentoAntecipadoDTO.Detalhe { ValorCreditos = creditos, ValorDebitos = debitos };

		/// <summary>
		/// A new balance already holds one total row. CarregaDetalhes puts the details before it
		/// and keeps the same row last, with credits 100 + 50 = 150, debits 30 + 80 = 110 and
		/// balance 150 - 110 = 40.
		/// </summary>
		[Fact]
		public void BalancoDeFaturamentoAntecipadoMantemOTotalNoFimSomandoOsDetalhes()
		{
			var balanco = new BalancoDeFaturamentoAntecipadoDTO();
			var total = balanco.Detalhes.Single();
			balanco.CarregaDetalhes(new List<BalancoDeFaturamentoAntecipadoDTO.Detalhe> { Detalhe(100m, 30m), Detalhe(50m, 80m) });
			Assert.Equal(3, balanco.Detalhes.Count);
			Assert.Same(total, balanco.Detalhes.Last());
			Assert.Equal(150m, total.ValorCreditos);
			Assert.Equal(110m, total.ValorDebitos);
			Assert.Equal(40m, total.ValorSaldo);

			// SubstituiDetalhes drops the previous details instead of adding to them, leaving one
			// detail and the total, 10 - 25 = -15.
			balanco.SubstituiDetalhes(new[] { Detalhe(10m, 25m) });
			Assert.Equal(2, balanco.Detalhes.Count);
			Assert.Same(total, balanco.Detalhes.Last());
			Assert.Equal(-15m, total.ValorSaldo);

			// TextoSituacao joins the labels of the checked options with ", " and is empty when
			// none is checked.
			var filtro = new BalancoDeFaturamentoAntecipadoDTO.Filtro { ConsiderarComSaldo = true, ConsiderarSemSaldo = true };
			Assert.Equal("Com saldo, Sem saldo", filtro.TextoSituacao);
			filtro.ConsiderarComSaldo = false;
			Assert.Equal("Sem saldo", filtro.TextoSituacao);
			filtro.ConsiderarSemSaldo = false;
			Assert.Equal("", filtro.TextoSituacao);
		}

		// ---- Invoices, operation rules, CNPJ/CPF ----

		static NotaFiscalDeCompraDTO.ItemDTO ItemDeCompra(ClassificacaoContabilDTO classificacao = null) => new NotaFiscalDeCompraDTO.ItemDTO
		{
			IdLocalDeArmazenagem = 3, NomeDoLocalDeArmazenagem = "Silo 3", ItemDeImobilizado = new NotaFiscalDeCompraDTO.ItemDeImobilizadoDTO(), ClassificacaoContabil = classificacao
		};

		/// <summary>
		/// SuprimeDebitos empties the accounting classification of each item and passes over items
		/// that have none; on an invoice with no item list it returns without an exception.
		/// </summary>
		[Fact]
		public void NotaDeCompraSuprimeAsClassificacoesDeTodosOsItens()
		{
			var classificacao = new ClassificacaoContabilDTO { Itens = new List<ClassificacaoContabilDTO.Item> { new ClassificacaoContabilDTO.Item { Valor = 10m } } };
			var nota = new NotaFiscalDeCompraDTO { Itens = new ExtendedBindingList<NotaFiscalDeCompraDTO.ItemDTO> { ItemDeCompra(), ItemDeCompra(classificacao) } };
			nota.SuprimeDebitos();
			Assert.Empty(classificacao.Itens);
			new NotaFiscalDeCompraDTO().SuprimeDebitos();
		}

		/// <summary>
		/// "Estoque" keeps the storage location and drops the fixed-asset data. Preventive
		/// maintenance of a fixed asset does the reverse and lists the item in
		/// ManutencoesDeAtivoFixo.
		/// </summary>
		[Fact]
		public void NotaDeCompraAtribuiDestinoLimpandoLocalEImobilizadoQueNaoCabem()
		{
			var nota = new NotaFiscalDeCompraDTO { Itens = new ExtendedBindingList<NotaFiscalDeCompraDTO.ItemDTO> { ItemDeCompra(), ItemDeCompra() } };
			nota.AtribuiDestino("Estoque");
			Assert.All(nota.Itens, i => Assert.Equal("Estoque", i.Destino));
			Assert.All(nota.Itens, i => Assert.Equal("Silo 3", i.NomeDoLocalDeArmazenagem));
			Assert.All(nota.Itens, i => Assert.Null(i.ItemDeImobilizado));

			nota = new NotaFiscalDeCompraDTO { Itens = new ExtendedBindingList<NotaFiscalDeCompraDTO.ItemDTO> { ItemDeCompra() } };
			nota.AtribuiDestino("Manutenção preventiva de ativo fixo");
			var item = nota.Itens.Single();
			Assert.Null(item.IdLocalDeArmazenagem);
			Assert.Null(item.NomeDoLocalDeArmazenagem);
			Assert.NotNull(item.ItemDeImobilizado);
			Assert.Equal(new[] { item }, nota.ManutencoesDeAtivoFixo);
		}

		/// <summary>
		/// The confirmed total adds ValorLiquidoConfirmado (95 + 0), and only the item with it
		/// unset counts as unconfirmed, so a confirmed 0 is still confirmed. ValorIcms10 adds
		/// ValorIcmsSt only for CST "10": 12 + 3 = 15, leaving out the 7 under CST "00".
		/// </summary>
		[Fact]
		public void NotaDeSaidaSomaSoOsConfirmadosEOIcmsStDosItensDeCst10()
		{
			var nota = new Saida { Itens = new List<Saida.ItemDTO>
			{
				new Saida.ItemDTO { ValorLiquidoConfirmado = 95m, CstIcms = "10", ValorIcmsSt = 12m },
				new Saida.ItemDTO { ValorLiquido = 50m, CstIcms = "00", ValorIcmsSt = 7m },
				new Saida.ItemDTO { ValorLiquidoConfirmado = 0m, CstIcms = "10", ValorIcmsSt = 3m, ValorIcms = 40m }
			} };
			Assert.Equal(95m, nota.ValorLiquidoConfirmado);
			Assert.Equal(1, nota.NumeroDeItensSemConfirmacao);
			Assert.Equal(15m, nota.ValorIcms10);
		}

		static Saida.ItemDTO ItemComIbsCbs(decimal baseDeCalculo, decimal ibs, decimal ibsUf, decimal cbs) => new Saida.ItemDTO
		{
			IbsCbsIs = new IbsCbsIsDTO { IbsCbs = new IbsCbsIsDTO.IbsCbsDTO { IbsCbsRegimeGeral = new IbsCbsIsDTO.IbsCbsRegimeGeralDTO
			{
				ValorBcIbsCbs = baseDeCalculo, ValorIbs = ibs,
				IbsDaUF = new IbsCbsIsDTO.GrupoDeTributoDTO { ValorTributo = ibsUf },
				Cbs = new IbsCbsIsDTO.GrupoDeTributoDTO { ValorTributo = cbs }
			} } }
		};

		/// <summary>
		/// IBSCBSTot hands back one and the same object, carrying the totals of the items that have
		/// the regular-regime group; the item whose IbsCbsIs is empty is skipped. Base is 1000 +
		/// 500, IBS 1 + 0.5, state IBS 0.1 + 0.05 and CBS 9 + 4.5, while the municipal IBS was
		/// never set and stays 0.
		/// </summary>
		[Fact]
		public void NotaDeSaidaTotalizaIbsCbsDosItensQueOsTem()
		{
			var nota = new Saida { Itens = new List<Saida.ItemDTO> { new Saida.ItemDTO() } };
			Assert.False(nota.IsPossuiIbsCbs);
			var totais = nota.IBSCBSTot;

			nota.Itens.Add(ItemComIbsCbs(1000m, 1m, 0.1m, 9m));
			nota.Itens.Add(new Saida.ItemDTO { IbsCbsIs = new IbsCbsIsDTO() });
			nota.Itens.Add(ItemComIbsCbs(500m, 0.5m, 0.05m, 4.5m));
			Assert.True(nota.IsPossuiIbsCbs);
			Assert.Same(totais, nota.IBSCBSTot);
			Assert.Equal(1500m, totais.VBCIBSCBS);
			Assert.Equal(1.5m, totais.GIBS.VIBS);
			Assert.Equal(0.15m, totais.GIBS.GIBSUF.VIBSUF);
			Assert.Equal(0m, totais.GIBS.GIBSMun.VIBSMun);
			Assert.Equal(13.5m, totais.GCBS.VCBS);
		}

		/// <summary>
		/// QuantidadeTributavel is Quantidade x commercial multiple / taxable multiple, and
		/// ValorUnitarioDeTributacao is ValorUnitario x taxable multiple / commercial multiple: 10
		/// x 60 / 1 = 600 and 120 x 1 / 60 = 2.
		/// </summary>
		[Fact]
		public void ItemDeSaidaConverteParaAUnidadeTributavelEDescontaODiferimento()
		{
			var item = new Saida.ItemDTO { Quantidade = 10m, ValorUnitario = 120m, MultiploUnidadeDeMedidaComercial = 60m, MultiploUnidadeDeMedidaTributavel = 1m };
			Assert.Equal(600m, item.QuantidadeTributavel);
			Assert.Equal(2m, item.ValorUnitarioDeTributacao);

			// 2.5 x 1 / 3 comes out as 0.8333 and 10 x 3 / 1 = 30; with neither multiple set, the
			// quantity is unchanged.
			item = new Saida.ItemDTO { Quantidade = 2.5m, ValorUnitario = 10m, MultiploUnidadeDeMedidaTributavel = 3m };
			Assert.Equal(0.8333m, item.QuantidadeTributavel); // unset commercial multiple counts as 1
			Assert.Equal(30m, item.ValorUnitarioDeTributacao);
			Assert.Equal(7m, new Saida.ItemDTO { Quantidade = 7m }.QuantidadeTributavel);

			// The deferred ICMS is ValorIcms x PercDiferimentoIcms / 100 = 333.30 and the amount
			// due is the rest, 666.70. The tax total adds ICMS due, ICMS ST, IPI, PIS and COFINS
			// (666.70 + 10 + 20 + 5 + 7 = 708.70) but not PIS ST.
			item = new Saida.ItemDTO { ValorIcms = 1000m, PercDiferimentoIcms = 33.33m, ValorIcmsSt = 10m, ValorIpi = 20m, ValorPis = 5m, ValorCofins = 7m, ValorPisSt = 99m };
			Assert.Equal(333.30m, item.ValorIcmsDiferido);
			Assert.Equal(666.70m, item.ValorIcmsDevido);
			Assert.Equal(708.70m, item.ValorDosTributos);
		}

		[Fact]
		public void NotaDeSaidaDescreveContratoPesagemEChave()
		{
			var cultura = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				// Without IdContratoDeServicos there is no contract code, even with a number set.
				Assert.Equal("", new Saida.ItemDTO { NumeroDoContratoDeServicos = "CT-9" }.CodigoOuNumeroDoContratoDeServicos);
				// The description joins the contract number and the project. With no number the Id
				// is shown with a group separator, here the invariant comma, and with neither only
				// the project is used.
				Assert.Equal("CT-9 Colheita", new Saida.ItemDTO { IdContratoDeServicos = 12345, NumeroDoContratoDeServicos = "CT-9", NomeDoProjeto = "Colheita" }.DescricaoDoContratoDeServicos);
				Assert.Equal("12,345", new Saida.ItemDTO { IdContratoDeServicos = 12345 }.DescricaoDoContratoDeServicos);
				Assert.Equal("Colheita", new Saida.ItemDTO { NomeDoProjeto = "Colheita" }.DescricaoDoContratoDeServicos);

				var nota = new Saida { PrefixoDaBalanca = "BAL", NumeroDoTicketDePesagem = 7, DataEHoraDaPesagem = new DateTime(2024, 3, 5, 14, 30, 0) };
				// The weighing description stays empty until the vehicle plate is set. The ticket
				// is padded to at least three digits, so 7 shows as 007 and 1234 stays as it is.
				Assert.Equal("", nota.DescricaoDaPesagem);
				nota.PrimeiraPlacaDoVeiculo = "ABC1D23";
				Assert.Equal("BAL/007 - 05/03/2024 14:30 - ABC1D23", nota.DescricaoDaPesagem);
				nota.NumeroDoTicketDePesagem = 1234;
				Assert.Equal("BAL/1234 - 05/03/2024 14:30 - ABC1D23", nota.DescricaoDaPesagem);

				nota.ChaveDeAcesso = "41240312345678000195550010000012341000012345";
				// The access key is shown in groups of four digits separated by spaces.
				Assert.Equal("4124 0312 3456 7800 0195 5500 1000 0012 3410 0001 2345", nota.ChaveDeAcessoFormatada);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = cultura;
			}
		}

		static Natureza.RegraDeContabilizacaoDTO Regra(int? produto, int? grupo) => new Natureza.RegraDeContabilizacaoDTO
		{
			Produto = produto == null ? null : new Natureza.ItemDeEstoqueDTO { Id = produto.Value },
			GrupoDeEstoque = grupo == null ? null : new Natureza.GrupoDeEstoqueDTO { Id = grupo.Value }
		};

		static Natureza.ParametroIbsCbsDTO Parametro(int? produto, int? grupo) => new Natureza.ParametroIbsCbsDTO
		{
			Produto = produto == null ? null : new Natureza.ItemDeEstoqueDTO { Id = produto.Value },
			GrupoDeEstoque = grupo == null ? null : new Natureza.GrupoDeEstoqueDTO { Id = grupo.Value }
		};

		/// <summary>
		/// ObtemRegraDeContabilizacao prefers a rule for the product, then one for the group, then
		/// the rule with neither; without that generic rule, an unmatched product and group give
		/// null.
		/// </summary>
		[Fact]
		public void NaturezaEscolheARegraDoProdutoDoGrupoOuAGenerica()
		{
			var produto = Regra(10, 4);
			var grupo = Regra(null, 5);
			var generica = Regra(null, null);
			var natureza = new Natureza { RegrasDeContabilizacao = new List<Natureza.RegraDeContabilizacaoDTO> { produto, grupo, generica } };
			Assert.Same(produto, natureza.ObtemRegraDeContabilizacao(10, 6));
			Assert.Same(grupo, natureza.ObtemRegraDeContabilizacao(11, 5));
			Assert.Same(generica, natureza.ObtemRegraDeContabilizacao(11, 6));
			Assert.Same(generica, natureza.ObtemRegraDeContabilizacao(null, 7)); // no product: not the group-5 rule

			natureza.RegrasDeContabilizacao.Remove(generica);
			Assert.Null(natureza.ObtemRegraDeContabilizacao(11, 6));
		}

		/// <summary>
		/// Unlike the accounting rules, the generic parameter is returned only when both product
		/// and group are null, so ids that match nothing give null even though a generic one
		/// exists. A product match beats a group match.
		/// </summary>
		[Fact]
		public void NaturezaSoDaOParametroGenericoDeIbsCbsSemProdutoNemGrupo()
		{
			var grupo = Parametro(null, 5);
			var produto = Parametro(10, null);
			var generico = Parametro(null, null);
			var natureza = new Natureza { ParametrosIbsCbs = new List<Natureza.ParametroIbsCbsDTO> { grupo, produto, generico } };
			Assert.Same(generico, natureza.ObtemParametroIbsCbs(null, null));
			Assert.Same(produto, natureza.ObtemParametroIbsCbs(10, 5));
			Assert.Same(grupo, natureza.ObtemParametroIbsCbs(11, 5));
			Assert.Null(natureza.ObtemParametroIbsCbs(11, 6));
		}

		/// <summary>
		/// Setting Cnpj or Cpf to null is ignored and the previous value stays. CpfCnpj picks the
		/// document by Juridica and strips it to digits, and NomeECnpj shows it masked after the
		/// name.
		/// </summary>
		[Fact]
		public void ClienteFornecedorIgnoraNuloEGuardaOsDoisDocumentos()
		{
			var cliente = new ClienteFornecedorDTO { Nome = "Boa Vista", Juridica = true, Cnpj = "12345678000195", Cpf = "123.456.789-09" };
			cliente.Cnpj = null;
			cliente.Cpf = null;
			Assert.Equal("12345678000195", cliente.CpfCnpj);
			Assert.Equal("Boa Vista - 12.345.678/0001-95", cliente.NomeECnpj);

			cliente.Juridica = false;
			Assert.Equal("12345678909", cliente.CpfCnpj);
			Assert.Equal("Boa Vista - 123.456.789-09", cliente.NomeECnpj);

			// The CPF loses only dots and hyphens; anything else is kept and is shown without a mask.
			cliente.Cpf = "123 456.789-09";
			// Neither 12 characters, space included, nor 10 digits get the CPF mask.
			Assert.Equal("123 45678909", cliente.CpfCnpjFormatado);
			cliente.Cpf = "1234567890";
			Assert.Equal("1234567890", cliente.CpfCnpjFormatado);
		}
	}
}
