/*
 * Tests accounting entries, account classification and budgets. Entries are built with Debite and
 * Credite, which add a posting and return it so the test can change it further. Validation
 * collects every message, each ending in Environment.NewLine, into one Exception, so tests compare
 * whole message strings. The classification tests check that redistribution leaves no rounding
 * remainder. The budget tests build monthly columns, load DRE values by group, recompute after
 * edits, and compare budgeted with actual values through differences and percentages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Xunit;
using Item = DataTransfer.DTO.ClassificacaoContabilDTO.Item;
using VerbaOR = DataTransfer.DTO.OrcadoRealizadoDTO.Verba;

namespace DataTransfer.Tests
{
	/// <summary>Lançamentos e classificação contábil; orçamento e orçado x realizado.</summary>
	public class ContabilidadeOrcamentoTests
	{
		/// <summary>
		/// Expected messages are built with the platform newline, matching what validation appends
		/// after each line.
		/// </summary>
		static readonly string N = Environment.NewLine;

		/// <summary>
		/// The origin decides the rules; the date and description are filled so that only the
		/// postings can fail.
		/// </summary>
		static LancamentoContabilDTO Lancamento(string origem) =>
			new LancamentoContabilDTO { Origem = origem, DataReferencia = DateTime.Today, Historico = "Compra de adubo" };

		[Fact]
		public void LancamentoManualComDebitoECreditoIguaisFechaEValida()
		{
			var l = Lancamento("Manual");
			l.Debite(10, 150m);
			l.Credite(20, 150m);
			// In a manual entry, Valor follows the totals: 150 debited and 150 credited.
			Assert.Equal((150m, 150m, (decimal?)150m), (l.TotalDebitos, l.TotalCreditos, l.Valor));
			l.Valida();
		}

		[Fact]
		public void ValidaPartidasNumeraCadaPartidaInvalidaComSuasMensagens()
		{
			var l = new LancamentoContabilDTO();
			l.Debite(1, 100m);
			// Posting 2 has no account, a zero value, and an account that requires a cost center
			// without one.
			var p2 = l.Credite(0, 0m); p2.ExigeCentroDeCustos = true; p2.NomeDaContaContabil = "Bancos";
			var p3 = l.Debite(3, 40m); p3.ExigeCentroDeCustos = true; p3.NomeDaContaContabil = "Adubos"; p3.TipoDeVinculo = "Item NF Fornecedor"; p3.IdVinculo = 5;
			var p4 = l.Debite(4, 40m); p4.ExigeCentroDeCustos = true; p4.TipoDeVinculo = "Romaneio"; p4.IdVinculo = 7;
			var p5 = l.Credite(5, 60m); p5.IdCentroDeCustos = 9; p5.NomeDaContaContabil = "Caixa";
			var p6 = l.Credite(6, 20m); p6.ExigeCentroDeCustos = true; p6.ExigeUnidadeDeNegocios = true; p6.IdCentroDeCustos = 2;
			var p7 = l.Credite(7, 20m); p7.ExigeUnidadeDeNegocios = true; p7.NomeDaContaContabil = "Vendas";

			// Only invalid postings appear, numbered from 1 in the order they were added, each
			// followed by its messages and a blank line. Postings 1, 4 and 6 raise nothing.
			var erro = Assert.Throws<Exception>(() => l.ValidaPartidas());
			Assert.Equal(
				$"Partida 2 inválida:{N}Conta contábil não informada!{N}Valor não informado!{N}A conta Bancos requer centro de custos!{N}{N}" +
				$"Partida 3 inválida:{N}A conta Adubos requer centro de custos!{N}{N}" +
				$"Partida 5 inválida:{N}A conta Caixa não requer centro de custos!{N}{N}" +
				$"Partida 7 inválida:{N}A conta Vendas requer unidade de negócios!{N}{N}",
				erro.Message);
		}

		[Fact]
		public void ImplantacaoDeSaldoAceitaSoCreditosOuSoDebitos()
		{
			// Opening balances accept a one-sided entry: credits only, with Valor 250.
			var l = Lancamento("ImplantacaoDeSaldo");
			l.Credite(1, 250m);
			Assert.Equal(250m, l.Valor);
			l.Valida();

			// After a debit is added, Valor reads 80 and the mix of debits and credits fails
			// validation.
			l.Debite(2, 80m);
			Assert.Equal(80m, l.Valor);
			var erro = Assert.Throws<Exception>(() => l.Valida());
			Assert.Equal("Ao implantar saldos, informe apenas débitos ou apenas créditos em cada lançamento!" + N, erro.Message);
		}

		[Fact]
		public void LancamentoQueNaoFechaFalhaNaValidacao()
		{
			var manual = Lancamento("Manual");
			manual.Debite(1, 100m);
			manual.Credite(2, 90m);
			var erro = Assert.Throws<Exception>(() => manual.Valida());
			Assert.Equal("Total dos créditos difere do total dos débitos!" + N, erro.Message);

			// Fora do lançamento manual o valor original fica fixo e os dois totais são comparados a ele.
			var nota = Lancamento("NotaFiscalDeCompra");
			// Valor is set before the postings and stays 120 while both totals are 100, so both
			// totals are reported.
			nota.Valor = 120m;
			nota.Debite(1, 100m);
			nota.Credite(2, 100m);
			Assert.Equal(120m, nota.Valor);
			erro = Assert.Throws<Exception>(() => nota.Valida());
			Assert.Equal("Total dos débitos não corresponde ao valor original do lançamento!" + N
				+ "Total dos créditos não corresponde ao valor original do lançamento!" + N, erro.Message);
		}

		[Fact]
		public void AjustaDebitosECreditosLevaADiferencaParaAUltimaPartida()
		{
			var l = Lancamento("Manual");
			var d1 = l.Debite(1, 10m);
			var d2 = l.Debite(2, 20m);
			var c1 = l.Credite(3, 35m);

			// The debits total 30 and the target is 31, so the +1 goes to the last debit: 20
			// becomes 21.
			l.AjustaDebitos(31m);
			Assert.Equal(10m, d1.ValorDebito);
			Assert.Equal(21m, d2.ValorDebito);

			// The single credit takes the whole change of −4: 35 becomes 31, which matches the
			// debits.
			l.AjustaCreditos(31m);
			Assert.Equal(31m, c1.ValorCredito);
			l.Valida();

			var semCreditos = new LancamentoContabilDTO();
			// With no credits, a target of zero passes, while a target of 5 throws
			// InvalidOperationException.
			semCreditos.AjustaCreditos(0m);
			Assert.Throws<InvalidOperationException>(() => semCreditos.AjustaCreditos(5m));
		}

		[Fact]
		public void AjustaPartidasInformadasAlteraSoAUltimaDelas()
		{
			var l = new LancamentoContabilDTO();
			var d1 = l.Debite(1, 10m);
			var d2 = l.Debite(2, 20m);
			var d3 = l.Debite(3, 5m);
			var c1 = l.Credite(4, 40m);
			var c2 = l.Credite(5, 8m);

			// The given subset totals 30 and the target is 33, so +3 goes to d2, the last in the
			// subset; d3 is not touched.
			l.AjustaDebitos(new[] { d1, d2 }, 33m);
			Assert.Equal(new decimal?[] { 10m, 23m, 5m }, new[] { d1.ValorDebito, d2.ValorDebito, d3.ValorDebito });

			// The subset is c1 alone, so 40 becomes 38 and c2 keeps 8.
			l.AjustaCreditos(new[] { c1 }, 38m);
			Assert.Equal(new decimal?[] { 38m, 8m }, new[] { c1.ValorCredito, c2.ValorCredito });
		}

		[Fact]
		public void InverteNaturezasTrocaDebitosPorCreditos()
		{
			var l = Lancamento("Manual");
			var p1 = l.Debite(1, 100m);
			var p2 = l.Credite(2, 60m);
			l.Credite(3, 40m);

			// Each posting swaps sides: p1's debit of 100 becomes a credit, and p2's credit of 60
			// becomes a debit. The totals stay 100 and 100.
			l.InverteNaturezas();
			Assert.Null(p1.ValorDebito);
			Assert.Equal(100m, p1.ValorCredito);
			Assert.Equal(60m, p2.ValorDebito);
			Assert.Null(p2.ValorCredito);
			Assert.Equal((100m, 100m), (l.TotalDebitos, l.TotalCreditos));
			l.Valida();
		}

		/// <summary>
		/// Account ids run from 1 in the order of the values, which act as weights for
		/// redistribution.
		/// </summary>
		internal static ClassificacaoContabilDTO Classificacao(params decimal[] valores) =>
			new ClassificacaoContabilDTO { Itens = valores.Select((v, i) => new Item { IdContaContabil = i + 1, Valor = v }).ToList() };

		[Fact]
		public void RedistribuiValoresNaoDeixaSobraDeArredondamento()
		{
			var c = Classificacao(1m, 1m, 1m);
			// 100 split 1:1:1 gives 33.33 three times, which is 99.99; the remaining 0.01 goes to
			// the first item.
			c.RedistribuiValores(100m);
			Assert.Equal(new[] { 33.34m, 33.33m, 33.33m }, c.Itens.Select(i => i.Valor));
			Assert.Equal(100m, c.ValorTotal);
		}

		[Fact]
		public void RedistribuiValoresMantemProporcoesOuDivideIgualmenteSeTotalZero()
		{
			// 19.998 -> 20.00, 29.997 -> 30.00, 49.995 -> 50.00 (meio para o par): sobra -0.01 vai ao primeiro.
			var c = Classificacao(20m, 30m, 50m);
			c.RedistribuiValores(99.99m);
			Assert.Equal(new[] { 19.99m, 30.00m, 50.00m }, c.Itens.Select(i => i.Valor));

			// Total zero: metade de 0.05 = 0.025 -> 0.02 cada, o primeiro leva o centavo.
			var zero = Classificacao(0m, 0m);
			zero.RedistribuiValores(0.05m);
			Assert.Equal(new[] { 0.03m, 0.02m }, zero.Itens.Select(i => i.Valor));

			// With null Itens, both methods return without creating a list.
			var semItens = new ClassificacaoContabilDTO();
			semItens.RedistribuiValores(10m);
			semItens.CorrigeDiferencaDeArredondamento(10m);
			Assert.Null(semItens.Itens);
		}

		[Fact]
		public void CriaColunasUmaPorMesAPartirDoInicio()
		{
			// Columns start at the month of DataInicial, whatever the day, and roll over the year.
			// Headers read MM/yyyy.
			var o = new OrcamentoDTO { DataInicial = new DateTime(2023, 11, 15) };
			o.CriaColunas(3);
			Assert.Equal(new[] { "11/2023", "12/2023", "01/2024" }, o.Colunas.Select(c => c.Cabecalho));
			Assert.Equal((1, 2024), (o.Colunas[2].Mes, o.Colunas[2].Ano));
		}

		[Fact]
		public void CriaColunasLimitadoADozeMesesERecriaDoZero()
		{
			var o = new OrcamentoDTO { DataInicial = new DateTime(2023, 11, 1) };
			// Asking for 15 months gives 12: November 2023 plus 11 months ends in October 2024.
			o.CriaColunas(15);
			Assert.Equal(12, o.Colunas.Count);
			Assert.Equal("10/2024", o.Colunas[11].Cabecalho);
			// Each call rebuilds the columns, so 0 leaves none.
			o.CriaColunas(0);
			Assert.Empty(o.Colunas);
		}

		[Fact]
		public void NumeroDeMesesContaOMesInicialEOFinal()
		{
			// NumeroDeMeses counts both ends: January to December is 12.
			var o = new OrcamentoDTO { DataInicial = new DateTime(2024, 1, 1), DataFinal = new DateTime(2024, 12, 31) };
			Assert.Equal(12, o.NumeroDeMeses);
			o.CriaColunas(o.NumeroDeMeses);
			Assert.Equal("12/2024", o.Colunas.Last().Cabecalho);

			o.DataInicial = new DateTime(2023, 11, 1);
			o.DataFinal = new DateTime(2024, 1, 31);
			// November to January is 3, and a range within a single month is 1.
			Assert.Equal(3, o.NumeroDeMeses);
			o.DataFinal = new DateTime(2023, 11, 30);
			Assert.Equal(1, o.NumeroDeMeses);
		}

		/// <summary>
		/// CodigoReduzido is 100 + id, which is the number shown in parentheses in the account
		/// description.
		/// </summary>
		static ContaContabilDTO Conta(int id, string nome, string grupo, bool ativa = true) =>
			new ContaContabilDTO { Id = id, Nome = nome, CodigoReduzido = 100 + id, GrupoDoDRE = grupo, Ativa = ativa };

		static MovimentoContabilPorContaEMesDTO Mov(int conta, int mes, decimal valor) =>
			new MovimentoContabilPorContaEMesDTO { IdConta = conta, Mes = mes, Valor = valor };

		static OrcamentoDTO Orcamento(string abrangencia, int meses)
		{
			var o = new OrcamentoDTO { Abrangencia = abrangencia, DataInicial = new DateTime(2024, 1, 1), Verbas = new List<OrcamentoDTO.Verba>() };
			o.CriaColunas(meses);
			return o;
		}

		[Fact]
		public void CalculaOrcamentoPorUnidadeMontaODRE()
		{
			// Two columns cover months 1 and 2, so the month-3 movement is left out.
			var o = Orcamento("Por unidade de negócio", 2);
			var contas = new[] { Conta(1, "Venda de soja", "RECEITA BRUTA"), Conta(2, "Venda de milho", "RECEITA BRUTA"),
				Conta(3, "Impostos", "DEDUÇÕES DA RECEITA BRUTA"), Conta(4, "Insumos", "CUSTOS"), Conta(5, "Fretes", "DESPESAS"),
				Conta(6, "Juros recebidos", "RECEITAS NÃO OPERACIONAIS"), Conta(7, "Multas", "DESPESAS NÃO OPERACIONAIS"),
				Conta(8, "Antiga", "CUSTOS", ativa: false) };
			var movimentos = new[] { Mov(1, 1, 1200m), Mov(2, 1, 800m), Mov(1, 2, 100m), Mov(1, 3, 999m), Mov(3, 1, 300m),
				Mov(4, 1, 700m), Mov(5, 1, 400m), Mov(6, 1, 50m), Mov(7, 1, 20m) };

			// 18 rows: the 8 accounts, the inactive one included, plus the summary rows.
			o.CarregaValoresDoDRE(contas, movimentos);
			var v = o.Verbas.Where(x => x.Grupo == null).ToDictionary(x => x.DescricaoDaConta);
			Assert.Equal(18, o.Verbas.Count);
			// Account rows are indented by eight spaces and end with their short code.
			Assert.Equal("        Venda de soja (101)", o.Verbas[1].DescricaoDaConta);
			Assert.Equal(1300m, o.Verbas[1].ValorTotal); // o mês 3 fica fora das duas colunas
			// Gross revenue is 1200 + 800 = 2000 in month 1 and 100 in month 2.
			Assert.Equal((2000m, 100m, 2100m), (v["RECEITA BRUTA"].Valor01, v["RECEITA BRUTA"].Valor02, v["RECEITA BRUTA"].ValorTotal));
			// Net revenue is 2000 − 300 = 1700, and 1800 in total.
			Assert.Equal((1700m, 1800m), (v["RECEITA LÍQUIDA"].Valor01, v["RECEITA LÍQUIDA"].ValorTotal));
			// Gross profit is 1700 − 700 = 1000.
			Assert.Equal((1000m, 1100m), (v["LUCRO BRUTO"].Valor01, v["LUCRO BRUTO"].ValorTotal));
			// Operating result is 1000 − 400 = 600.
			Assert.Equal((600m, 700m), (v["RESULTADO OPERACIONAL"].Valor01, v["RESULTADO OPERACIONAL"].ValorTotal));
			// Result is 600 + 50 − 20 = 630 in month 1, 100 in month 2, and 730 in total.
			Assert.Equal((630m, 100m, 730m), (v["RESULTADO"].Valor01, v["RESULTADO"].Valor02, v["RESULTADO"].ValorTotal));

			// RemoveContasInativas drops the row of account 8 and leaves 17.
			o.RemoveContasInativas();
			Assert.Equal(17, o.Verbas.Count);
			Assert.DoesNotContain(o.Verbas, x => x.IdConta == 8);
		}

		[Fact]
		public void CalculaOrcamentoPorCentroSomaCustosEDespesasERecalculaAposEdicao()
		{
			var o = Orcamento("Por centro de custos", 2);
			o.CarregaValoresDoDRE(new[] { Conta(1, "Venda de soja", "RECEITA BRUTA"), Conta(4, "Insumos", "CUSTOS"), Conta(5, "Fretes", "DESPESAS") },
				new[] { Mov(1, 1, 1200m), Mov(4, 1, 700m), Mov(5, 2, 400m) });
			// By cost center, only costs, expenses and their total remain; the revenue account is
			// left out.
			Assert.Equal(new[] { "CUSTOS", "", "DESPESAS", "", "TOTAL DOS CUSTOS E DESPESAS" },
				o.Verbas.Select(x => x.Grupo == null ? x.DescricaoDaConta : ""));
			var total = o.Verbas[4];
			Assert.Equal((700m, 400m, 1100m), (total.Valor01, total.Valor02, total.ValorTotal));

			// Editing a cell changes nothing until CalculaOrcamento is called: then costs become
			// 700 + 50 = 750, month 2 becomes 400 + 50 = 450, and the total becomes 1150.
			o.Verbas[1].Valor02 = 50m;
			o.CalculaOrcamento();
			Assert.Equal(750m, o.Verbas[0].ValorTotal);
			Assert.Equal((450m, 1150m), (total.Valor02, total.ValorTotal));
		}

		/// <summary>
		/// A summary row has no Grupo and is identified by its description.
		/// </summary>
		static VerbaOR Sumario(string descricao) => new VerbaOR { DescricaoDaConta = descricao };

		/// <summary>
		/// One visible column per month, from 1 up to the given count, all in the same year.
		/// </summary>
		static OrcadoRealizadoDTO Relatorio(int colunas, params VerbaOR[] verbas) => new OrcadoRealizadoDTO
		{
			Colunas = Enumerable.Range(1, colunas).Select(m => new OrcadoRealizadoDTO.Coluna { Mes = m, Ano = 2024 }).ToList(),
			Verbas = verbas.ToList()
		};

		[Fact]
		public void CalculaOrcadoRealizadoDeUmaContaDeCusto()
		{
			var conta = new VerbaOR { Grupo = "CUSTOS", IdConta = 4, DescricaoDaConta = "Insumos",
				ValorOrcado01 = 200m, ValorRealizado01 = 250m, ValorOrcado02 = 100m, ValorRealizado02 = 80m };
			var r = Relatorio(2, Sumario("CUSTOS"), conta, Sumario("DESPESAS"));
			// For a cost, the difference is budget minus actual: 200 − 250 = −50, 100 − 80 = 20,
			// total −30. The percentage is actual ÷ budget × 100: 125, 80 and 110. The CUSTOS
			// summary repeats its single account.
			r.Calcula();
			foreach (var v in new[] { conta, r.Verbas[0] })
			{
				Assert.Equal((300m, 330m), (v.ValorOrcadoTotal, v.ValorRealizadoTotal));
				Assert.Equal((-50m, 20m, -30m), (v.ValorDiferenca01, v.ValorDiferenca02, v.ValorDiferencaTotal));
				Assert.Equal((125m, 80m, 110m), (v.PercentagemRealizada01, v.PercentagemRealizada02, v.PercentagemRealizadaTotal));
			}
			// A summary with nothing budgeted shows 0% instead of dividing by zero.
			Assert.Equal(0m, r.Verbas[2].PercentagemRealizadaTotal);
		}

		[Fact]
		public void CalculaOrcadoRealizadoIgnoraColunaOcultaENaoDivideOrcadoZero()
		{
			var conta = new VerbaOR { Grupo = "DESPESAS", IdConta = 5, DescricaoDaConta = "Fretes",
				ValorRealizado01 = 40m, ValorOrcado03 = 90m, ValorRealizado03 = 30m };
			var r = Relatorio(3, Sumario("CUSTOS"), Sumario("DESPESAS"), conta);
			// The hidden third column is left out of the totals, but still gets its own
			// percentage.
			r.Colunas[2].Visivel = false;
			r.Calcula();
			// Only month 3 had a budget (90), so the total budget is 0; actual is 40, and the
			// difference is −40.
			Assert.Equal((0m, 40m, -40m), (conta.ValorOrcadoTotal, conta.ValorRealizadoTotal, conta.ValorDiferencaTotal));
			// When nothing was budgeted, spending gives 100 and a month with both values at zero
			// gives 0; 30 ÷ 90 × 100 is rounded to 33.33.
			Assert.Equal((100m, 0m, 33.33m), (conta.PercentagemRealizada01, conta.PercentagemRealizada02, conta.PercentagemRealizada03));
			Assert.Equal(100m, conta.PercentagemRealizadaTotal);
		}

		[Fact]
		public void CalculaOrcadoRealizadoDeduzOResultadoEInverteADiferencaDasReceitas()
		{
			var receita = new VerbaOR { Grupo = "RECEITA BRUTA", IdConta = 1, ValorOrcado01 = 1000m, ValorRealizado01 = 1100m };
			var custo = new VerbaOR { Grupo = "CUSTOS", IdConta = 4, ValorOrcado01 = 450m, ValorRealizado01 = 500m };
			var liquida = new VerbaOR { DescricaoDaConta = "RECEITA LÍQUIDA", ValorOrcado01 = 900m };
			var r = Relatorio(1, Sumario("RECEITA BRUTA"), receita, Sumario("DEDUÇÕES DA RECEITA BRUTA"),
				new VerbaOR { Grupo = "DEDUÇÕES DA RECEITA BRUTA", IdConta = 3, ValorOrcado01 = 100m, ValorRealizado01 = 100m },
				liquida, Sumario("CUSTOS"), custo, Sumario("LUCRO BRUTO"),
				Sumario("DESPESAS"), new VerbaOR { Grupo = "DESPESAS", IdConta = 5, ValorOrcado01 = 200m, ValorRealizado01 = 200m },
				Sumario("TOTAL DOS CUSTOS E DESPESAS"), Sumario("RESULTADO OPERACIONAL"),
				Sumario("RECEITAS NÃO OPERACIONAIS"), new VerbaOR { Grupo = "RECEITAS NÃO OPERACIONAIS", IdConta = 6, ValorRealizado01 = 30m },
				Sumario("DESPESAS NÃO OPERACIONAIS"), new VerbaOR { Grupo = "DESPESAS NÃO OPERACIONAIS", IdConta = 7, ValorRealizado01 = 20m },
				Sumario("RESULTADO"));
			// Actual values roll up: net revenue is 1100 − 100 = 1000, gross profit is 1000 − 500
			// = 500, costs plus expenses are 500 + 200 = 700, operating result is 1000 − 700 =
			// 300, and the result is 300 + 30 − 20 = 310.
			r.Calcula();
			var s = r.Verbas.Where(x => x.Grupo == null).ToDictionary(x => x.DescricaoDaConta, x => x.ValorRealizadoTotal);
			Assert.Equal((1100m, 1000m, 500m, 700m, 300m, 310m),
				(s["RECEITA BRUTA"], s["RECEITA LÍQUIDA"], s["LUCRO BRUTO"], s["TOTAL DOS CUSTOS E DESPESAS"], s["RESULTADO OPERACIONAL"], s["RESULTADO"]));

			// For revenue, the difference is actual minus budget: 1100 − 1000 = 100. The summary
			// row shows the same.
			Assert.Equal((100m, 100m), (receita.ValorDiferenca01, receita.ValorDiferencaTotal));
			Assert.Equal(100m, r.Verbas[0].ValorDiferenca01);
			// For a cost, the sign is the other way: 450 − 500 = −50. Net revenue's 111.11 is 1000
			// ÷ 900 × 100 rounded to two places.
			Assert.Equal((-50m, -50m), (custo.ValorDiferenca01, custo.ValorDiferencaTotal));
			// Orçado da receita líquida é o carregado; a diferença total de uma receita é realizado - orçado.
			Assert.Equal((900m, 100m, 111.11m), (liquida.ValorOrcadoTotal, liquida.ValorDiferencaTotal, liquida.PercentagemRealizadaTotal));

			// Cada mês de uma linha de receita ou resultado segue a mesma regra do total.
			var resultado = new VerbaOR { DescricaoDaConta = "RESULTADO", ValorOrcado01 = 300m, ValorOrcado02 = 300m, ValorOrcado03 = 300m };
			// With no non-operating values, the result's actual values equal the operating
			// result's: 420, 170 and 500.
			Relatorio(3, Sumario("CUSTOS"), Sumario("DESPESAS"), new VerbaOR { DescricaoDaConta = "RESULTADO OPERACIONAL", ValorRealizado01 = 420m, ValorRealizado02 = 170m, ValorRealizado03 = 500m },
				Sumario("RECEITAS NÃO OPERACIONAIS"), Sumario("DESPESAS NÃO OPERACIONAIS"), resultado).Calcula();
			// Against a budget of 300 a month, this gives 120, −130 and 200, and 1090 − 900 = 190
			// in total.
			Assert.Equal((120m, -130m, 200m, 190m), (resultado.ValorDiferenca01, resultado.ValorDiferenca02, resultado.ValorDiferenca03, resultado.ValorDiferencaTotal));
		}
	}
}
