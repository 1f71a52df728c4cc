/*
 * Sends DTOs through DataContractSerializer and reads them back, checking both the short element
 * names on the wire and that every value survives. ContasAPagarDTO is checked end to end:
 * Normaliza moves repeated names into keyed tables before sending, and Denormaliza puts them back
 * onto each item afterwards. The file also covers how Copia and Clona treat nested records, lists
 * and stamp arrays, and the messages Valida builds. The local IdaEVolta also returns the
 * serialized XML so that tests can inspect its names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using DataTransfer.DTO;
using Xunit;
using Packing = DataTransfer.DTO.OrdemDeProducaoPackingDTO;

namespace DataTransfer.Tests
{
	// Service transport (DataContractSerializer, Normaliza/Denormaliza); Copia and Clona; Valida.
	public class TransporteCopiaValidacaoTests
	{
		/// <summary>
		/// Writes the DTO to memory, parses the same bytes as XML for the name checks, then reads
		/// the DTO back from that stream.
		/// </summary>
		static T IdaEVolta<T>(T dto, out XElement xml)
		{
			var serializador = new DataContractSerializer(typeof(T));
			var fluxo = new MemoryStream();
			serializador.WriteObject(fluxo, dto);
			xml = XElement.Parse(System.Text.Encoding.UTF8.GetString(fluxo.ToArray()));
			// WriteObject leaves the stream positioned at its end, so it is rewound before
			// ReadObject.
			fluxo.Position = 0;
			return (T)serializador.ReadObject(fluxo);
		}

		[Fact]
		public void TabelaDeCustosCruzaOServicoComAsFaixasENomesCurtos()
		{
			var tabela = new TabelaDeCustosDeRecepcaoDTO
			{
				Id = 4, TimeStamp = new byte[] { 1, 2 }, IdItemDeEstoque = 9, Nome = "Soja", Ativa = true,
				Faixas = new List<TabelaDeCustosDeRecepcaoDTO.Faixa>
				{
					new TabelaDeCustosDeRecepcaoDTO.Faixa { Id = 1, IdTabela = 4, Umidade = 14.5m, CustoPorTonelada = 12.30m, PercDeRetencao = 0.5m },
					new TabelaDeCustosDeRecepcaoDTO.Faixa { Id = 2, IdTabela = 4, Umidade = 18m, CustoPorTonelada = 20m, PercDeRetencao = 1.25m }
				}
			};
			var volta = IdaEVolta(tabela, out var xml);

			// The root element is DC075 with no namespace. The six members are written as A to F
			// in that order, F holds the bands, and each band is a DC076 with its own members A to
			// E.
			Assert.Equal("DC075", xml.Name.LocalName);
			Assert.Equal("", xml.Name.NamespaceName);
			Assert.Equal(new[] { "A", "B", "C", "D", "E", "F" }, xml.Elements().Select(e => e.Name.LocalName));
			Assert.Equal(new[] { "DC076", "DC076" }, xml.Element("F").Elements().Select(e => e.Name.LocalName));
			Assert.Equal(new[] { "A", "B", "C", "D", "E" }, xml.Element("F").Elements().First().Elements().Select(e => e.Name.LocalName));

			Assert.Equal((4, 9, "Soja", true), (volta.Id, volta.IdItemDeEstoque, volta.Nome, volta.Ativa));
			// The stamp array survives the round trip with the same bytes.
			Assert.Equal(new byte[] { 1, 2 }, volta.TimeStamp);
			Assert.Equal(new[] { (1, 4, 14.5m, 12.30m, 0.5m), (2, 4, 18m, 20m, 1.25m) },
				volta.Faixas.Select(f => (f.Id, f.IdTabela, f.Umidade, f.CustoPorTonelada, f.PercDeRetencao)));
		}

		static ContasAPagarDTO Contas() => new ContasAPagarDTO
		{
			Itens = new List<ContasAPagarDTO.Item>
			{
				new ContasAPagarDTO.Item
				{
					Id = 1, Valor = 1050m, IdEmpresa = 1, NomeDaEmpresa = "Matriz",
					IdFornecedor = 10, NomeDoFornecedor = "Cerealista Sul", NomeFantasiaDoFornecedor = "Sul", CnpjCpfDoFornecedor = "12345678000195",
					IdAnoAgricola = 2024, NomeDoAnoAgricola = "2024/2025", IdMoeda = 1, NomeDaMoeda = "Real",
					IdUnidadeDeNegocio = 5, NomeDaUnidadeDeNegocio = "Grãos", Tipo = "Titulo", Contabilizacao = "Compra",
					FormaDeCobranca = "Boleto", Tag1 = "Safra", IdBanco = 3, CodigoDoBanco = "001", NomeDoBanco = "Banco do Brasil", IdContaCredito = 21
				},
				new ContasAPagarDTO.Item
				{
					Id = 2, Valor = 200m, IdEmpresa = 1, NomeDaEmpresa = "Matriz",
					IdFornecedor = 11, NomeDoFornecedor = "João da Silva", CnpjCpfDoFornecedor = "12345678909",
					IdAnoAgricola = 2024, NomeDoAnoAgricola = "2024/2025", IdMoeda = 1, NomeDaMoeda = "Real",
					Tipo = "Previsao", Tag2 = "Norte"
				}
			}
		};

		[Fact]
		public void ContasAPagarNormalizadaCruzaOServicoEDenormalizaRestauraOsTextos()
		{
			var contas = Contas();
			contas.Normaliza();
			// Normaliza leaves ContasContabeis to the sender.
			contas.ContasContabeis = new Dictionary<int, ContasAPagarDTO.ContaContabilDTO>
			{
				[21] = new ContasAPagarDTO.ContaContabilDTO { Id = 21, CodigoReduzido = 2101, Nome = "Fornecedores" }
			};
			// One row per id or text: both items share company, year and currency; null texts stay out.
			Assert.Equal(new[] { 1 }, contas.Empresas.Keys);
			// Only the first item has a business unit or bank, so each table has a single key.
			Assert.Equal(new[] { 5 }, contas.UnidadesDeNegocio.Keys);
			Assert.Equal(new[] { 3 }, contas.Bancos.Keys);
			// The second item's Contabilizacao is null, so only "Compra" enters the table.
			Assert.Equal(new[] { "Compra" }, contas.FormasDeContabilizacao.Values.Select(f => f.Nome));
			// The supplier's document text is split by its form: the 14-character one goes to Cnpj
			// and the 11-character one to Cpf.
			Assert.Equal(("12345678000195", null), (contas.Fornecedores[10].Cnpj, contas.Fornecedores[10].Cpf));
			Assert.Equal((null, "12345678909"), (contas.Fornecedores[11].Cnpj, contas.Fornecedores[11].Cpf));

			var volta = IdaEVolta(contas, out _);
			// After the round trip the item no longer carries its own texts; they travel only in
			// the tables.
			Assert.Null(volta.Itens[0].NomeDoFornecedor);
			volta.Denormaliza();

			var a = volta.Itens[0];
			Assert.Equal((1, 1050m), (a.Id, a.Valor));
			Assert.Equal(("Cerealista Sul", "Sul", "12345678000195"), (a.NomeDoFornecedor, a.NomeFantasiaDoFornecedor, a.CnpjCpfDoFornecedor));
			Assert.Equal(("Matriz", "2024/2025", "Grãos", "Real"), (a.NomeDaEmpresa, a.NomeDoAnoAgricola, a.NomeDaUnidadeDeNegocio, a.NomeDaMoeda));
			// Tag2 was never set on this item, so it comes back null.
			Assert.Equal(("Titulo", "Compra", "Boleto", "Safra", null), (a.Tipo, a.Contabilizacao, a.FormaDeCobranca, a.Tag1, a.Tag2));
			// Tipo is restored as "Titulo", which makes IsTitulo true.
			Assert.True(a.IsTitulo);
			Assert.Equal(("001", "Banco do Brasil"), (a.CodigoDoBanco, a.NomeDoBanco));
			// ContaCredito is resolved from ContasContabeis through IdContaCredito 21. ContaDebito
			// stays null because the item has no debit account id.
			Assert.Equal(2101, a.ContaCredito.CodigoReduzido);
			Assert.Null(a.ContaDebito);

			var b = volta.Itens[1];
			Assert.Equal(("João da Silva", null, "12345678909"), (b.NomeDoFornecedor, b.NomeFantasiaDoFornecedor, b.CnpjCpfDoFornecedor));
			Assert.Equal((null, null, null, "Norte"), (b.Contabilizacao, b.FormaDeCobranca, b.Tag1, b.Tag2));
			Assert.True(b.IsPrevisao);
			// The second item had no business unit or bank, so these texts stay null.
			Assert.Equal((null, null, null), (b.NomeDaUnidadeDeNegocio, b.CodigoDoBanco, b.NomeDoBanco));
			Assert.Null(b.ContaCredito);
		}

		[Fact]
		public void DenormalizaSemAChaveDeixaOTextoNulo()
		{
			var contas = Contas();
			contas.Normaliza();
			contas.ContasContabeis = new Dictionary<int, ContasAPagarDTO.ContaContabilDTO>();
			contas.Empresas.Remove(1);
			contas.Fornecedores.Remove(11);
			contas.Bancos.Clear();
			contas.Tipos.Clear();
			// Every table entry that was removed leaves its text null instead of making
			// Denormaliza fail.
			contas.Denormaliza();

			Assert.Equal(new string[] { null, null }, contas.Itens.Select(i => i.NomeDaEmpresa));
			Assert.Equal(new[] { "Cerealista Sul", null }, contas.Itens.Select(i => i.NomeDoFornecedor));
			Assert.Null(contas.Itens[1].CnpjCpfDoFornecedor);
			Assert.Equal((null, null), (contas.Itens[0].CodigoDoBanco, contas.Itens[0].NomeDoBanco));
			// With Tipos cleared, Tipo is null, so IsTitulo is false.
			Assert.False(contas.Itens[0].IsTitulo);
			Assert.Null(contas.Itens[0].ContaCredito);
			// The currency table was left untouched, so its name still comes back.
			Assert.Equal("Real", contas.Itens[1].NomeDaMoeda);
		}

		[Fact]
		public void NormalizaRecusaOMesmoFornecedorComNomesDiferentes()
		{
			var contas = Contas();
			// Supplier 10 now appears with two different names, and Normaliza throws an
			// ArgumentException instead of picking one of them.
			contas.Itens[1].IdFornecedor = 10;
			Assert.Throws<ArgumentException>(() => contas.Normaliza());
		}

		[Fact]
		public void CompensacaoCruzaOServicoComOsNomesCurtos()
		{
			var volta = IdaEVolta(new CompensacaoDeContasAPagarDTO { IdEmpresa = 4, IdContaDeAdiantamento = 9 }, out var xml);
			Assert.Equal("DC108", xml.Name.LocalName);
			// Only the two members that were set are checked here, and they are written as C and
			// D.
			Assert.Equal(new[] { "C", "D" }, xml.Elements().Select(e => e.Name.LocalName));
			Assert.Equal((4, 9), (volta.IdEmpresa, volta.IdContaDeAdiantamento));
		}

		[Fact]
		public void OrdemDePackingCruzaOServicoComFichaPalletsENotaDeRemessa()
		{
			var ordem = new Packing
			{
				Id = 7, NomeDoCliente = "Cooperativa",
				FichaTecnica1 = new Packing.FichaTecnicaDTO { Id = 3, Itens = new List<Packing.ItemDTO> { new Packing.ItemDTO { Id = 1, IdFichaTecnica = 3, Quantidade = 2m } } },
				RegistroDaProducao = new List<Packing.PalletDaProducaoDTO> { new Packing.PalletDaProducaoDTO { Id = 5, NotaFiscalDeRemessa = new Packing.NotaFiscalDeRemessaDTO { Id = 8, Numero = "123" } } },
				Expedicoes = new List<Packing.ExpedicaoDTO> { new Packing.ExpedicaoDTO { Id = 2, Pallets = new List<Packing.PalletDaExpedicaoDTO> { new Packing.PalletDaExpedicaoDTO { Id = 6 } } } }
			};
			// The three pallet contracts side by side as known types, as a service exposing them has them.
			Assert.IsType<Packing.PalletDaConfirmacaoDTO>(TransporteListasTests.IdaEVolta<object>(new Packing.PalletDaConfirmacaoDTO { Id = 2 },
				new[] { typeof(Packing.PalletDaProducaoDTO), typeof(Packing.PalletDaExpedicaoDTO), typeof(Packing.PalletDaConfirmacaoDTO) }));
			var volta = IdaEVolta(ordem, out _);

			Assert.Equal((7, "Cooperativa"), (volta.Id, volta.NomeDoCliente));
			Assert.Equal((1, 3, 2m), volta.FichaTecnica1.Itens.Select(i => (i.Id, i.IdFichaTecnica, i.Quantidade)).Single());
			Assert.Equal((8, "123"), (volta.RegistroDaProducao[0].NotaFiscalDeRemessa.Id, volta.RegistroDaProducao[0].NotaFiscalDeRemessa.Numero));
			Assert.Equal(6, volta.Expedicoes[0].Pallets[0].Id);

			// Copia and Clona keep every field of the sheet's items, the shipment and the pallets.
			var ficha = new Packing.FichaTecnicaDTO();
			// Copia takes the source first and the destination second.
			Packing.FichaTecnicaDTO.Copia(ordem.FichaTecnica1, ficha);
			var expedicao = new Packing.ExpedicaoDTO();
			Packing.ExpedicaoDTO.Copia(new Packing.ExpedicaoDTO { IdOrdemDeProducao = 7 }, expedicao);
			var pallet = new Packing.PalletDaProducaoDTO { IdUltimoEvento = 4, DescricaoDaFichaTecnica = "Caixa 10 kg" }.Clona();
			// The copy keeps IdFichaTecnica 3 in the sheet's item, and both pallet Clona calls
			// keep their own extra fields.
			Assert.Equal((3, 7, (int?)4, "Caixa 10 kg", 9), (ficha.Itens[0].IdFichaTecnica, expedicao.IdOrdemDeProducao, pallet.IdUltimoEvento,
				pallet.DescricaoDaFichaTecnica, new Packing.PalletDaConfirmacaoDTO { IdConfirmacao = 9 }.Clona().IdConfirmacao));
		}

		[Fact]
		public void UnidadeDeMedidaCopiaTodosOsCamposEClonaAUnidadeBasica()
		{
			var quilo = new UnidadeDeMedidaDTO { Id = 1, Abreviatura = "KG", IsAtiva = true };
			var caixa = new UnidadeDeMedidaDTO
			{
				Id = 7, TimeStamp = new byte[] { 9 }, IsAtiva = true, Abreviatura = "CX", AbreviaturaNF = "CXA",
				IdUnidadeBasica = 1, Multiplo = 12m, FatorDeConversaoParaKg = 12.5m, UnidadeBasica = quilo
			};
			var destino = new UnidadeDeMedidaDTO();
			UnidadeDeMedidaDTO.Copia(caixa, destino);

			Assert.Equal((7, true, "CX", "CXA", (int?)1, 12m, (decimal?)12.5m),
				(destino.Id, destino.IsAtiva, destino.Abreviatura, destino.AbreviaturaNF, destino.IdUnidadeBasica, destino.Multiplo, destino.FatorDeConversaoParaKg));
			// Copia hands over the same stamp array rather than a copy of it.
			Assert.Same(caixa.TimeStamp, destino.TimeStamp);
			// The basic unit is rebuilt as a new object with the same field values.
			Assert.NotSame(quilo, destino.UnidadeBasica);
			Assert.Equal((1, "KG", true), (destino.UnidadeBasica.Id, destino.UnidadeBasica.Abreviatura, destino.UnidadeBasica.IsAtiva));

			var clone = caixa.Clona();
			clone.Multiplo = 6m;
			clone.UnidadeBasica.Abreviatura = "G";
			// Changing the clone, and the clone's own basic unit, does not reach the source or its
			// basic unit.
			Assert.Equal((12m, "KG"), (caixa.Multiplo, quilo.Abreviatura));

			// A source without a basic unit clears the one the destination had.
			UnidadeDeMedidaDTO.Copia(new UnidadeDeMedidaDTO(), destino);
			Assert.Null(destino.UnidadeBasica);
			// Multiplo is 1 and not 0 because that is the value a freshly built unit carries, and
			// Copia takes it over.
			Assert.Equal((0, 1m, (decimal?)null), (destino.Id, destino.Multiplo, destino.FatorDeConversaoParaKg));
		}

		[Fact]
		public void ContaAPagarCopiaOVencimento()
		{
			// A UTC DateTime keeps the equality check free of any time-zone conversion.
			var vencimento = new DateTime(2024, 5, 10, 0, 0, 0, DateTimeKind.Utc);
			var destino = new ContasAPagarDTO.Item { DataVencimento = vencimento.AddDays(30) };
			ContasAPagarDTO.Item.Copia(new ContasAPagarDTO.Item { DataVencimento = vencimento }, destino);
			Assert.Equal(vencimento, destino.DataVencimento);
		}

		[Fact]
		public void TagClonaValoresEAssociacoesSemCompartilhar()
		{
			var tag = new TagDTO
			{
				Id = 3, Nome = "Região",
				Valores = new List<TagDTO.ValorDeTag> { new TagDTO.ValorDeTag { Id = 1, IdTag = 3, Valor = "Sul" } },
				Associacoes = new List<TagDTO.Associacao> { new TagDTO.Associacao { Id = 2, IdTag = 3, Tela = "Contas", Rotulo = "Região", Obrigatorio = true } }
			};
			var clone = tag.Clona();
			clone.Valores[0].Valor = "Norte";
			clone.Associacoes.Clear();

			Assert.Equal((3, "Região"), (clone.Id, clone.Nome));
			// Clona gave both lists new item objects, so editing the clone's value and clearing
			// its associations leave the source as it was.
			Assert.Equal("Sul", tag.Valores[0].Valor);
			Assert.Equal((2, 3, "Contas", "Região", true), tag.Associacoes.Select(x => (x.Id, x.IdTag, x.Tela, x.Rotulo, x.Obrigatorio)).Single());
		}

		[Fact]
		public void ChequeCopiaAListaDeContasSemCompartilharENulaMantemADoDestino()
		{
			var cheque = new ChequeAEmitirDTO { Id = 8, IdContaCorrente = 2, NomeDoFavorecido = "Posto Central", Valor = 350m, IdsContasAPagar = new List<int> { 4, 5 } };
			var destino = new ChequeAEmitirDTO();
			ChequeAEmitirDTO.Copia(cheque, destino);
			// Adding to the source after the copy does not show in the destination, so Copia gave
			// the destination a list of its own.
			cheque.IdsContasAPagar.Add(6);
			Assert.Equal((8, 2, "Posto Central", 350m), (destino.Id, destino.IdContaCorrente, destino.NomeDoFavorecido, destino.Valor));
			Assert.Equal(new[] { 4, 5 }, destino.IdsContasAPagar);

			ChequeAEmitirDTO.Copia(new ChequeAEmitirDTO(), destino);
			// A source whose list is null leaves the destination's list as it is.
			Assert.Equal(new[] { 4, 5 }, destino.IdsContasAPagar);
		}

		/// <summary>
		/// Each gauge is named P1, P2 and so on by its position, which is how the error messages
		/// name it.
		/// </summary>
		static LancamentoDeChuvasDTO Chuvas(params int?[] valores) => new LancamentoDeChuvasDTO
		{
			Itens = valores.Select((v, i) => new LancamentoDeChuvasDTO.Item { Valor = v, NomeDoPluviometro = "P" + (i + 1) }).ToList()
		};

		[Fact]
		public void LancamentoDeChuvasAceitaDeZeroATrezentosEVazio()
		{
			// 0 and 300 are both accepted, so the range includes its ends, and an empty value is
			// not checked.
			Chuvas(0, 300, null, 42).Valida();
		}

		[Fact]
		public void LancamentoDeChuvasJuntaCadaPluviometroForaDeFaixa()
		{
			// Each gauge out of range adds its own line, each ending in a new line, and a plain
			// Exception carries them all. The 150 in the middle adds nothing.
			var erro = Assert.Throws<Exception>(() => Chuvas(-1, 150, 301).Valida());
			Assert.Equal("Valor fora de faixa para o pluviômetro P1!" + Environment.NewLine +
				"Valor fora de faixa para o pluviômetro P3!" + Environment.NewLine, erro.Message);
		}

		[Fact]
		public void MoedaExigeNomeESimbolo()
		{
			new MoedaDTO { Nome = "Dólar", Simbolo = "US$" }.Valida();
			// A name of only spaces counts as not given, just like the null symbol.
			var erro = Assert.Throws<Exception>(() => new MoedaDTO { Nome = "  ", Simbolo = null }.Valida());
			Assert.Equal("Nome não informado!" + Environment.NewLine + "Símbolo não informado!" + Environment.NewLine, erro.Message);
		}
	}
}
