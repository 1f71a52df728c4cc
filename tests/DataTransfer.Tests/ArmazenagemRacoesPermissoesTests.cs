/*
 * Tests for DTO behaviour in storage and delivery, feed production, herd and field records, trees,
 * permissions and equivalences. Each test builds DTOs in memory, calls one method or sets one
 * property, and then checks the values the DTO derives from it. Several tests subscribe through
 * NotificacaoTests.Observa, which records PropertyChanged names in the order they are raised, so
 * the order in which a setter notifies its derived totals is part of what they check. The static
 * helper F builds nested permission trees for the two Funcionalidade tests. No test shares state
 * with another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Constants.VO;
using DataTransfer.DTO;
using Infra.Type;
using Xunit;
using Etapa = DataTransfer.DTO.WorkflowDeProducaoDeRacoesDTO.EtapaDTO;
using Funcionalidade = DataTransfer.DTO.PermissoesPorFuncionalidadeDTO.Permissao;
using Movimento = DataTransfer.DTO.MovimentosDeRebanhoDTO.Movimento;

namespace DataTransfer.Tests
{
	/// <summary>Armazenagem e entrega; rações, estoque e campo; árvores, permissões e equivalências.</summary>
	public class ArmazenagemRacoesPermissoesTests
	{
		// Romaneio, confirmação de entrega, custo de armazenagem

		[Fact]
		public void RomaneioClonadoPerdeAsFixacoesSemMexerNoOriginal()
		{
			// The fixed discount is kept in a variable so that, after the clone is changed, the
			// original instance can still be checked.
			var fixado = new RomaneioDeEntradaDTO.Desconto { NomeDoParametro = "Umidade", IsDescontoFixado = true };
			var livre = new RomaneioDeEntradaDTO.Desconto { NomeDoParametro = "Impureza" };
			var original = new RomaneioDeEntradaDTO { Descontos = new List<RomaneioDeEntradaDTO.Desconto> { fixado, livre } };
			// The clone must hold its own discount objects: clearing the copy's fixations must
			// leave fixado.IsDescontoFixado true, as checked further down.
			var copia = original.Clona();
			var nomes = new List<string>();
			// The handler subscribes only to the copy's discounts and records "Name.Property", so
			// the list shows which discount raised and which property changed.
			foreach (var d in copia.Descontos) d.PropertyChanged += (s, e) => nomes.Add(((RomaneioDeEntradaDTO.Desconto)s).NomeDoParametro + "." + e.PropertyName);
			// Only the discount that was fixed should change and raise an event; Impureza is
			// already false and raises nothing.
			copia.RemoveFixacoesDeDescontos();
			Assert.All(copia.Descontos, d => Assert.False(d.IsDescontoFixado));
			Assert.Equal(new[] { "Umidade.IsDescontoFixado" }, nomes); // só o que estava fixado muda
			Assert.True(fixado.IsDescontoFixado);
			new RomaneioDeEntradaDTO().RemoveFixacoesDeDescontos(); // sem descontos não há o que limpar
		}

		[Fact]
		public void ConfirmacaoSomaSoOsValoresDeEntradaInformados()
		{
			var confirmacao = new ConfirmacaoDeEntregaDTO();
			// A new confirmation with no items totals zero.
			Assert.Equal(0m, confirmacao.ValorTotalEntrada);
			var nomes = NotificacaoTests.Observa(confirmacao);
			// Entry totals 100.50 + 0 (the entry is missing on the second item) + 20.00 = 120.50;
			// the exit values (900 and 50) do not count.
			confirmacao.Itens = new List<ConfirmacaoDeEntregaDTO.Item>
			{
				new ConfirmacaoDeEntregaDTO.Item { ValorTotalEntrada = 100.50m, ValorTotalSaida = 900m },
				new ConfirmacaoDeEntregaDTO.Item { ValorTotalSaida = 50m },
				new ConfirmacaoDeEntregaDTO.Item { ValorTotalEntrada = 20.00m },
			};
			Assert.Equal(120.50m, confirmacao.ValorTotalEntrada);
			// The derived ValorTotalEntrada is announced before Itens itself.
			Assert.Equal(new[] { "ValorTotalEntrada", "Itens" }, nomes);
			// An empty list brings the total back to zero.
			confirmacao.Itens = new List<ConfirmacaoDeEntregaDTO.Item>();
			Assert.Equal(0m, confirmacao.ValorTotalEntrada);
		}

		[Fact]
		public void CustoDeArmazenagemSomaCustosERetencoesEAvisaOsTotais()
		{
			var custo = new CustoDeArmazenagemDTO();
			var nomes = NotificacaoTests.Observa(custo);
			// Each cost or retention setter is expected to raise its derived total first and then
			// its own name.
			custo.CustoRecepcao = 120.50m;
			custo.CustoArmazenagem = 30m;
			custo.RetencaoRecepcao = 5;
			custo.RetencaoArmazenagem = 7;
			// CustoTotal is 120.50 + 30 = 150.50, and RetencaoTotal is 5 + 7 = 12.
			Assert.Equal(150.50m, custo.CustoTotal);
			Assert.Equal(12, custo.RetencaoTotal);
			// There are two setters per pair, so each total appears twice, each time just before
			// the property that caused it.
			Assert.Equal(new[] { "CustoTotal", "CustoRecepcao", "CustoTotal", "CustoArmazenagem", "RetencaoTotal", "RetencaoRecepcao", "RetencaoTotal", "RetencaoArmazenagem" }, nomes);
		}

		[Fact]
		public void CustoDeArmazenagemReconheceAMesmaQuinzena()
		{
			// Rows built here differ only in the fortnight number; the storage place and stock
			// item are fixed.
			CustoDeArmazenagemDTO Linha(int numero) => new CustoDeArmazenagemDTO { IdLocalDeArmazenagem = 7, IdItemDeEstoque = 123, Quinzena = new Quinzena(2020, 3, numero) };
			var custo = Linha(2);
			var nomes = NotificacaoTests.Observa(custo);
			// A separately built but equal Quinzena (same year, month and number) raises nothing,
			// so the setter compares by value.
			custo.Quinzena = new Quinzena(2020, 3, 2);
			Assert.Empty(nomes);
			// Changing only the fortnight number counts as a change and raises Quinzena.
			custo.Quinzena = new Quinzena(2020, 3, 1);
			Assert.Equal(new[] { "Quinzena" }, nomes);
			// Two rows built with the same fields hash the same, and changing only the fortnight
			// number changes the hash.
			Assert.Equal(Linha(2).GetHashCode(), Linha(2).GetHashCode()); // chave 0070001232020032
			Assert.NotEqual(Linha(2).GetHashCode(), Linha(1).GetHashCode());
		}

		// Rebanho, rações, chuvas, requisição, ficha, fabricação

		[Fact]
		public void RebanhoExcluiMovimentosERecalculaOsSaldos()
		{
			// The movements are one day apart from a fixed UTC date, so their order by date is the
			// order in which they are listed.
			var dia = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);
			var entrada = new Movimento { Data = dia, NumeroDeAnimaisEntrada = 10, PesoEntrada = 4000m };
			var compra = new Movimento { Data = dia.AddDays(1), NumeroDeAnimaisEntrada = 5, PesoEntrada = 1500m };
			var saida = new Movimento { Data = dia.AddDays(2), NumeroDeAnimaisSaida = 3, PesoSaida = 1200m };
			var rebanho = new MovimentosDeRebanhoDTO { Movimentos = new List<Movimento> { entrada, compra, saida } };
			// CalculaSaldos keeps a running head balance: 10 in, plus 5 makes 15, minus 3 makes 12
			// on the exit row.
			rebanho.CalculaSaldos();
			Assert.Equal(12, saida.NumeroDeAnimaisSaldo);
			// ExcluiMovimentos removes the given instances and then recomputes the balances of
			// what remains.
			rebanho.ExcluiMovimentos(new[] { compra, new Movimento() }); // o que não está na lista é ignorado
			Assert.Equal(new[] { entrada, saida }, rebanho.Movimentos);
			// Without the purchase, the balance is 10 − 3 = 7 head and 4000 − 1200 = 2800 in
			// weight.
			Assert.Equal((7, 2800m), (saida.NumeroDeAnimaisSaldo, saida.PesoSaldo));
		}

		[Fact]
		public void ConsumoDeRacoesAcumulaAsColunasDentroDeCadaGrupo()
		{
			// Quantidade is an int array, one entry per column of the day.
			RelatorioDeConsumoDeRacoesDTO.Item Dia(params int[] quantidades) => new RelatorioDeConsumoDeRacoesDTO.Item { Quantidade = quantidades };
			var granja = new RelatorioDeConsumoDeRacoesDTO.Grupo { Itens = new List<RelatorioDeConsumoDeRacoesDTO.Item> { Dia(2, 3), Dia(1, 2), Dia(4, 0) } };
			var recria = new RelatorioDeConsumoDeRacoesDTO.Grupo { Itens = new List<RelatorioDeConsumoDeRacoesDTO.Item> { Dia(6, 1) } };
			// CalculaQuantidadeAcumulada adds each item's columns to a running sum: 2+3 = 5, 5+1+2
			// = 8, 8+4+0 = 12.
			new RelatorioDeConsumoDeRacoesDTO { Grupos = new List<RelatorioDeConsumoDeRacoesDTO.Grupo> { granja, recria } }.CalculaQuantidadeAcumulada();
			Assert.Equal(new[] { 5, 8, 12 }, granja.Itens.Select(i => i.QuantidadeAcumulada));
			Assert.Equal(7, recria.Itens[0].QuantidadeAcumulada); // cada grupo recomeça do zero
			// Two values of 2,000,000,000 add up past int.MaxValue (2,147,483,647).
			var estouro = new RelatorioDeConsumoDeRacoesDTO.Grupo { Itens = new List<RelatorioDeConsumoDeRacoesDTO.Item> { Dia(2000000000), Dia(2000000000) } };
			// The group has its own accumulation method, and the overflow must throw
			// OverflowException rather than wrap around.
			Assert.Throws<OverflowException>(() => estouro.CalculaQuantidadeAcumulada());
		}

		[Fact]
		public void WorkflowAchaCadaEtapaPeloNumero()
		{
			// Each step carries only its number taken from the value object, so a lookup can match
			// on that number alone.
			Etapa E(EtapaDeProducaoDeRacoesVO vo) => new Etapa { NumeroDaEtapa = vo.Numero };
			var mistura = E(EtapaDeProducaoDeRacoesVO.MisturaEArmazenagem);
			var dosagem = E(EtapaDeProducaoDeRacoesVO.DosagemDeMedicamentos);
			var planejamento = E(EtapaDeProducaoDeRacoesVO.PlanejamentoDaProducao);
			var micro = E(EtapaDeProducaoDeRacoesVO.PesagemDeMicroIngredientes);
			var conferencia = E(EtapaDeProducaoDeRacoesVO.ConferenciaDaPesagem);
			var workflow = new WorkflowDeProducaoDeRacoesDTO();
			var nomes = NotificacaoTests.Observa(workflow);
			// The list order differs from the process order, so every Etapa… property must find
			// its step by number, not by position.
			workflow.Etapas = new List<Etapa> { mistura, dosagem, planejamento, micro, conferencia };
			Assert.Same(planejamento, workflow.EtapaDePlanejamentoDaProducao);
			Assert.Null(workflow.EtapaDeVerificacaoDeIngredientes); // etapa que não veio
			Assert.Same(dosagem, workflow.EtapaDePesagemDeMedicamentos);
			Assert.Same(micro, workflow.EtapaDePesagemDeMicroIngredientes);
			Assert.Same(conferencia, workflow.EtapaDeConferenciaDaPesagem);
			Assert.Same(mistura, workflow.EtapaDeMisturaArmazenagem);
			// Etapas is announced after the step properties derived from it.
			Assert.Equal("Etapas", nomes.Last());
			// The seven distinct names are Etapas plus the six step properties, including the step
			// that is missing.
			Assert.Equal(7, nomes.Distinct().Count());
		}

		[Fact]
		public void ChuvasRemoveSoOsGruposSemPluviometros()
		{
			// G builds a farm group with the given number of empty rain-gauge items; zero items
			// makes a group empty.
			RelatorioDeChuvasDTO.Grupo G(int fazenda, int pluviometros) => new RelatorioDeChuvasDTO.Grupo
			{
				IdFazenda = fazenda, Itens = Enumerable.Range(0, pluviometros).Select(_ => new RelatorioDeChuvasDTO.Item()).ToList()
			};
			var relatorio = new RelatorioDeChuvasDTO { Grupos = new List<RelatorioDeChuvasDTO.Grupo> { G(1, 2), G(2, 0), G(3, 0), G(4, 1) } };
			// RemoveGruposVazios drops the groups that have no items and keeps the others in their
			// order.
			relatorio.RemoveGruposVazios();
			Assert.Equal(new[] { 1, 4 }, relatorio.Grupos.Select(g => g.IdFazenda)); // dois vazios seguidos saem
		}

		[Fact]
		public void RequisicaoRecalculaRetiradasPorItemDeEstoque()
		{
			// The nature is passed as the plain strings "SAIDA" and "ENTRADA".
			RequisicaoDeMaterialDTO.Movimento M(int item, string natureza, decimal quantidade, decimal valor) =>
				new RequisicaoDeMaterialDTO.Movimento { IdItem = item, Natureza = natureza, Quantidade = quantidade, Valor = valor };
			var adubo = new RequisicaoDeMaterialDTO.Item { IdItemDeEstoque = 5, Quantidade = 20m };
			var oleo = new RequisicaoDeMaterialDTO.Item { IdItemDeEstoque = 6, Quantidade = 4m };
			// The seed item starts with stale values of 99, so the recalculation must reset items
			// that have no movements.
			var semente = new RequisicaoDeMaterialDTO.Item { IdItemDeEstoque = 9, Quantidade = 8m, QuantidadeRetirada = 99m, ValorTotal = 99m };
			var requisicao = new RequisicaoDeMaterialDTO
			{
				Itens = new List<RequisicaoDeMaterialDTO.Item> { adubo, oleo, semente },
				Movimentos = new List<RequisicaoDeMaterialDTO.Movimento> { M(5, "SAIDA", 10m, 100m), M(6, "SAIDA", 4m, 8m), M(5, "ENTRADA", 3m, 30m) }
			};
			// Movements are grouped by item: an exit adds and an entry subtracts. For adubo, 10 −
			// 3 = 7 withdrawn, 20 − 7 = 13 left, and 100 − 30 = 70 in value. For oleo, 4 withdrawn
			// leaves 0.
			requisicao.RecalculaSaldos();
			Assert.Equal((7m, 13m, 70m), (adubo.QuantidadeRetirada, adubo.Saldo, adubo.ValorTotal)); // 10 retirados, 3 devolvidos
			Assert.Equal((4m, 0m, 8m), (oleo.QuantidadeRetirada, oleo.Saldo, oleo.ValorTotal));
			Assert.Equal((0m, 8m, 0m), (semente.QuantidadeRetirada, semente.Saldo, semente.ValorTotal)); // sem movimentos volta a zero
		}

		[Fact]
		public void FichaRemoveIdsParaSalvarComoNova()
		{
			// The application line refers to its sheet (IdFicha 4) and to a field (IdLavoura 31).
			var linha = new FichaDeAplicacaoDeInsumosDTO.Aplicacao { Id = 8, TimeStamp = new byte[] { 1 }, IdFicha = 4, IdLavoura = 31 };
			var ficha = new FichaDeAplicacaoDeInsumosDTO
			{
				Id = 4, TimeStamp = new byte[] { 2 }, DataAtualizacao = DateTime.UtcNow, DataExclusao = DateTime.UtcNow,
				Aplicacoes = new List<FichaDeAplicacaoDeInsumosDTO.Aplicacao> { linha }
			};
			// RemoveIds clears the identity, timestamp and dates of the sheet, and the identity,
			// timestamp and parent link of each line. The field reference stays, so the sheet can
			// be saved again as a new record.
			ficha.RemoveIds();
			Assert.Equal((0, null, null, null), (ficha.Id, ficha.TimeStamp, ficha.DataAtualizacao, ficha.DataExclusao));
			Assert.Equal((0, null, 0, 31), (linha.Id, linha.TimeStamp, linha.IdFicha, linha.IdLavoura));
		}

		[Fact]
		public void FabricacaoZeraIdsMasMantemOLoteDoProduto()
		{
			// The product's lot keeps an id and timestamp of its own, which ZeraIds must not
			// touch.
			var lote = new FabricacaoDTO.LoteDTO { Id = 12, TimeStamp = new byte[] { 3 } };
			var materia = new FabricacaoDTO.MateriaPrimaDTO { Id = 5, TimeStamp = new byte[] { 1 } };
			var fabricacao = new FabricacaoDTO
			{
				Id = 9, TimeStamp = new byte[] { 2 }, Produto = new FabricacaoDTO.ProdutoDTO { Lote = lote },
				MateriasPrimas = new List<FabricacaoDTO.MateriaPrimaDTO> { materia }
			};
			// ZeraIds resets the manufacturing record and its raw materials, but leaves
			// Produto.Lote as it was.
			fabricacao.ZeraIds();
			Assert.Equal((0, null), (fabricacao.Id, fabricacao.TimeStamp));
			Assert.Equal((0, null), (materia.Id, materia.TimeStamp));
			Assert.Equal(12, lote.Id);
			Assert.NotNull(lote.TimeStamp);
		}

		// Árvores, permissões por funcionalidade, equivalências

		[Fact]
		public void ArvoresPenduramCadaFilhoNoPaiIndicado()
		{
			// The root node is created by the caller; AddNode(parent, id, text) attaches the new
			// node under the parent and returns it.
			var arvore = new ArvoreDeOrdensDeServicosDTO { RootNode = new ArvoreDeOrdensDeServicosDTO.Node(0, "Ordens") };
			var fazenda = arvore.AddNode(arvore.RootNode, 1, "Fazenda");
			// Node.Add appends a child and returns it, which lets calls be chained.
			var ordem = fazenda.Add(10, "OS 10");
			arvore.AddNode(arvore.RootNode, 2, "Sede");
			// Children keep the order in which they were added.
			Assert.Equal(new[] { 1, 2 }, arvore.RootNode.Nodes.Select(n => n.Id));
			Assert.Same(ordem, Assert.Single(fazenda.Nodes));
			var custos = new CustosDeArmazenagemTree { RootNode = new CustosDeArmazenagemTree.Node(0, "Custos") };
			// Two chained Add calls build a node two levels below the root, each level holding a
			// single child.
			var quinzena = custos.RootNode.Add(7, "Silo 7").Add(20203, "2ª quinzena de março");
			Assert.Same(quinzena, Assert.Single(Assert.Single(custos.RootNode.Nodes).Nodes));
		}

		[Fact]
		public void ArvoreDeMesesGuardaOsMesesDeCadaAnoEUmAnoSoUmaVez()
		{
			// The year dictionary is supplied by the caller; AddAno adds a year to it and returns
			// that year's node.
			var arvore = new ArvoreDeMeses { Anos = new Dictionary<int, ArvoreDeMeses.TAno>() };
			var ano = arvore.AddAno(2024);
			ano.AddMes(3);
			ano.AddMes(1);
			Assert.Same(ano, arvore.Anos[2024]);
			// The months come back in the order they were added (3, then 1), not sorted.
			Assert.Equal(new[] { 3, 1 }, ano.Meses.Keys);
			// Adding the same year a second time throws ArgumentException instead of returning the
			// existing node.
			Assert.Throws<ArgumentException>(() => arvore.AddAno(2024));
		}

		/// <summary>
		/// IsPermitido null stands for a partial permission; the children are listed in order.
		/// </summary>
		static Funcionalidade F(bool? permitido, params Funcionalidade[] filhas) =>
			new Funcionalidade { IsPermitido = permitido, Permissoes = filhas.ToList() };

		[Fact]
		public void FuncionalidadeAtualizaOEstadoDeBaixoParaCima()
		{
			// The children give every case: all true, all false, mixed, and a leaf with no
			// children.
			var todas = F(null, F(true), F(true));
			var nenhuma = F(null, F(false), F(false));
			var parte = F(false, F(true), F(false));
			var folha = F(false);
			var raiz = F(true, todas, nenhuma, parte, folha);
			// Atualiza works from the bottom up. A node whose children are all true becomes true,
			// all false becomes false, and mixed becomes null. A leaf keeps its own value. The
			// root then sees true, false, null, false, which makes it null.
			raiz.Atualiza();
			Assert.Equal(new bool?[] { true, false, null, false }, raiz.Permissoes.Select(p => p.IsPermitido));
			Assert.Null(raiz.IsPermitido);
			var profunda = F(false, F(null, F(true)), F(true)); // o neto decide o filho, que decide a raiz
			profunda.Atualiza();
			Assert.True(profunda.IsPermitido);
		}

		[Fact]
		public void FuncionalidadeListaAsPermissoesDosPerfisEmQualquerNivel()
		{
			// Profile nodes have no children; element nodes group them.
			Funcionalidade Perfil(int id) => new Funcionalidade { IdPerfil = id, Permissoes = new List<Funcionalidade>() };
			Funcionalidade Elemento(int id, params Funcionalidade[] filhas) => new Funcionalidade { IdElemento = id, Permissoes = filhas.ToList() };
			var raiz = Elemento(0, Elemento(1, Perfil(1), Perfil(2)), Elemento(2, Elemento(21, Perfil(3))));
			// PermissoesDeUltimoNivel walks every depth in order: profiles 1 and 2 under element
			// 1, then profile 3 two levels down under element 21.
			Assert.Equal(new[] { 1, 2, 3 }, raiz.PermissoesDeUltimoNivel().Select(p => p.IdPerfil));
			Assert.Equal(new[] { 1, 2 }, Elemento(1, Perfil(1), Perfil(2)).PermissoesDeUltimoNivel().Select(p => p.IdPerfil));
		}

		[Fact]
		public void EquivalenciaCriaOParQueFaltaUmaVezSo()
		{
			var uf = new EquivalenciasDTO.Equivalencia { Variavel = "UF", ValorOriginal = "SP", ValorEquivalente = "35" };
			var equivalencias = new EquivalenciasDTO { Equivalencias = new List<EquivalenciasDTO.Equivalencia> { uf } };
			// An existing pair is returned as the same instance and does not mark the list as
			// changed.
			Assert.Same(uf, equivalencias.ConsultaEquivalencia("UF", "SP"));
			Assert.False(equivalencias.ContemAlteracoes);
			var nova = equivalencias.ConsultaEquivalencia("UF", "sp"); // maiúsculas contam
			// A missing pair is created with a null equivalent value and marks ContemAlteracoes.
			Assert.Equal(("UF", "sp", null), (nova.Variavel, nova.ValorOriginal, nova.ValorEquivalente));
			Assert.True(equivalencias.ContemAlteracoes);
			// A second lookup finds the pair that was just created, so the list grows by one only.
			Assert.Same(nova, equivalencias.ConsultaEquivalencia("UF", "sp"));
			Assert.Equal(2, equivalencias.Equivalencias.Count);
		}

		/// <summary>
		/// Surrounding spaces are ignored. " sim ", "s" and "1" read as true; "0", "Nao", the
		/// English "YES", blanks and null read as false.
		/// </summary>
		[Theory]
		[InlineData(" sim ", true)]
		[InlineData("s", true)]
		[InlineData("1", true)]
		[InlineData("0", false)]
		[InlineData("Nao", false)]
		[InlineData("YES", false)]
		[InlineData("  ", false)]
		[InlineData(null, false)]
		public void EquivalenciaLeSimOuNaoComoBool(string valor, bool esperado)
		{
			Assert.Equal(esperado, new EquivalenciasDTO.Equivalencia { ValorEquivalente = valor }.ValorEquivalenteAsBool);
		}
	}
}
