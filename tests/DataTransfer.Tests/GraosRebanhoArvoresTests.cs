/*
 * Checks computed values on agricultural DTOs: the dry weight of a grain entry ticket after the
 * moisture discount, the total row of each grain-reception panel board, and running herd balances
 * as movements are inserted by date. It also covers per-farm rain averages, the year/month/day
 * payment-authorization tree and the leaf permissions of a profile. Each test builds its DTOs
 * directly and asserts on the outcome, and the type aliases only shorten nested names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Xunit;
using Movimento = DataTransfer.DTO.MovimentosDeRebanhoDTO.Movimento;
using Node = DataTransfer.DTO.ArvoreDeAutorizacoesDePagamentoDTO.Node;
using Painel = DataTransfer.DTO.PainelDaRecepcaoDeGraosDTO;
using Permissao = DataTransfer.DTO.PermissoesPorPerfilDTO.PermissaoDTO;

namespace DataTransfer.Tests
{
	/// <summary>Recepção de grãos; rebanho e chuvas; árvores e permissões.</summary>
	public class GraosRebanhoArvoresTests
	{
		// Romaneio de entrada

		static RomaneioDeEntradaDTO Romaneio(int? pmsUmido, params (string nome, decimal percentagem)[] descontos) =>
			new RomaneioDeEntradaDTO
			{
				PMSUmido = pmsUmido,
				PMSSeco = 99,
				Descontos = descontos.Select(d => new RomaneioDeEntradaDTO.Desconto { NomeDoParametro = d.nome, PercentagemDesconto = d.percentagem }).ToList()
			};

		/// <summary>
		/// The builder seeds PMSSeco with 99, so each test shows CalculaPMSSeco overwriting it.
		/// </summary>
		[Fact]
		public void RomaneioDescontaAUmidadeDoPMSUmido()
		{
			var romaneio = Romaneio(200, ("Umidade", 13m));
			romaneio.CalculaPMSSeco();
			Assert.Equal(174, romaneio.PMSSeco); // 200 x 13% = 26
		}

		/// <summary>
		/// The discount is rounded half to even rather than half away from zero: 180 - 22 = 158 and
		/// 140 - 18 = 122.
		/// </summary>
		[Fact]
		public void RomaneioArredondaODescontoDeUmidadeParaOPar()
		{
			var romaneio = Romaneio(180, ("Umidade", 12.5m));
			romaneio.CalculaPMSSeco();
			Assert.Equal(158, romaneio.PMSSeco); // 22,5 vira 22
			romaneio.PMSUmido = 140;
			romaneio.CalculaPMSSeco();
			Assert.Equal(122, romaneio.PMSSeco); // 17,5 vira 18
		}

		/// <summary>
		/// Discounts other than moisture are ignored, the parameter name is compared without case,
		/// and only the first moisture entry counts, so the 50% one is never applied.
		/// </summary>
		[Fact]
		public void RomaneioUsaOPrimeiroDescontoDeUmidadeSemDistinguirMaiusculas()
		{
			var romaneio = Romaneio(150, ("Impureza", 20m), ("umidade", 10m), ("UMIDADE", 50m));
			romaneio.CalculaPMSSeco();
			Assert.Equal(135, romaneio.PMSSeco); // 150 x 10% = 15
		}

		/// <summary>
		/// A missing moisture discount and a 0% one both leave the dry weight equal to the wet
		/// weight.
		/// </summary>
		[Fact]
		public void RomaneioSemDescontoDeUmidadeMantemOPMSUmido()
		{
			var semUmidade = Romaneio(150, ("Impureza", 8m));
			semUmidade.CalculaPMSSeco();
			Assert.Equal(150, semUmidade.PMSSeco);
			var umidadeZero = Romaneio(150, ("Umidade", 0m));
			umidadeZero.CalculaPMSSeco();
			Assert.Equal(150, umidadeZero.PMSSeco);
		}

		/// <summary>
		/// A null wet weight clears PMSSeco rather than leaving the old 99, and a zero wet weight
		/// gives 0 even though Descontos is never set on that ticket.
		/// </summary>
		[Fact]
		public void RomaneioSemPMSUmidoLimpaEComPMSUmidoZeroZeraSemLerDescontos()
		{
			var semPeso = Romaneio(null, ("Umidade", 13m));
			semPeso.CalculaPMSSeco();
			Assert.Null(semPeso.PMSSeco);
			var pesoZero = new RomaneioDeEntradaDTO { PMSUmido = 0, PMSSeco = 99 };
			pesoZero.CalculaPMSSeco();
			Assert.Equal(0, pesoZero.PMSSeco);
		}

		// Painel da recepção de grãos

		static Painel.Item Item(int cargas, int intervalo, int peso) =>
			new Painel.Item { Descricao = "Soja", NumeroDeCargas = cargas, IntervaloEntreCargas = intervalo, Peso = peso };

		static Painel.Quadro Quadro(params Painel.Item[] itens) => new Painel.Quadro { Itens = itens.ToList() };

		/// <summary>
		/// Calcula appends a TOTAL row to each of the six boards: loads add up to 40, weights to
		/// 4000, and the interval is the load-weighted mean, shown as hours and minutes.
		/// </summary>
		[Fact]
		public void PainelCalculaUmaLinhaDeTotalEmCadaQuadro()
		{
			Painel.Quadro Q() => Quadro(Item(10, 30, 1000), Item(30, 50, 3000));
			var painel = new Painel
			{
				QuadroPorData = Q(), QuadroPorProdutor = Q(), QuadroPorFazenda = Q(),
				QuadroPorTalhao = Q(), QuadroPorVeiculo = Q(), QuadroPorCadpro = Q()
			};
			painel.Calcula();
			foreach (var quadro in new[] { painel.QuadroPorData, painel.QuadroPorProdutor, painel.QuadroPorFazenda, painel.QuadroPorTalhao, painel.QuadroPorVeiculo, painel.QuadroPorCadpro })
			{
				Assert.Equal(3, quadro.Itens.Count);
				var total = quadro.Itens[2];
				Assert.Equal("TOTAL", total.Descricao);
				Assert.Equal(40, total.NumeroDeCargas);
				Assert.Equal(45, total.IntervaloEntreCargas); // (10 x 30 + 30 x 50) / 40
				Assert.Equal("00:45", total.IntervaloEntreCargasFormatado);
				Assert.Equal(4000, total.Peso);
			}
		}

		/// <summary>
		/// The weighted mean is truncated, not rounded, and the interval is read as minutes and
		/// shown as days, hours and minutes: 1500 minutes are 1 day and 1 hour, "1.01:00".
		/// </summary>
		[Fact]
		public void PainelTruncaAMediaPonderadaEMostraDiasNoIntervalo()
		{
			var quadro = Quadro(Item(2, 1500, 500), Item(2, 1501, 700));
			quadro.CalculaTotais();
			var total = quadro.Itens.Last();
			Assert.Equal(1500, total.IntervaloEntreCargas); // 6002 / 4 = 1500,5
			Assert.Equal("1.01:00", total.IntervaloEntreCargasFormatado);
		}

		/// <summary>
		/// With no loads there is nothing to divide by; the interval is 0 and formats as "00:00".
		/// </summary>
		[Fact]
		public void PainelSemCargasTemIntervaloZero()
		{
			var quadro = Quadro(Item(0, 40, 0));
			quadro.CalculaTotais();
			var total = quadro.Itens.Last();
			Assert.Equal(0, total.NumeroDeCargas);
			Assert.Equal(0, total.IntervaloEntreCargas);
			Assert.Equal("00:00", total.IntervaloEntreCargasFormatado);
		}

		// Movimentos de rebanho

		static DateTime Dia(int dia) => new DateTime(2024, 3, dia, 12, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// The first movement has no predecessor, so its balance is its own entry.
		/// </summary>
		[Fact]
		public void RebanhoPrimeiroMovimentoTemSaldoIgualAEntrada()
		{
			var rebanho = new MovimentosDeRebanhoDTO { Movimentos = new List<Movimento>() };
			rebanho.AdicionaMovimento(new Movimento { Data = Dia(1), NumeroDeAnimaisEntrada = 10, PesoEntrada = 4000m, ValorEntrada = 20000m });
			var m = Assert.Single(rebanho.Movimentos);
			Assert.Equal((10, 4000m, 20000m), (m.NumeroDeAnimaisSaldo, m.PesoSaldo, m.ValorSaldo));
		}

		/// <summary>
		/// A movement dated between two others is inserted in date order, and every later balance
		/// is rebuilt from the one before. The weighing adds 200 to weight only (4200), and the
		/// exit then leaves 10 - 3 = 7 head, 4200 - 1300 = 2900 weight and 20000 - 6500 = 13500
		/// value.
		/// </summary>
		[Fact]
		public void RebanhoMovimentoAnteriorEntraNaOrdemDaDataERecalculaOsSaldos()
		{
			var entrada = new Movimento { Data = Dia(1), NumeroDeAnimaisEntrada = 10, PesoEntrada = 4000m, ValorEntrada = 20000m };
			var saida = new Movimento { Data = Dia(10), NumeroDeAnimaisSaida = 3, PesoSaida = 1300m, ValorSaida = 6500m };
			var pesagem = new Movimento { Data = Dia(5), GanhoDePeso = 200m };
			var rebanho = new MovimentosDeRebanhoDTO { Movimentos = new List<Movimento> { entrada, saida } };
			rebanho.AdicionaMovimento(pesagem);
			Assert.Equal(new[] { entrada, pesagem, saida }, rebanho.Movimentos);
			Assert.Equal((10, 4200m, 20000m), (pesagem.NumeroDeAnimaisSaldo, pesagem.PesoSaldo, pesagem.ValorSaldo));
			Assert.Equal((7, 2900m, 13500m), (saida.NumeroDeAnimaisSaldo, saida.PesoSaldo, saida.ValorSaldo));
		}

		/// <summary>
		/// A movement with the same date as an existing one goes after it, so the exit subtracts
		/// from the entry's balance: 10, then 6.
		/// </summary>
		[Fact]
		public void RebanhoMovimentoNaMesmaDataEntraDepoisDoExistente()
		{
			var entrada = new Movimento { Data = Dia(1), NumeroDeAnimaisEntrada = 10 };
			var saida = new Movimento { Data = Dia(1), NumeroDeAnimaisSaida = 4 };
			var rebanho = new MovimentosDeRebanhoDTO { Movimentos = new List<Movimento> { entrada } };
			rebanho.AdicionaMovimento(saida);
			Assert.Equal(new[] { 10, 6 }, rebanho.Movimentos.Select(m => m.NumeroDeAnimaisSaldo));
		}

		// Relatório de chuvas

		static RelatorioDeChuvasDTO.Item Pluviometro(int? acumulado, params int?[] valores) =>
			new RelatorioDeChuvasDTO.Item { Valor = valores, ValorAcumulado = acumulado };

		/// <summary>
		/// One group whose Valor array has one slot per period, left null for
		/// CalculaMediasDosGrupos to fill.
		/// </summary>
		static RelatorioDeChuvasDTO Relatorio(int periodos, params RelatorioDeChuvasDTO.Item[] itens) =>
			new RelatorioDeChuvasDTO { Grupos = new List<RelatorioDeChuvasDTO.Grupo> { new RelatorioDeChuvasDTO.Grupo { Valor = new int?[periodos], Itens = itens.ToList() } } };

		[Fact]
		public void ChuvasMediaDosPluviometrosDaFazenda()
		{
			var relatorio = Relatorio(1, Pluviometro(10, 10), Pluviometro(20, 20));
			relatorio.CalculaMediasDosGrupos();
			Assert.Equal(new int?[] { 15 }, relatorio.Grupos[0].Valor);
			Assert.Equal(15, relatorio.Grupos[0].ValorAcumulado);
		}

		/// <summary>
		/// Each period is averaged only over the gauges that have a reading there, and the fraction
		/// is dropped: (10 + 15) / 2 = 12.5 gives 12, the second period has only 12, and a period
		/// with no reading stays null. The accumulated value follows the same rule: (10 + 27) / 2 =
		/// 18.5 gives 18.
		/// </summary>
		[Fact]
		public void ChuvasMediaIgnoraPeriodosSemLeituraETruncaAFracao()
		{
			var relatorio = Relatorio(3, Pluviometro(10, 10, null, null), Pluviometro(27, 15, 12, null));
			relatorio.CalculaMediasDosGrupos();
			Assert.Equal(new int?[] { 12, 12, null }, relatorio.Grupos[0].Valor); // 12,5 vira 12; 12 só de um
			Assert.Equal(18, relatorio.Grupos[0].ValorAcumulado); // 18,5 vira 18
		}

		// Árvore de autorizações de pagamento

		[Fact]
		public void ArvoreCriaAnoMesEDiaDoCaminho()
		{
			// LocalizaOuCriaNode walks root, year, month and day, creating each missing level with
			// the number as its Id, and returns the day node.
			var arvore = new ArvoreDeAutorizacoesDePagamentoDTO { RootNode = new Node(0) };
			var dia = arvore.LocalizaOuCriaNode(2024, 3, 15);
			var ano = Assert.Single(arvore.RootNode.Nodes);
			var mes = Assert.Single(ano.Nodes);
			Assert.Equal((2024, 3, 15), (ano.Id, mes.Id, dia.Id));
			Assert.Same(dia, Assert.Single(mes.Nodes));
		}

		[Fact]
		public void ArvoreReaproveitaOsNodesQueJaExistem()
		{
			var arvore = new ArvoreDeAutorizacoesDePagamentoDTO { RootNode = new Node(0) };
			var dia15 = arvore.LocalizaOuCriaNode(2024, 3, 15);
			// A second lookup on the same date returns the existing node instead of adding
			// another.
			Assert.Same(dia15, arvore.LocalizaOuCriaNode(2024, 3, 15));
			// Day 3 is appended after day 15, so days keep insertion order, not numeric order.
			var dia3 = arvore.LocalizaOuCriaNode(2024, 3, 3);
			var ano = Assert.Single(arvore.RootNode.Nodes);
			var mes = Assert.Single(ano.Nodes); // o dia 3 não se confunde com o mês 3
			Assert.Equal(new[] { dia15, dia3 }, mes.Nodes);
		}

		// Permissões por perfil

		static Permissao P(int id, params Permissao[] filhas) =>
			new Permissao { IdElementoDeInterface = id, Permissoes = filhas.ToList() };

		/// <summary>
		/// PermissoesDeUltimoNivel returns the permissions with no children, depth first in list
		/// order, and is worked out again on each call, so a top-level permission added later with
		/// no children appears at the end.
		/// </summary>
		[Fact]
		public void PerfilListaSoAsPermissoesSemSubPermissoes()
		{
			var perfil = new PermissoesPorPerfilDTO.PerfilDTO
			{
				Permissoes = new List<Permissao> { P(1, P(11), P(12, P(121), P(122))), P(2, P(21)) }
			};
			Assert.Equal(new[] { 11, 121, 122, 21 }, perfil.PermissoesDeUltimoNivel().Select(p => p.IdElementoDeInterface));
			perfil.Permissoes.Add(P(3));
			Assert.Equal(new[] { 11, 121, 122, 21, 3 }, perfil.PermissoesDeUltimoNivel().Select(p => p.IdElementoDeInterface));
		}
	}
}
