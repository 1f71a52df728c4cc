/*
 * Exercises the calculation helpers of several DTOs by building objects in memory, calling one or
 * two methods and asserting the exact values that result. The cases cover merging journal lines,
 * pushing a rounding difference onto one item, rolling child balances up an account tree, running
 * cash balances, balance-sheet summaries, lookups in the budget account tree and the cash-flow
 * plan, and dropping zeroed budget rows. No state is shared between tests. The small static
 * factories (Conta, Mov, Grupo, CB, Hierarquia) only build fixtures and have no logic of their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Xunit;
using ContaBudget = DataTransfer.Proxy.HierarquiaDeContasDoBudgetDTO.Conta;
using Saldo = DataTransfer.DTO.SaldosIniciaisIRPFContainerDTO.Saldo;
using ItemDeBalanco = DataTransfer.DTO.BalancoFinanceiroDTO.ItemDeBalanco;
using VerbaOR = DataTransfer.DTO.OrcadoRealizadoDTO.Verba;

namespace DataTransfer.Tests
{
	/// <summary>Consolidação de partidas, saldos e demonstrações; limpeza do orçado x realizado.</summary>
	public class SaldosEDemonstracoesTests
	{
		[Fact]
		public void ConsolidaPartidasJuntaAsDeMesmaContaCentroEClienteSemAlterarAsOriginais()
		{
			// Credite and Debite return the line they add, so each call can set extra fields on
			// that line, such as the cost centre or the client, straight away.
			var l = new LancamentoContabilDTO { Origem = "Manual", DataReferencia = DateTime.Today, IdAnoAgricolaOriginal = 4 };
			l.Credite(2, 80m);
			// Id, TimeStamp and Historico are set on d1 to show what the merge carries over. The
			// merged line has Id 0 and a null TimeStamp but keeps "Adubo", while d1 itself still
			// holds 100.
			var d1 = l.Debite(1, 100m); d1.IdCentroDeCustos = 5; d1.Id = 11; d1.TimeStamp = new byte[] { 1 }; d1.Historico = "Adubo";
			l.Debite(1, 30m).IdCentroDeCustos = 6;
			l.Debite(1, 70m).IdCentroDeCustos = 5;
			l.Credite(2, 100m);
			l.Credite(2, 20m).IdClienteFornecedor = 9;

			// Lines are grouped by account, cost centre and client. Debits to account 1 at centre
			// 5 become 100 + 70 = 170, and those at centre 6 stay 30. Credits to account 2 with no
			// client become 80 + 100 = 180, and the one to client 9 stays 20. Account 1 comes out
			// first even though a credit to account 2 was added first.
			l.ConsolidaPartidas();
			Assert.Equal(new (int, int?, int?, decimal?, decimal?)[] { (1, 5, null, 170m, null), (1, 6, null, 30m, null), (2, null, null, null, 180m), (2, null, 9, null, 20m) },
				l.Partidas.Select(p => (p.IdContaContabil, p.IdCentroDeCustos, p.IdClienteFornecedor, p.ValorDebito, p.ValorCredito)));
			Assert.Equal((0, (byte[])null), (l.Partidas[0].Id, l.Partidas[0].TimeStamp));
			Assert.Equal(100m, d1.ValorDebito);
			// Debits total 170 + 30 = 200 and credits total 180 + 20 = 200, and Valor also reports
			// 200.
			Assert.Equal((200m, 200m, (decimal?)200m), (l.TotalDebitos, l.TotalCreditos, l.Valor));
			l.Id = 9001; // as partidas incluídas por AdicionaPartida acompanham o Id do lançamento
			Assert.Equal(new[] { 9001, 9001, 9001, 9001 }, l.Partidas.Select(p => p.IdLancamento));
			// The clone carries IdAnoAgricolaOriginal, and it carries the Historico that the merge
			// took from the first line of the (1, 5) group.
			var copia = l.Clona();
			Assert.Equal((4, "Adubo"), (copia.IdAnoAgricolaOriginal, copia.Partidas[0].Historico));
		}

		[Fact]
		public void CorrigeDiferencaDeArredondamentoLevaTodaADiferencaAoPrimeiroItem()
		{
			// The fixture from the other test class gives three items of 10, 20 and 30, so 60 in
			// all.
			var c = ContabilidadeOrcamentoTests.Classificacao(10m, 20m, 30m);
			// Against a target of 59.97 the difference is -0.03, and all of it goes to the first
			// item, so 10 becomes 9.97.
			c.CorrigeDiferencaDeArredondamento(59.97m);
			Assert.Equal(new[] { 9.97m, 20m, 30m }, c.Itens.Select(i => i.Valor));
			// The difference is taken from the current items: 60.02 - 59.97 = +0.05 lands on the
			// first item, so 9.97 becomes 10.02.
			c.CorrigeDiferencaDeArredondamento(60.02m);
			Assert.Equal(new[] { 10.02m, 20m, 30m }, c.Itens.Select(i => i.Valor));
		}

		[Fact]
		public void SuprimeItensZeraAClassificacaoESuprimeAdicionaisMantemOPrimeiro()
		{
			var c = ContabilidadeOrcamentoTests.Classificacao(10m, 20m);
			// Only the first item survives, and ValorTotal follows it down to 10.
			c.SuprimeItensAdicionais();
			Assert.Equal(1, Assert.Single(c.Itens).IdContaContabil);
			Assert.Equal(10m, c.ValorTotal);
			c.SuprimeItens();
			Assert.Empty(c.Itens);
			Assert.Equal(0m, c.ValorTotal);
		}

		/// <summary>
		/// An account given no children gets a null Saldos list rather than an empty one.
		/// </summary>
		static Saldo Conta(int id, decimal? debito, decimal? credito, params Saldo[] filhas) =>
			new Saldo { IdConta = id, ValorDebito = debito, ValorCredito = credito, Saldos = filhas.Length == 0 ? null : filhas.ToList() };

		[Fact]
		public void SaldosIniciaisIRPFSomamAsFilhasAteOTopo()
		{
			// 1 > (11 > (111, 112), 12); 2 sem filhas mantém o próprio saldo.
			var container = new SaldosIniciaisIRPFContainerDTO { Saldos = new List<Saldo> {
				Conta(1, 999m, 999m, Conta(11, 999m, null, Conta(111, 10m, null), Conta(112, null, 5m)), Conta(12, 7m, null)),
				Conta(2, 3m, 1m) } };
			// Each parent's debit and credit are replaced by the sums of its children. Account 11
			// becomes (10, 5), discarding its 999. Account 1 then becomes 11 + 12 = (17, 5). A
			// side on which every child is null stays null, and account 2, which has no children,
			// keeps (3, 1).
			container.Calcula();

			// The flat list walks the tree depth-first, listing each parent before its children.
			var s = container.SaldosSemHierarquia;
			Assert.Equal(new[] { 1, 11, 111, 112, 12, 2 }, s.Select(x => x.IdConta));
			Assert.Equal(new (decimal?, decimal?)[] { (17m, 5m), (10m, 5m), (10m, null), (null, 5m), (7m, null), (3m, 1m) },
				s.Select(x => (x.ValorDebito, x.ValorCredito)));
			// The lookup reaches any depth and returns the same instance held in the flat list. An
			// id that is not in the tree gives null.
			Assert.Same(s[3], container.SaldoDaConta(112));
			Assert.Null(container.SaldoDaConta(3));
		}

		[Fact]
		public void CalculaSaldosDoLCDPRAcumulaNaOrdemDosItens()
		{
			var lcdpr = new LCDPRDTO { Itens = new List<LCDPRDTO.Item> {
				new LCDPRDTO.Item { ValorEntrada = 100m }, new LCDPRDTO.Item { ValorSaida = 30m },
				new LCDPRDTO.Item(), new LCDPRDTO.Item { ValorEntrada = 5m, ValorSaida = 105m } } };
			// The balance runs across items in order: 100, then 100 - 30 = 70, then 70 for the
			// empty item, then 70 + 5 - 105 = -30.
			lcdpr.CalculaSaldos();
			Assert.Equal(new[] { 100m, 70m, 70m, -30m }, lcdpr.Itens.Select(i => i.Saldo));
			// The three non-negative balances are marked P and the negative one is marked N.
			Assert.Equal("PPPN", string.Concat(lcdpr.Itens.Select(i => i.NaturezaDoSaldo)));
		}

		static ItemDeBalanco Mov(decimal inicial, decimal entradas, decimal saidas) =>
			new ItemDeBalanco { SaldoInicial = inicial, Entradas = entradas, Saidas = saidas };

		static BalancoFinanceiroDTO.GrupoDeGeracaoDeCaixa Grupo(params decimal[] valores) => new BalancoFinanceiroDTO.GrupoDeGeracaoDeCaixa
			{ Itens = valores.Select(v => new BalancoFinanceiroDTO.ItemDeGeracaoDeCaixa { Valor = v }).ToList() };

		[Fact]
		public void BalancoFinanceiroCalculaSaldosSumariosEGeracaoDeCaixa()
		{
			var b = new BalancoFinanceiroDTO
			{
				ContasCorrentes = new BalancoFinanceiroDTO.Balanco { Movimentos = new List<ItemDeBalanco> { Mov(100m, 50m, 30m), Mov(200m, 0m, 250m) }, Sumario = new ItemDeBalanco() },
				GeracaoDeCaixaPorContaContabil = new BalancoFinanceiroDTO.GeracaoDeCaixa
					{ Grupos = new List<BalancoFinanceiroDTO.GrupoDeGeracaoDeCaixa> { Grupo(500m, 300m), Grupo(200m, 50m) }, Resultado = new BalancoFinanceiroDTO.ItemDeGeracaoDeCaixa() },
				ContasAReceber = new BalancoFinanceiroDTO.Balanco { Movimentos = new List<ItemDeBalanco> { Mov(1000m, 900m, 100m) }, Sumario = new ItemDeBalanco() },
				ContasAPagar = new BalancoFinanceiroDTO.Balanco { Movimentos = new List<ItemDeBalanco> { Mov(40m, 60m, 0m), Mov(0m, 0m, 0m) }, Sumario = new ItemDeBalanco() },
			};
			// Each movement's final balance is initial plus inflows minus outflows: 100 + 50 - 30
			// = 120 and 200 - 250 = -50. The summary adds the columns, giving 300, 50 and 280,
			// with a final balance of 70.
			b.Calcula();

			Assert.Equal(new[] { 120m, -50m }, b.ContasCorrentes.Movimentos.Select(m => m.SaldoFinal));
			var s = b.ContasCorrentes.Sumario;
			Assert.Equal((300m, 50m, 280m, 70m), (s.SaldoInicial, s.Entradas, s.Saidas, s.SaldoFinal));
			// Each group's value is the sum of its items. The result is 800 - 250 = 550, so the
			// second group is subtracted from the first.
			Assert.Equal(new[] { 800m, 250m }, b.GeracaoDeCaixaPorContaContabil.Grupos.Select(g => g.Valor));
			Assert.Equal(550m, b.GeracaoDeCaixaPorContaContabil.Resultado.Valor);
			// 1000 + 900 - 100 = 1800.
			Assert.Equal(1800m, b.ContasAReceber.Movimentos[0].SaldoFinal);
			s = b.ContasAReceber.Sumario;
			Assert.Equal((1000m, 900m, 100m, 1800m), (s.SaldoInicial, s.Entradas, s.Saidas, s.SaldoFinal));
			// 40 + 60 - 0 = 100, and the all-zero movement adds nothing.
			Assert.Equal((40m, 60m, 100m), (b.ContasAPagar.Sumario.SaldoInicial, b.ContasAPagar.Sumario.Entradas, b.ContasAPagar.Sumario.SaldoFinal));
		}

		/// <summary>
		/// Unlike Conta, this factory always gives a list, which is empty for leaves.
		/// </summary>
		static ContaBudget CB(int id, int? mae, params ContaBudget[] filhas) =>
			new ContaBudget { Id = id, IdContaMae = mae, Contas = filhas.ToList() };

		static DataTransfer.Proxy.HierarquiaDeContasDoBudgetDTO Hierarquia() => new DataTransfer.Proxy.HierarquiaDeContasDoBudgetDTO
		{
			Contas = new List<ContaBudget> {
				CB(1, null, CB(11, 1, CB(111, 11, CB(1111, 111), CB(1112, 111)))),
				CB(2, null, CB(21, 2, CB(211, 21, CB(2111, 211)))) }
		};

		[Fact]
		public void HierarquiaDoBudgetConsultaContasIrmasESubordinadas()
		{
			var h = Hierarquia();
			// Only accounts without children are listed, in tree order across both roots.
			Assert.Equal(new[] { 1111, 1112, 2111 }, h.ContasAnaliticas.Select(c => c.Id));
			var c111 = h.ConsultaConta(111);
			// The lookup returns the very object held inside the tree, not a copy.
			Assert.Same(c111.Contas[1], h.ConsultaConta(1112));
			Assert.Null(h.ConsultaConta(99));

			// The sibling list of a root is the top-level list itself, and that of a child is its
			// parent's Contas. An unknown id gives null.
			Assert.Same(h.Contas, h.ListaContasIrmas(2));
			Assert.Same(c111.Contas, h.ListaContasIrmas(1111));
			Assert.Null(h.ListaContasIrmas(99));

			// Lists every descendant depth-first, excluding the account passed in. An account
			// outside the tree gives an empty list.
			Assert.Equal(new[] { 11, 111, 1111, 1112 }, h.ListaContasSubordinadas(h.Contas[0]).Select(c => c.Id));
			Assert.Empty(h.ListaContasSubordinadas(new ContaBudget { Id = 5 }));

			// Trocar a lista refaz o índice.
			h.Contas = new List<ContaBudget> { CB(3, null) };
			Assert.Null(h.ConsultaConta(1));
			Assert.Equal(3, h.ConsultaConta(3).Id);
		}

		[Fact]
		public void AdicionaContaEntraNaArvoreENoIndice()
		{
			var h = Hierarquia();
			// The first argument is the parent; null appends at the top level, as the next call
			// does.
			h.AdicionaConta(h.Contas[1].Contas[0].Contas[0], new ContaBudget { Id = 2112, IdContaMae = 211 });
			h.AdicionaConta(null, CB(3, null));
			// 2112 is a new leaf after 2111, and root 3 has no children, so it does not count as a
			// leaf here.
			Assert.Equal(new[] { 1111, 1112, 2111, 2112 }, h.ContasAnaliticas.Select(c => c.Id));
			Assert.Equal(new[] { 1, 2, 3 }, h.Contas.Select(c => c.Id));
			Assert.Same(h.Contas, h.ListaContasIrmas(3));
			Assert.Equal(211, h.ConsultaConta(2112).IdContaMae);
			// A leaf whose child list is null, as it comes back from the service, takes its first child.
			var folha = new ContaBudget { Id = 4 };
			h.AdicionaConta(null, folha);
			h.AdicionaConta(folha, new ContaBudget { Id = 41, IdContaMae = 4 });
			Assert.Same(folha.Contas.Single(), h.ConsultaConta(41));
		}

		[Fact]
		public void PlanoDoFluxoDeCaixaConsultaContaNosGruposEmOrdem()
		{
			var p = new PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO { Grupos = new List<PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Grupo> {
				new PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Grupo { Id = 1, Contas = new List<PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Conta> {
					new PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Conta { Id = 10, IdGrupo = 1 } } },
				new PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Grupo { Id = 2, Contas = new List<PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Conta> {
					new PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO.Conta { Id = 20, IdGrupo = 2 } } } } };
			// The lookup searches the accounts of every group, not only the first one.
			Assert.Equal(2, p.ConsultaConta(20).IdGrupo);
			Assert.Null(p.ConsultaConta(30));
		}

		[Fact]
		public void RemoveVerbasZeradasTiraSoContasSemOrcadoNemRealizado()
		{
			// The rows with no IdConta act as group headings.
			var r = new OrcadoRealizadoDTO
			{
				Colunas = new List<OrcadoRealizadoDTO.Coluna> { new OrcadoRealizadoDTO.Coluna { Mes = 1, Ano = 2024 }, new OrcadoRealizadoDTO.Coluna { Mes = 2, Ano = 2024 } },
				Verbas = new List<VerbaOR> {
					new VerbaOR { DescricaoDaConta = "CUSTOS" },
					new VerbaOR { Grupo = "CUSTOS", IdConta = 4, DescricaoDaConta = "Insumos" },
					new VerbaOR { Grupo = "CUSTOS", IdConta = 5, DescricaoDaConta = "Fretes", ValorRealizado02 = 10m },
					new VerbaOR { Grupo = "CUSTOS", IdConta = 6, DescricaoDaConta = "Sementes", ValorOrcado01 = 5m },
					new VerbaOR { DescricaoDaConta = "DESPESAS" } }
			};
			r.Calcula();
			// Insumos has neither a budgeted nor an actual value, so it is dropped. Fretes has
			// only an actual value in month 2 and Sementes only a budgeted value in month 1, so
			// both stay. Both headings stay, including DESPESAS, which has no accounts under it.
			r.RemoveVerbasZeradas();
			Assert.Equal(new[] { "CUSTOS", "Fretes", "Sementes", "DESPESAS" }, r.Verbas.Select(v => v.DescricaoDaConta));
		}
	}
}
