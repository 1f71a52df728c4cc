/*
 * Checks that AvisoDeEnvioDeCTePorEmailDTO raises PropertyChanged once per real change and stays
 * silent when a value is set again unchanged, and that NotaFiscalDeCompraDTO reads its
 * ExtendedBindingList of items both by index and by enumeration.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DataTransfer.DTO;
using Infra.Type;
using Xunit;

namespace DataTransfer.Tests
{
	public class AtributosTests
	{
		[Fact]
		public void ClasseAutoImplementsNotificaUmaVezPorMudancaEIgualNaoNotifica()
		{
			var aviso = new AvisoDeEnvioDeCTePorEmailDTO();
			var nomes = NotificacaoTests.Observa((INotifyPropertyChanged)aviso);
			aviso.Email = "a@b.com";
			aviso.Email = "a@b.com";
			aviso.IdCTe = 5;
			aviso.IdCTe = 5;
			// Setting an equal value a second time raises nothing, so each name appears once.
			Assert.Equal(new[] { "Email", "IdCTe" }, nomes);
		}

		// NotaFiscalDeCompraDTO reads its Itens by index (ExtraiItens) and by enumeration (NumerosDosPedidos).
		[Fact]
		public void NotaFiscalDeCompraLeItensDaExtendedBindingList()
		{
			var a = new NotaFiscalDeCompraDTO.ItemDTO { NumeroDoPedido = "P1" };
			var b = new NotaFiscalDeCompraDTO.ItemDTO { NumeroDoPedido = "" };
			var c = new NotaFiscalDeCompraDTO.ItemDTO { NumeroDoPedido = "P2" };
			var d = new NotaFiscalDeCompraDTO.ItemDTO { NumeroDoPedido = "P1" };
			var nota = new NotaFiscalDeCompraDTO { Itens = new ExtendedBindingList<NotaFiscalDeCompraDTO.ItemDTO> { a, b, c, d } };

			// ExtraiItens returns the items at the given indexes in the order the indexes are
			// given: index 2, then index 0.
			Assert.Equal(new[] { c, a }, nota.ExtraiItens(new[] { 2, 0 }));
			// The empty order number is skipped and the repeated P1 appears once; the rest are
			// joined with ", ".
			Assert.Equal("P1, P2", nota.NumerosDosPedidos);
		}
	}
}
