/*
 * Tests the rules that depend on constants, value objects and enumerations: the document-type
 * check, the payment-rule flags derived from its two enums, stock-item type flags, and
 * purchase-invoice entry types. The helper Modelo fills everything but the type, so only the type
 * can fail validation. The helper Nota builds a one-item invoice with fixed amounts, so each entry
 * type can be compared on the same figures. The payment rule is also sent through
 * DataContractSerializer and Clona, to check that the flags are rebuilt from the copied enums.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Constants.Enumeration;
using Constants.VO;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	/// <summary>The rules that rest on the constants, value objects and enumerations under src/Constants.</summary>
	public class ConstantsTests
	{
		/// <summary>
		/// Name and text are always filled, so the type is the only field that can fail validation.
		/// </summary>
		static ModeloDeDocumentoDTO Modelo(string tipo) =>
			new ModeloDeDocumentoDTO { TipoDeDocumento = tipo, Nome = "Carta padrão", Texto = "Prezado cliente" };

		[Fact]
		public void ModeloDeDocumentoComTipoConhecidoEValido()
		{
			// The exact type "Carta de Custas" passes with no exception.
			Modelo("Carta de Custas").Valida();
		}

		[Fact]
		public void ModeloDeDocumentoComTipoDesconhecidoFalhaSoNoTipo()
		{
			// An unknown type, the same type in a different case, and null all fail, so the match
			// is case-sensitive.
			foreach (var tipo in new[] { "Contrato", "carta de custas", null })
			{
				var erro = Assert.Throws<Exception>(() => Modelo(tipo).Valida());
				// The message is only the type line followed by Environment.NewLine, which shows
				// that name and text added no error.
				Assert.Equal("Tipo de documento inválido!" + Environment.NewLine, erro.Message);
			}
		}

		[Fact]
		public void RegraDeParcelamentoNovaEAVistaMantemDiasNaoUteisEAjustaNaPrimeiraAteEscolherOutrasFormas()
		{
			// A new rule defaults to payment on sight, keeping non-working days, and putting the
			// division remainder in the first installment.
			var regra = new RegraDeParcelamentoDTO();
			Assert.True(regra.IsVencimentoAVista);
			Assert.True(regra.IsManterDiasNaoUteis);
			Assert.False(regra.IsAnteciparDiasNaoUteis);
			Assert.False(regra.IsPosteciparDiasNaoUteis);
			Assert.True(regra.IsAjustarRestoNaPrimeiraParcela);
			Assert.False(regra.IsAjustarRestoNaUltimaParcela);

			// The Is… flags are derived from the two enums: after they are set, exactly one option
			// in each group reads true.
			regra.FormaDeTratamentoDeDiasNaoUteis = FormasDeTratamentoDeDiasNaoUteisEnum.AntecipaVencimentoParaOUltimoDiaUtil;
			regra.FormaDeAjusteDeRestoDeDivisao = FormasDeAjusteDeRestoDeDivisaoEnum.RestoEmUltimaParcela;
			Assert.True(regra.IsAnteciparDiasNaoUteis);
			Assert.False(regra.IsPosteciparDiasNaoUteis);
			Assert.False(regra.IsManterDiasNaoUteis);
			Assert.True(regra.IsAjustarRestoNaUltimaParcela);
			Assert.False(regra.IsAjustarRestoNaPrimeiraParcela);
		}

		[Fact]
		public void RegraDeParcelamentoCruzaOServicoEOCloneComAsFormas()
		{
			var regra = new RegraDeParcelamentoDTO
			{
				NumeroDeParcelas = 3,
				FormaDeTratamentoDeDiasNaoUteis = FormasDeTratamentoDeDiasNaoUteisEnum.PostergaVencimentoParaOProximoDiaUtil,
				FormaDeAjusteDeRestoDeDivisao = FormasDeAjusteDeRestoDeDivisaoEnum.RestoEmUltimaParcela
			};
			// A serializer round trip and a Clona copy must both carry the enums, because the
			// flags read on each copy come from them.
			var serializador = new DataContractSerializer(typeof(RegraDeParcelamentoDTO));
			var fluxo = new MemoryStream();
			serializador.WriteObject(fluxo, regra);
			fluxo.Position = 0;
			foreach (var copia in new[] { (RegraDeParcelamentoDTO)serializador.ReadObject(fluxo), regra.Clona() })
			{
				Assert.Equal(3, copia.NumeroDeParcelas);
				Assert.True(copia.IsPosteciparDiasNaoUteis);
				Assert.True(copia.IsAjustarRestoNaUltimaParcela);
				Assert.True(copia.IsVencimentoAVista);
			}
		}

// ItemDeEstoqueDTO and NotaFiscalDeCompraDTO are still outside the build (PropertyChangedEventArgsPool,
// GrupoDeEstoqueDTO, ExtendedBindingList, ConhecimentoDeTransporteDTO, ... are written by others):
// drop this guard once both compile.
		[Fact]
		public void ItemDeEstoqueRespondePeloSeuTipo()
		{
			// The type flags compare IdTipo with the ids of TipoDeEstoqueVO.
			var item = new ItemDeEstoqueDTO { IdTipo = TipoDeEstoqueVO.Racao.Id };
			Assert.True(item.IsRacao);
			Assert.False(item.IsCombustivel);
			Assert.False(item.IsIngredienteParaRacao);
			Assert.False(item.IsMedicamentoVeterinario);
			Assert.False(item.IsProdutoDaFruticultura);

			item.IdTipo = TipoDeEstoqueVO.ProdutoDaFruticultura.Id;
			Assert.True(item.IsProdutoDaFruticultura);
			Assert.False(item.IsRacao);

			// IsRequerCultura reads Tipo, not IdTipo: it stays false after IdTipo changes and
			// turns true only once Tipo is set.
			Assert.False(item.IsRequerCultura);
			item.Tipo = TipoDeEstoqueVO.ProdutoDaFruticultura;
			Assert.True(item.IsRequerCultura);
			item.Tipo = TipoDeEstoqueVO.Racao;
			Assert.False(item.IsRequerCultura);
		}

		[Fact]
		public void RacaoConsumidaSoPelasGranjasListadas()
		{
			var item = new ItemDeEstoqueDTO { IdTipo = TipoDeEstoqueVO.Racao.Id };
			// With no consuming farms set, every farm reads false.
			Assert.False(item.IsRacaoConsumidaPelaGranja(7));
			item.GranjasConsumidoras = new List<ItemDeEstoqueDTO.GranjaConsumidoraDTO>
			{
				new ItemDeEstoqueDTO.GranjaConsumidoraDTO { IdGranja = 3 },
				new ItemDeEstoqueDTO.GranjaConsumidoraDTO { IdGranja = 7 }
			};
			// A farm counts only when one of the listed entries has its IdGranja.
			Assert.True(item.IsRacaoConsumidaPelaGranja(7));
			Assert.False(item.IsRacaoConsumidaPelaGranja(5));
		}

		static NotaFiscalDeCompraDTO Nota(int idTipoDeEntrada)
		{
			// Net 100, discount 10, not reimbursable 30.
			var nota = new NotaFiscalDeCompraDTO
			{
				IdTipoDeEntrada = idTipoDeEntrada,
				ValorLiquido = 100m,
				Itens = new Infra.Type.ExtendedBindingList<NotaFiscalDeCompraDTO.ItemDTO>()
			};
			nota.Itens.Add(new NotaFiscalDeCompraDTO.ItemDTO { ValorDesconto = 10m, ValorNaoReembolsavel = 30m });
			return nota;
		}

		[Fact]
		public void NotaDeCompraSemTipoEntraComoCompra()
		{
			// An entry type of 0 is replaced by Compra, both in the id and in the resolved value
			// object.
			var nota = Nota(0);
			Assert.Same(TipoDeEntradaVO.Compra, nota.TipoDeEntrada);
			Assert.Equal(TipoDeEntradaVO.Compra.Id, nota.IdTipoDeEntrada);
			Assert.Equal(0m, nota.ValorReembolsavel);
			Assert.False(nota.IsDeveGerarDispensaAutomaticaDeContasAPagar);
		}

		[Fact]
		public void NotaDeCompraReembolsavelPorTipoDeEntrada()
		{
			// The same invoice gives 70 (100 minus the 30 not reimbursable) for one reimbursable
			// type and 80 for the fleet type. Bonificacao and the unknown id 99 give 0.
			Assert.Equal(70m, Nota(TipoDeEntradaVO.DespesasReembolsaveis.Id).ValorReembolsavel);
			Assert.Equal(80m, Nota(TipoDeEntradaVO.DespesasReembolsaveisGestaoDeFrotas.Id).ValorReembolsavel);
			Assert.Equal(0m, Nota(TipoDeEntradaVO.Bonificacao.Id).ValorReembolsavel);
			Assert.Equal(0m, Nota(99).ValorReembolsavel);
		}

		[Fact]
		public void NotaDeCompraDispensaContasAPagarSoNosTiposSemPagamento()
		{
			// These five entry types have no payment, so they trigger the automatic waiver of
			// accounts payable.
			foreach (var tipo in new[] { TipoDeEntradaVO.Bonificacao, TipoDeEntradaVO.DevolucaoDeVenda,
				TipoDeEntradaVO.RecebimentoDeCompraJaFaturada, TipoDeEntradaVO.RemessaOuTransferencia,
				TipoDeEntradaVO.RemessaOuTransferenciaContabilizavel })
				Assert.True(Nota(tipo.Id).IsDeveGerarDispensaAutomaticaDeContasAPagar);
			foreach (var tipo in new[] { TipoDeEntradaVO.Compra, TipoDeEntradaVO.DespesasReembolsaveis,
				TipoDeEntradaVO.DespesasReembolsaveisGestaoDeFrotas })
				Assert.False(Nota(tipo.Id).IsDeveGerarDispensaAutomaticaDeContasAPagar);
			// An unknown id resolves to no entry type and triggers no waiver.
			Assert.Null(Nota(99).TipoDeEntrada);
			Assert.False(Nota(99).IsDeveGerarDispensaAutomaticaDeContasAPagar);
		}
	}
}
