/*
 * Sends DTOs through DataContractSerializer and checks what comes back. Marked types travel as
 * plain objects through a known-types list found by reflection, the Normaliza/Denormaliza pairs of
 * RomaneiosDTO and NotasFiscaisDeEntradaDTO shrink and restore their texts, and Clona is followed
 * through nested records. Several tests change the clone after copying and then assert that the
 * source is unchanged, to show nothing is shared. IdaEVolta here is internal so that
 * TransporteCopiaValidacaoTests can reuse it with its own list of known types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using DataTransfer.DTO;
using Infra.Perform;
using Xunit;

namespace DataTransfer.Tests
{
	// Known types and Normaliza/Denormaliza of list DTOs; Clona of nested records.
	public class TransporteListasTests
	{
		/// <summary>
		/// With no known types an empty array is passed, so only the declared type and its member
		/// types can be read.
		/// </summary>
		internal static T IdaEVolta<T>(T dto, IEnumerable<Type> conhecidos = null)
		{
			var serializador = new DataContractSerializer(typeof(T), conhecidos ?? Type.EmptyTypes);
			var fluxo = new MemoryStream();
			serializador.WriteObject(fluxo, dto);
			// Rewinds after writing so that ReadObject starts at the first byte.
			fluxo.Position = 0;
			return (T)serializador.ReadObject(fluxo);
		}

		// As the service does: every type of the DataTransfer assembly that carries the attribute.
		static Type[] TiposConhecidos() => typeof(DTOBase).Assembly.GetTypes()
			.Where(t => t.IsDefined(typeof(AutoRegisterForWcfDataContractApiAttribute), false)).ToArray();

		[Fact]
		public void DtosMarcadosCruzamOServicoComoObjetoPelosTiposConhecidos()
		{
			// UTC is used so that the dates compare equal after the round trip.
			var emissao = new DateTime(2025, 3, 10, 14, 30, 0, DateTimeKind.Utc);
			var aviso = new AvisoDeAutorizacaoDeUsoDeCTeDTO { IdCTe = 12, DataDeEmissao = emissao, NumeroProtocoloAutorizacao = "141250000012345", ChaveDeAcesso = "5225", ArquivoXml = "<cte/>" };
			var granjas = new GranjasDTO { Granjas = new List<GranjasDTO.GranjaDTO> { new GranjasDTO.GranjaDTO { Id = 1, Nome = "Granja Sul", IsAtiva = true }, new GranjasDTO.GranjaDTO { Id = 2, Nome = "Granja Velha" } } };
			var lcdpr = new LCDPRLayoutAlterDataDTO
			{
				Lancamentos = new List<LCDPRLayoutAlterDataDTO.Lancamento>
				{
					new LCDPRLayoutAlterDataDTO.Lancamento
					{
						IdLancamento = 8, DataReferencia = emissao, NumeroDocumento = "NF 55", CodigoDoTipoDeDocumento = 4, Historico = "Venda de soja",
						Partidas = new List<LCDPRLayoutAlterDataDTO.Partida> { new LCDPRLayoutAlterDataDTO.Partida { CodigoDaContaCredito = "3.1.01", IdImovelRural = 3, Valor = 1500.75m, TipoLanc = 1, CnpjCpfDoParticipante = "12345678000195" } }
					}
				}
			};
			var cargas = new CargasPorLavouraDTO { Cargas = new List<CargasPorLavouraDTO.Carga> { new CargasPorLavouraDTO.Carga { IdDocumento = 5, Data = emissao, Talhao = "T1", Area = 12.5m, PesoLiquido = 32000, PesoLimpoSeco = null } } };
			var filtro = new FiltroDoRelatorioDeAplicacoesDeDefensivosDTO { IdsEmpresas = new[] { 1, 4 }, IdAnoAgricola = 2024, Safra = "Verão" };
			var email = new AvisoDeEnvioDeCTePorEmailDTO { IdCTe = 12, Email = "fiscal@fazenda.com.br" };
			// The list is typed as object, so without these types the serializer could not write
			// or read its elements.
			var conhecidos = TiposConhecidos();

			var volta = IdaEVolta(new List<object> { aviso, granjas, lcdpr, cargas, filtro, email }, conhecidos);

			// Each element comes back as its concrete DTO type, in the same order.
			var a = Assert.IsType<AvisoDeAutorizacaoDeUsoDeCTeDTO>(volta[0]);
			Assert.Equal((12, emissao, "141250000012345", "5225", "<cte/>"), (a.IdCTe, a.DataDeEmissao, a.NumeroProtocoloAutorizacao, a.ChaveDeAcesso, a.ArquivoXml));
			Assert.Equal(new[] { (1, "Granja Sul", true), (2, "Granja Velha", false) }, Assert.IsType<GranjasDTO>(volta[1]).Granjas.Select(g => (g.Id, g.Nome, g.IsAtiva)));
			var l = Assert.IsType<LCDPRLayoutAlterDataDTO>(volta[2]).Lancamentos.Single();
			Assert.Equal((8, emissao, "NF 55", 4, "Venda de soja"), (l.IdLancamento, l.DataReferencia, l.NumeroDocumento, l.CodigoDoTipoDeDocumento, l.Historico));
			var p = l.Partidas.Single();
			Assert.Equal((null, "3.1.01", (int?)3, 1500.75m, 1, "12345678000195"), (p.CodigoDaContaDebito, p.CodigoDaContaCredito, p.IdImovelRural, p.Valor, p.TipoLanc, p.CnpjCpfDoParticipante));
			var c = Assert.IsType<CargasPorLavouraDTO>(volta[3]).Cargas.Single();
			Assert.Equal((5, emissao, "T1", 12.5m, (int?)32000, (int?)null), (c.IdDocumento, c.Data, c.Talhao, c.Area, c.PesoLiquido, c.PesoLimpoSeco));
			var f = Assert.IsType<FiltroDoRelatorioDeAplicacoesDeDefensivosDTO>(volta[4]);
			Assert.Equal(new[] { 1, 4 }, f.IdsEmpresas);
			// Members that were never set come back as null and false.
			Assert.Equal((2024, "Verão", null, false), (f.IdAnoAgricola, f.Safra, f.NomesDasEmpresas, f.IsIncluirQualquerEmpresa));
			var e = Assert.IsType<AvisoDeEnvioDeCTePorEmailDTO>(volta[5]);
			Assert.Equal((12, "fiscal@fazenda.com.br"), (e.IdCTe, e.Email));

			// A marked nested record, a contract with its own name, held in an object-typed root.
			var estorno = Assert.IsType<LCDPRLayoutAlterDataDTO.Lancamento>(IdaEVolta<object>(new LCDPRLayoutAlterDataDTO.Lancamento { IdLancamento = 9, Historico = "Estorno" }, conhecidos));
			// Partidas was never set and comes back null, not as an empty list.
			Assert.Equal((9, "Estorno", null), (estorno.IdLancamento, estorno.Historico, estorno.Partidas));
		}

		/// <summary>
		/// The first two tickets share talhão 4 and culture 2, while the third comes from a
		/// warehouse and has no talhão.
		/// </summary>
		static RomaneiosDTO Romaneios() => new RomaneiosDTO
		{
			Itens = new List<RomaneiosDTO.Item>
			{
				new RomaneiosDTO.Item {
					Id = 1, TipoDeOrigem = "LAVOURA", IdTalhao = 4, CodigoDoTalhao = "T1", NomeDoTalhao = "T1 - Norte", IdCultura = 2, NomeDaCultura = "Soja",
					IdVariedade = 8, NomeDaVariedade = "Intacta", IdCliente = 20, NomeDoCliente = "Trading X", IdProdutor = 30, NomeDoProdutor = "Fazenda Boa Vista",
					IdContrato = 40, DescricaoDoContrato = "Contrato 40/2024" },
				new RomaneiosDTO.Item {
					Id = 2, TipoDeOrigem = "LAVOURA", IdTalhao = 4, CodigoDoTalhao = "T1", NomeDoTalhao = "T1 - Norte", IdCultura = 2, NomeDaCultura = "Soja",
					IdVariedade = 9, NomeDaVariedade = "Brasmax", IdProdutor = 30, NomeDoProdutor = "Fazenda Boa Vista" },
				new RomaneiosDTO.Item {
					Id = 3, TipoDeOrigem = "ARMAZÉM", NomeDoLocalDeOrigem = "Armazém Central", IdCultura = 2, NomeDaCultura = "Soja", IdCliente = 21, NomeDoCliente = "Cooperativa" }
			}
		};

		[Fact]
		public void RomaneiosNormalizadosCruzamOServicoEDenormalizaRestauraTalhaoENomes()
		{
			var romaneios = Romaneios();
			romaneios.Normaliza();
			// One entry per id; tickets without the id stay out of the table.
			Assert.Equal(("T1", "T1 - Norte"), (romaneios.Talhoes.Single().Value.Codigo, romaneios.Talhoes[4].Nome));
			Assert.Equal(new[] { 2 }, romaneios.Culturas.Keys);
			Assert.Equal(new[] { 8, 9 }, romaneios.Variedades.Keys.OrderBy(k => k));
			// The second ticket has no client, so only 20 and 21 appear.
			Assert.Equal(new[] { 20, 21 }, romaneios.Clientes.Keys.OrderBy(k => k));
			Assert.Equal(new[] { 30 }, romaneios.Produtores.Keys);
			// Only the first ticket has a contract.
			Assert.Equal(new[] { "Contrato 40/2024" }, romaneios.Contratos.Values.Select(c => c.Descricao));

			var volta = IdaEVolta(romaneios);
			// After the round trip the tickets carry only ids; every name arrives in the tables.
			Assert.Equal(new string[] { null, null, null }, volta.Itens.Select(i => i.NomeDaCultura));
			volta.Denormaliza();

			var a = volta.Itens[0];
			Assert.Equal(("T1", "T1 - Norte", "Trading X", "Fazenda Boa Vista", "Contrato 40/2024"), (a.CodigoDoTalhao, a.NomeDoTalhao, a.NomeDoCliente, a.NomeDoProdutor, a.DescricaoDoContrato));
			// The origin text is rebuilt from the restored talhão, culture and variety.
			Assert.Equal("T1 NORTE - Soja Intacta", a.DescricaoDoLocalDeOrigem);
			var b = volta.Itens[1];
			// The second ticket differs from the first only by its variety, so only the last word
			// of the text changes.
			Assert.Equal("T1 NORTE - Soja Brasmax", b.DescricaoDoLocalDeOrigem);
			// The second ticket had no client or contract id, so both texts stay null.
			Assert.Equal((null, null), (b.NomeDoCliente, b.DescricaoDoContrato));
			var c = volta.Itens[2];
			Assert.Equal((null, null, "Soja", null, "Cooperativa", null), (c.CodigoDoTalhao, c.NomeDoTalhao, c.NomeDaCultura, c.NomeDaVariedade, c.NomeDoCliente, c.NomeDoProdutor));
			// With no talhão, the origin text is the warehouse name.
			Assert.Equal("Armazém Central", c.DescricaoDoLocalDeOrigem);
		}

		[Fact]
		public void RomaneiosRecusamTalhaoComDoisCodigosEChaveAusente()
		{
			// The talhão key is id, code and name together: the same id under another code is refused.
			var romaneios = Romaneios();
			romaneios.Itens[1].CodigoDoTalhao = "T01";
			// The code is "T01" against the first ticket's "T1" under the same id 4, so Normaliza
			// throws an ArgumentException.
			Assert.Throws<ArgumentException>(() => romaneios.Normaliza());

			// Unlike ContasAPagarDTO, a ticket whose id is missing from its table stops Denormaliza.
			romaneios = Romaneios();
			romaneios.Normaliza();
			romaneios.Clientes.Remove(21);
			// Client 21 is still referenced by the third ticket after being removed from the
			// table.
			Assert.Throws<KeyNotFoundException>(() => romaneios.Denormaliza());
		}

		[Fact]
		public void NotasDeEntradaDenormalizadasCompartilhamOsCadastrosEMontamOsLocais()
		{
			// Both notes hold equal but separate company, supplier and municipality records.
			var notas = new NotasFiscaisDeEntradaDTO
			{
				Notas = new List<NotasFiscaisDeEntradaDTO.Nota>
				{
					new NotasFiscaisDeEntradaDTO.Nota {
						Id = 1, IdEmpresa = 1, Empresa = new NotasFiscaisDeEntradaDTO.Empresa { Id = 1, Nome = "Matriz" },
						IdFornecedor = 10, Fornecedor = new NotasFiscaisDeEntradaDTO.Fornecedor { Id = 10, Nome = "Agro Insumos Ltda", NomeFantasia = "AgroIn", Cnpj = "12345678000195" },
						IdMunicipioDoFornecedor = 100, MunicipioDoFornecedor = new NotasFiscaisDeEntradaDTO.Municipio { Id = 100, Nome = "Rio Verde", CodigoIbge = "5218805", IdEstado = 9, SiglaDoEstado = "GO" },
						IdInscricaoEstadual = 50, InscricaoEstadual = new NotasFiscaisDeEntradaDTO.InscricaoEstadual { Id = 50, Numero = "101234567" },
						IdUnidadeDeNegocio = 5, UnidadeDeNegocio = new NotasFiscaisDeEntradaDTO.UnidadeDeNegocio { Id = 5, Nome = "Grãos" },
						IdsLocaisDeArmazenagem = new List<int> { 2, 1 }, ValorBruto = 900m },
					new NotasFiscaisDeEntradaDTO.Nota {
						Id = 2, IdEmpresa = 1, Empresa = new NotasFiscaisDeEntradaDTO.Empresa { Id = 1, Nome = "Matriz" },
						IdFornecedor = 10, Fornecedor = new NotasFiscaisDeEntradaDTO.Fornecedor { Id = 10, Nome = "Agro Insumos Ltda", NomeFantasia = "AgroIn", Cnpj = "12345678000195" },
						IdMunicipioDoFornecedor = 100, MunicipioDoFornecedor = new NotasFiscaisDeEntradaDTO.Municipio { Id = 100, Nome = "Rio Verde", CodigoIbge = "5218805", IdEstado = 9, SiglaDoEstado = "GO" },
						IdCliente = 70, Cliente = new NotasFiscaisDeEntradaDTO.Cliente { Id = 70, Nome = "Cliente A" },
						IdsLocaisDeArmazenagem = new List<int>() }
				}
			};
			notas.Normaliza();
			// The duplicates collapse to one entry per id. Only the first note has a state
			// registration and a business unit, and only the second has a client, so every table
			// has one entry.
			Assert.Equal((1, 1, 1, 1, 1, 1), (notas.Empresas.Count, notas.Fornecedores.Count, notas.Municipios.Count, notas.InscricoesEstaduais.Count, notas.UnidadesDeNegocios.Count, notas.Clientes.Count));
			// Normaliza leaves the storage places to the sender.
			Assert.Null(notas.LocaisDeArmazenagem);
			notas.LocaisDeArmazenagem = new Dictionary<int, NotasFiscaisDeEntradaDTO.LocalDeArmazenagem>
			{
				[1] = new NotasFiscaisDeEntradaDTO.LocalDeArmazenagem { Id = 1, Nome = "Silo 1" },
				[2] = new NotasFiscaisDeEntradaDTO.LocalDeArmazenagem { Id = 2, Nome = "Silo 2" }
			};

			var volta = IdaEVolta(notas);
			// After the round trip the nested record is gone and only its id is left for
			// Denormaliza.
			Assert.Null(volta.Notas[0].Empresa);
			volta.Denormaliza();

			var n1 = volta.Notas[0];
			var n2 = volta.Notas[1];
			// Equal ids resolve to one shared instance, not to two copies.
			Assert.Same(n1.Empresa, n2.Empresa);
			Assert.Same(n1.Fornecedor, n2.Fornecedor);
			Assert.Equal(("Matriz", "AgroIn", "12345678000195", "Rio Verde", "GO"), (n1.Empresa.Nome, n1.Fornecedor.NomeFantasia, n1.Fornecedor.Cnpj, n1.MunicipioDoFornecedor.Nome, n1.MunicipioDoFornecedor.SiglaDoEstado));
			Assert.Equal(("101234567", "Grãos", 900m), (n1.InscricaoEstadual.Numero, n1.UnidadeDeNegocio.Nome, n1.ValorBruto));
			Assert.Null(n1.Cliente);
			// Ids that were never set leave these records null.
			Assert.Equal((null, null, "Cliente A"), (n2.InscricaoEstadual, n2.UnidadeDeNegocio, n2.Cliente.Nome));
			// The places follow the order of the ids; a note without ids gets no list.
			Assert.Equal(new[] { "Silo 2", "Silo 1" }, n1.LocaisDeArmazenagem.Select(l => l.Nome));
			// The second note has an empty id list, so it gets a null list rather than an empty
			// one.
			Assert.Null(n2.LocaisDeArmazenagem);
		}

		[Fact]
		public void ItemDeNotaDeSaidaClonaIbsCbsIsELavourasSemCompartilhar()
		{
			// A named array is used so that the test can check whether the clone shares it.
			var selo = new byte[] { 7, 7 };
			var item = new NotaFiscalDeSaidaDTO.ItemDTO
			{
				Id = 31, TimeStamp = selo, Quantidade = 600m, ValorTotal = 1000m, BaixaDeEstoque = new MovimentoDeEstoqueDTO(),
				LavourasDeOrigem = new List<NotaFiscalDeSaidaDTO.LavouraDeOrigemDTO>
				{
					new NotaFiscalDeSaidaDTO.LavouraDeOrigemDTO { Id = 1, IdItemDeNota = 31, IdLavoura = 4, CodigoDoTalhao = "T1", Quantidade = 600m, Percentagem = 100m }
				},
				IbsCbsIs = new IbsCbsIsDTO
				{
					Is = new IbsCbsIsDTO.IsDTO { SituacaoTributaria = new SituacaoTributariaDTO { Id = 1, Cst = "000" }, ValorIs = 12.5m },
					IbsCbs = new IbsCbsIsDTO.IbsCbsDTO
					{
						Id = 77, Origem = "NotaFiscalDeSaida", IdOrigem = 9,
						SituacaoTributaria = new SituacaoTributariaDTO { Id = 2, Cst = "200", IsRed = true },
						ClasseTributaria = new ServicoNbsDTO.ClasseTributariaDTO { Id = 3, Codigo = "200001" },
						IbsCbsRegimeGeral = new IbsCbsIsDTO.IbsCbsRegimeGeralDTO
						{
							ValorBcIbsCbs = 1000m, ValorIbs = 1m,
							IbsDaUF = new IbsCbsIsDTO.GrupoDeTributoDTO { Aliquota = 0.1m, Diferido = new IbsCbsIsDTO.IbsCbsDiferidoDTO { PercDiferimento = 50m, ValorDiferimento = 0.5m } },
							Cbs = new IbsCbsIsDTO.GrupoDeTributoDTO { Aliquota = 0.9m, ValorTributo = 9m }
						},
						CreditoPresumidoOperacao = new IbsCbsIsDTO.CreditoPresumidoOperacaoDTO { Codigo = "1", CreditoPresumidoIbs = new IbsCbsIsDTO.CreditoPresumidoDTO { ValorCredito = 2m } }
					}
				}
			};
			var clone = item.Clona();

			Assert.Equal((31, 600m, 1000m), (clone.Id, clone.Quantidade, clone.ValorTotal));
			// The stamp is passed by reference, not copied.
			Assert.Same(selo, clone.TimeStamp);
			// The stock movement is not part of the clone.
			Assert.Null(clone.BaixaDeEstoque);
			var ibsCbs = clone.IbsCbsIs.IbsCbs;
			// The IBS/CBS group keeps its own Id: a fresh clone has 0.
			Assert.Equal((0, "NotaFiscalDeSaida", 9), (ibsCbs.Id, ibsCbs.Origem, ibsCbs.IdOrigem));
			Assert.Equal(("200", true, "200001"), (ibsCbs.SituacaoTributaria.Cst, ibsCbs.SituacaoTributaria.IsRed, ibsCbs.ClasseTributaria.Codigo));
			Assert.Equal((1000m, (decimal?)1m, 0.9m, (decimal?)9m, 0.5m), (ibsCbs.IbsCbsRegimeGeral.ValorBcIbsCbs, ibsCbs.IbsCbsRegimeGeral.ValorIbs,
				ibsCbs.IbsCbsRegimeGeral.Cbs.Aliquota, ibsCbs.IbsCbsRegimeGeral.Cbs.ValorTributo, ibsCbs.IbsCbsRegimeGeral.IbsDaUF.Diferido.ValorDiferimento));
			// Groups the source never had stay null in the clone.
			Assert.Null(ibsCbs.IbsCbsRegimeGeral.IbsDoMunicipio);
			Assert.Null(ibsCbs.IbsCbsMonofasico);
			Assert.Equal(("000", (decimal?)12.5m), (clone.IbsCbsIs.Is.SituacaoTributaria.Cst, clone.IbsCbsIs.Is.ValorIs));

			// Editing the clone's nested records and lists leaves the source as it was.
			ibsCbs.ClasseTributaria.Codigo = "000001";
			ibsCbs.SituacaoTributaria.Cst = "000";
			ibsCbs.IbsCbsRegimeGeral.IbsDaUF.Diferido.PercDiferimento = 0m;
			ibsCbs.CreditoPresumidoOperacao.CreditoPresumidoIbs.ValorCredito = 0m;
			clone.IbsCbsIs.Is.SituacaoTributaria.Cst = "001";
			clone.LavourasDeOrigem[0].Percentagem = 50m;
			clone.LavourasDeOrigem.Add(new NotaFiscalDeSaidaDTO.LavouraDeOrigemDTO { IdLavoura = 5 });
			var fonte = item.IbsCbsIs.IbsCbs;
			// All five edits made on the clone's nested records are absent from the source.
			Assert.Equal(("200001", "200", 50m, (decimal?)2m, "000"), (fonte.ClasseTributaria.Codigo, fonte.SituacaoTributaria.Cst, fonte.IbsCbsRegimeGeral.IbsDaUF.Diferido.PercDiferimento,
				fonte.CreditoPresumidoOperacao.CreditoPresumidoIbs.ValorCredito, item.IbsCbsIs.Is.SituacaoTributaria.Cst));
			// Both the change to the first farm and the added row stay in the clone's own list.
			Assert.Equal((1, 4, 100m), item.LavourasDeOrigem.Select(l => (l.Id, l.IdLavoura, l.Percentagem)).Single());

			// Absent groups stay absent: no empty list, no empty tax record.
			var simples = new NotaFiscalDeSaidaDTO.ItemDTO { Id = 32 }.Clona();
			Assert.Equal((32, null, null), (simples.Id, simples.LavourasDeOrigem, simples.IbsCbsIs));
		}

		[Fact]
		public void NotaDeServicosClonaReembolsosSemCompartilharDocumentos()
		{
			var emissao = new DateTime(2025, 2, 3, 0, 0, 0, DateTimeKind.Utc);
			var nota = new NotaFiscalDeServicosDTO
			{
				Reembolsos = new List<NotaFiscalDeServicosDTO.Reembolso>
				{
					new NotaFiscalDeServicosDTO.Reembolso
					{
						Id = 1, IdNota = 9, Descricao = "Hospedagem", ValorDoReembolso = 300m, ValorDoDesconto = 20m, ValorLiquido = 280m, DataDeEmissaoDoDocumento = emissao, TipoDeReembolso = 2,
						Fornecedor = new NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO { Cnpj = "12345678000195", Nome = "Hotel Central" },
						DFeNacional = new NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO { TipoChaveDFe = 1, ChaveDFe = "5225" }
					},
					new NotaFiscalDeServicosDTO.Reembolso
					{
						Id = 2, IdNota = 9, Descricao = "Pedágio", ValorDoReembolso = 45m, ValorLiquido = 45m,
						OutroDocNaoFiscal = new NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO { NDoc = "778", XDoc = "Recibo" }
					}
				}
			};
			// Returns a new list of copied refunds; the note's own list is left in place.
			var clones = nota.ClonaReembolsos();

			Assert.NotSame(nota.Reembolsos, clones);
			var a = clones[0];
			Assert.Equal((1, 9, "Hospedagem", 300m, 20m, 280m, 2), (a.Id, a.IdNota, a.Descricao, a.ValorDoReembolso, a.ValorDoDesconto, a.ValorLiquido, a.TipoDeReembolso));
			// The competence date was never set and stays null.
			Assert.Equal(((DateTime?)emissao, (DateTime?)null), (a.DataDeEmissaoDoDocumento, a.DataDeCompetenciaDoDocumento));
			Assert.Equal(("12345678000195", null, "Hotel Central", 1, "5225"), (a.Fornecedor.Cnpj, a.Fornecedor.Cpf, a.Fornecedor.Nome, a.DFeNacional.TipoChaveDFe, a.DFeNacional.ChaveDFe));
			Assert.Null(a.OutroDocFiscal);
			var b = clones[1];
			Assert.Equal(("Pedágio", "778", "Recibo"), (b.Descricao, b.OutroDocNaoFiscal.NDoc, b.OutroDocNaoFiscal.XDoc));
			// Only the document record the source had is copied; the rest stay null.
			Assert.Equal((null, null, null), (b.Fornecedor, b.DFeNacional, b.OutroDocFiscal));

			a.Fornecedor.Nome = "Outro Hotel";
			a.DFeNacional.ChaveDFe = "0000";
			b.OutroDocNaoFiscal.NDoc = "1";
			clones.RemoveAt(1);
			// The edits and the removal touch only the copies; the source still has its two
			// refunds and their original values.
			Assert.Equal(("Hotel Central", "5225", "778", 2), (nota.Reembolsos[0].Fornecedor.Nome, nota.Reembolsos[0].DFeNacional.ChaveDFe, nota.Reembolsos[1].OutroDocNaoFiscal.NDoc, nota.Reembolsos.Count));

			nota.Reembolsos.Clear();
			// An empty source gives an empty list, not null.
			Assert.Empty(nota.ClonaReembolsos());
		}

		/// <summary>
		/// Every item built here gets its own unit-of-measure record, so one item's unit can be
		/// changed without touching another's.
		/// </summary>
		static FabricacaoDTO.ItemDeEstoqueDTO Item(int id, string nome) =>
			new FabricacaoDTO.ItemDeEstoqueDTO { Id = id, Nome = nome, UnidadeDeMedida = new FabricacaoDTO.UnidadeDeMedidaDTO { Id = 1, Abreviatura = "KG", Multiplo = 1m } };

		[Fact]
		public void FabricacaoClonaMateriasPrimasEZeraIdsSoNoClone()
		{
			// Three different arrays let each check tell which stamp was shared and which was
			// copied.
			var selo = new byte[] { 1 };
			var seloDoLote = new byte[] { 2 };
			var seloDaMateria = new byte[] { 3 };
			var fabricacao = new FabricacaoDTO
			{
				Id = 5, TimeStamp = selo, NumeroProducao = "OP-12",
				Produto = new FabricacaoDTO.ProdutoDTO
				{
					ItemDeEstoque = Item(20, "Ração inicial"), LocalDeArmazenagem = new FabricacaoDTO.LocalDeArmazenagemDTO { Id = 2, Nome = "Silo 2" },
					Quantidade = 1000m, Lote = new FabricacaoDTO.LoteDTO { Id = 3, TimeStamp = seloDoLote, Numero = "L-01" }
				},
				MateriasPrimas = new List<FabricacaoDTO.MateriaPrimaDTO>
				{
					new FabricacaoDTO.MateriaPrimaDTO { Id = 10, IdFabricacao = 5, TimeStamp = seloDaMateria, ItemDeEstoque = Item(7, "Milho"), LocalDeArmazenagem = new FabricacaoDTO.LocalDeArmazenagemDTO { Id = 1, Nome = "Silo 1" }, Quantidade = 600m }
				}
			};
			var clone = fabricacao.Clona();

			Assert.Equal((5, "OP-12", 1000m, "Ração inicial", "KG"), (clone.Id, clone.NumeroProducao, clone.Produto.Quantidade, clone.Produto.ItemDeEstoque.Nome, clone.Produto.ItemDeEstoque.UnidadeDeMedida.Abreviatura));
			// The run and its materials share their stamps; the product's lot gets its own copy.
			Assert.Same(selo, clone.TimeStamp);
			Assert.NotSame(seloDoLote, clone.Produto.Lote.TimeStamp);
			// The lot's stamp is a new array holding the same bytes.
			Assert.Equal(new byte[] { 2 }, clone.Produto.Lote.TimeStamp);
			Assert.Equal((3, "L-01"), (clone.Produto.Lote.Id, clone.Produto.Lote.Numero));
			var materia = clone.MateriasPrimas.Single();
			Assert.Same(seloDaMateria, materia.TimeStamp);
			// IdFabricacao is left out of the copy.
			Assert.Equal((10, 0, "Milho", 600m), (materia.Id, materia.IdFabricacao, materia.ItemDeEstoque.Nome, materia.Quantidade));
			// The source material had no lot, so the clone has none.
			Assert.Null(materia.Lote);

			// These edits change the clone only; the last assertions show the source untouched.
			materia.ItemDeEstoque.UnidadeDeMedida.Abreviatura = "SC";
			clone.Produto.LocalDeArmazenagem.Nome = "Silo 9";
			clone.MateriasPrimas.Add(new FabricacaoDTO.MateriaPrimaDTO());
			// Duplicating a run: the clone's keys are cleared for saving as new; the product lot keeps its own.
			clone.ZeraIds();
			Assert.Equal((0, null, 0, null, 3), (clone.Id, clone.TimeStamp, materia.Id, materia.TimeStamp, clone.Produto.Lote.Id));

			var fonte = fabricacao.MateriasPrimas.Single();
			// The source keeps its Id, stamps and IdFabricacao, and none of the clone's edits
			// reach it.
			Assert.Equal((5, selo, 10, 5, seloDaMateria), (fabricacao.Id, fabricacao.TimeStamp, fonte.Id, fonte.IdFabricacao, fonte.TimeStamp));
			// The material's unit is still "KG" and the product's place is still "Silo 2", so the
			// clone's nested item and place records are its own.
			Assert.Equal(("KG", "Silo 2"), (fonte.ItemDeEstoque.UnidadeDeMedida.Abreviatura, fabricacao.Produto.LocalDeArmazenagem.Nome));
		}
	}
}
