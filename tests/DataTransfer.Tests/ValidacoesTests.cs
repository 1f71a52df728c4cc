/*
 * Runs the Valida methods of many DTOs, mostly through Falha, which expects one Exception whose
 * message is every broken rule followed by Environment.NewLine, in the order the rules are
 * checked. Most tests first pass a valid or boundary record, then one that breaks several rules at
 * once, so the expected text pins down both which rules fire and their order. Some Valida
 * overloads take flags or a chart of accounts that turn rules on or off. The account checks of
 * CompensacaoDeContasAPagarDTO stop at the first failure instead of gathering messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Constants.VO;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	// Valida gathers every broken rule and throws one exception with all messages, one per line.
	public class ValidacoesTests
	{
		/// <summary>
		/// Compares the whole message, so a missing, extra or reordered line fails; for messages
		/// "A" and "B" the expected text is "A", newline, "B", newline, using the platform's
		/// newline.
		/// </summary>
		static void Falha(Action valida, params string[] mensagens)
		{
			var erro = Assert.Throws<Exception>(valida);
			Assert.Equal(string.Concat(mensagens.Select(m => m + Environment.NewLine)), erro.Message);
		}

		[Fact]
		public void OrcamentoExigeTituloEMesesEmOrdem()
		{
			// Equal start and end months pass; only a start later than the end is rejected.
			new OrcamentoDTO { Titulo = "Safra 24/25", DataInicial = new DateTime(2024, 7, 1), DataFinal = new DateTime(2024, 7, 1) }.Valida();
			// A title of only spaces counts as not informed.
			Falha(new OrcamentoDTO { Titulo = "  ", DataInicial = new DateTime(2025, 1, 1), DataFinal = new DateTime(2024, 12, 1) }.Valida,
				"Título não informado!", "Mês inicial superior ao mês final!");
		}

		[Fact]
		public void ReciboAceitaDeCincoAnosAtrasAUmAdianteEJuntaOsErros()
		{
			var hoje = DateTime.Today;
			// Exactly one year ahead and exactly five years back both pass, and 0.01 is accepted
			// as a value; ContaAPagar and AdiantamentoAFornecedor are accepted origins.
			new ReciboDTO { DataDeEmissao = hoje.AddYears(1), Valor = 0.01m, Origem = "ContaAPagar", IdOrigem = 3, Texto = "Recebi de" }.Valida();
			new ReciboDTO { DataDeEmissao = hoje.AddYears(-5), Valor = 80m, Origem = "AdiantamentoAFornecedor", IdOrigem = 3, Texto = "Recebi de" }.Valida();
			// One day beyond either date bound fails. NotaFiscal and null are rejected as origins,
			// and a zero IdOrigem and blank text are reported too.
			Falha(new ReciboDTO { DataDeEmissao = hoje.AddYears(-5).AddDays(-1), Valor = 0m, Origem = "NotaFiscal", IdOrigem = 0, Texto = " " }.Valida,
				"Data de emissão inválida!", "Valor inválido!", "Origem inválida!", "Identificador da origem inválido!", "Texto não informado!");
			Falha(new ReciboDTO { DataDeEmissao = hoje.AddYears(1).AddDays(1), Valor = -1m, Origem = null, IdOrigem = 3, Texto = "Recebi de" }.Valida,
				"Data de emissão inválida!", "Valor inválido!", "Origem inválida!");
		}

		[Fact]
		public void TagExigeNomeValoresTelasERotulos()
		{
			new TagDTO
			{
				Nome = "Região", Valores = new List<TagDTO.ValorDeTag> { new TagDTO.ValorDeTag { Valor = "Sul" } },
				Associacoes = new List<TagDTO.Associacao> { new TagDTO.Associacao { Tela = "Contas", Rotulo = "Região" } }
			}.Valida();
			// Blank values, a null or empty screen and an empty label each produce one plural
			// message, not one message per item.
			Falha(new TagDTO
			{
				Nome = " ", Valores = new List<TagDTO.ValorDeTag> { new TagDTO.ValorDeTag { Valor = "Sul" }, new TagDTO.ValorDeTag { Valor = "  " } },
				Associacoes = new List<TagDTO.Associacao> { new TagDTO.Associacao { Tela = null, Rotulo = "Região" }, new TagDTO.Associacao { Tela = "Contas", Rotulo = "" } }
			}.Valida, "Nome não informado!", "Valor(es) não informado(s)!", "Tela(s) não informada(s)!", "Rótulo(s) não informado(s)!");
		}

		[Fact]
		public void PluviometroAceitaNomeDeAteSessentaCaracteresEExigeFazenda()
		{
			// Sixty characters is the inclusive limit; at 61 the length message replaces the
			// missing-name message.
			new PluviometroDTO { Nome = new string('P', 60), IdFazenda = 2 }.Valida();
			Falha(new PluviometroDTO { Nome = new string('P', 61), IdFazenda = 0 }.Valida,
				"Comprimento do nome superior a 60 caracteres!", "Fazenda não informada!");
			Falha(new PluviometroDTO { Nome = "", IdFazenda = 0 }.Valida, "Nome não informado!", "Fazenda não informada!");
		}

		[Fact]
		public void LocalDePecuariaExigeNomeIdsECapacidade()
		{
			new LocalDePecuariaDTO { Nome = "Piquete 1", IdEmpresa = 1, IdItemDeEstoque = 2, IdUnidadeDeNegocio = 3, IdUnidadeDeMedidaDaCapacidade = 4, Capacidade = 50 }.Valida();
			// A default-constructed record breaks every rule, so zero ids and zero capacity count
			// as not informed.
			Falha(new LocalDePecuariaDTO().Valida, "Nome não informado!", "Empresa não informada!", "Produto não informado!",
				"Unidade de negócio não informada!", "Unidade de medida da capacidade não informada!", "Capacidade não informada!");
		}

		[Fact]
		public void CredenciaisExigemOsSeisCampos()
		{
			new CredenciaisDeUsuario
			{
				NomeDoBancoDeDados = "erp", NomeDoUsuario = "ana", SenhaDoUsuario = "s3nha", NomeDoComputadorCliente = "PC01",
				EnderecoIpDoComputadorCliente = "10.0.0.5", NomeDoUsuarioNoWindows = "ana.souza"
			}.Valida();
			// Whitespace, a tab, empty text and unset fields are all reported as missing, in the
			// order the six fields are listed.
			Falha(new CredenciaisDeUsuario { NomeDoBancoDeDados = " ", NomeDoUsuario = "", SenhaDoUsuario = "\t" }.Valida,
				"Nome do banco de dados não informado", "Nome do usuário não informado", "Senha do usuário não informada",
				"Nome do computador cliente não informado", "Endereço IP do computador cliente não informado", "Nome do usuário no Windows não informado");
		}

		[Fact]
		public void ArgumentosParaBuscaConfereCampoEConteudoPeloTipo()
		{
			var texto = new CampoDeBuscaVO("Nome", "Texto");
			var inteiro = new CampoDeBuscaVO("Número", "Inteiro");
			// The content is trimmed before the three-character minimum is checked, so " abc "
			// passes while " ab " fails.
			new ArgumentosParaBuscaDTO(texto, " abc ").Valida();
			new ArgumentosParaBuscaDTO(inteiro, "42").Valida();
			// A Data field accepts "x", so its content is not checked for that type here.
			new ArgumentosParaBuscaDTO(new CampoDeBuscaVO("Data", "Data"), "x").Valida();

			// Missing field and content are reported together, before the type is looked at.
			Falha(new ArgumentosParaBuscaDTO(null, "  ").Valida, "Campo não informado!", "Conteúdo não informado!");
			Falha(new ArgumentosParaBuscaDTO(texto, " ab ").Valida, "Informe no mínimo 3 caracteres!");
			// An Inteiro field rejects content that contains a non-digit.
			Falha(new ArgumentosParaBuscaDTO(inteiro, "12a").Valida, "O conteúdo deve ser um número inteiro e maior que zero!");
		}

		[Fact]
		public void AjusteDeCompetenciaSoExigeUnidadeQuandoPedido()
		{
			// Same month of another year is another period.
			new AjusteDeCompetenciaDTO
			{
				// With the second flag true, the business unit is required. Dates are compared by
				// month and year, so the adjusted date here counts as a different period.
				IdEmpresa = 1, IdContaContabil = 2, IdUnidadeDeNegocio = 3, Valor = 100m,
				DataDeReferenciaOriginal = new DateTime(2024, 3, 10), DataDeReferenciaAjustada = new DateTime(2023, 3, 20)
			}.Valida(false, true);

			// The days differ but the month and year match, so the adjusted period equals the
			// original; a negative Valor is reported as incorrect.
			var ajuste = new AjusteDeCompetenciaDTO { Valor = -5m, DataDeReferenciaOriginal = new DateTime(2024, 3, 10), DataDeReferenciaAjustada = new DateTime(2024, 3, 28) };
			Falha(() => ajuste.Valida(false, true), "A competência ajustada é igual à original!", "Empresa não informada!",
				"Conta contábil não informada!", "Unidade de negócios não informada!", "Valor incorreto!");
			// Turning the second flag off removes only the business-unit message; the other lines
			// stay in the same order.
			Falha(() => ajuste.Valida(false, false), "A competência ajustada é igual à original!", "Empresa não informada!",
				"Conta contábil não informada!", "Valor incorreto!");
		}

		/// <summary>
		/// The original reference month is March, so a mesAjustado of 3 leaves the period
		/// unchanged.
		/// </summary>
		static AjusteDeCompetenciaDeNFDTO AjusteDeNF(int idEmpresa, int mesAjustado, params LancamentoContabilDTO.Partida[] partidas) => new AjusteDeCompetenciaDeNFDTO
		{
			IdEmpresa = idEmpresa, DataDeReferenciaOriginal = new DateTime(2024, 3, 15), DataDeReferenciaAjustada = new DateTime(2024, mesAjustado, 1),
			LancamentoAjustado = new LancamentoContabilDTO { Partidas = new BindingList<LancamentoContabilDTO.Partida>(partidas.ToList()) }
		};

		[Fact]
		public void AjusteDeCompetenciaDeNFConfereCadaPartida()
		{
			var debito = new LancamentoContabilDTO.Partida { IdContaContabil = 5, IdUnidadeDeNegocios = 2, ValorDebito = 100m };
			var credito = new LancamentoContabilDTO.Partida { IdContaContabil = 6, IdUnidadeDeNegocios = 2, ValorCredito = 100m };
			AjusteDeNF(1, 4, debito, credito).Valida();

			// Every partida is checked and its failures are appended in list order. This one gives
			// the account, unit and value messages, because a zero debit with a negative credit
			// counts as no value.
			var semContaUnidadeNemValor = new LancamentoContabilDTO.Partida { ValorDebito = 0m, ValorCredito = -1m };
			var semUnidade = new LancamentoContabilDTO.Partida { IdContaContabil = 7, ValorCredito = 10m };
			// The valid credit adds nothing, and semUnidade adds only a second unit line after the
			// first partida's messages.
			Falha(AjusteDeNF(0, 3, semContaUnidadeNemValor, credito, semUnidade).Valida, "A competência ajustada é igual à original!", "Empresa não informada!",
				"Conta contábil não informada!", "Unidade de negócios não informada!", "Valor incorreto!", "Unidade de negócios não informada!");
			// With no partidas, only the nothing-to-adjust message appears.
			Falha(AjusteDeNF(1, 4).Valida, "Nenhum valor a ajustar informado!");
		}

		[Fact]
		public void ContaCorrenteParaDepositoECategoriaExigemOsCampos()
		{
			new ContaCorrenteParaDepositoDTO { IdEmpresa = 1, IdContaCorrente = 4 }.Valida();
			Falha(new ContaCorrenteParaDepositoDTO().Valida, "Empresa não informada!", "Conta corrente não informada!");
			new CategoriaDeClienteFornecedorDTO { Nome = "Revenda" }.Valida();
			Falha(new CategoriaDeClienteFornecedorDTO { Nome = "" }.Valida, "Nome não informado!");
		}

		[Fact]
		public void OpcaoDeVendaAceitaOsLimitesDasFaixas()
		{
			new OpcaoDeVendaDTO
			{
				// A quantity of 100000000, a price of 0.01 and a discount of 99.99 lie on the
				// edges of their ranges and pass.
				IdAnoAgricola = 1, IdProduto = 2, IdVendedor = 3, IdUnidadeDeNegocio = 4, IdComprador = 5, DataDaOpcao = new DateTime(2024, 5, 10),
				Quantidade = 100000000m, Preco = 0.01m, TaxaDeDescontos = 99.99m
			}.Valida();
			// The year-1753 date still counts as not informed. A quantity of 0, a price of 100000
			// and a discount of 100 each fall just outside their ranges.
			Falha(new OpcaoDeVendaDTO { DataDaOpcao = new DateTime(1753, 1, 1), Quantidade = 0m, Preco = 100000m, TaxaDeDescontos = 100m }.Valida,
				"Ano agrícola não informado!", "Produto não informado!", "Vendedor não informado!", "Unidade de negócio não informada!", "Comprador não informado!",
				"Data da opção não informada!", "Quantidade fora da faixa de 1 a 100.000.000 Kg.", "Preço fora da faixa de 0,01 a 99.999,99.", "Descontos fora da faixa de 0,00 a 99,99%.");
		}

		[Fact]
		public void ValorDeMoedaExigeMoedaDataRecenteECotacoes()
		{
			new ValorDeMoedaDTO { IdMoeda = 2, Data = DateTime.Today, ValorCompra = 5.12m, ValorVenda = 5.13m }.Valida();
			// A date eleven years back is invalid, and both a zero and a negative rate are
			// rejected.
			Falha(new ValorDeMoedaDTO { Data = DateTime.Today.AddYears(-11), ValorCompra = 0m, ValorVenda = -1m }.Valida,
				"Moeda não informada!", "Data inválida!", "Valor de compra inválido!", "Valor de venda inválido!");
		}

		static RateioPorContratoDTO Rateio(string metodo, DateTime data, decimal valor, params RateioPorContratoDTO.Contrato[] contratos)
		{
			// Contracts are added to the DTO's own Contratos collection one by one instead of
			// being assigned as a new list.
			var rateio = new RateioPorContratoDTO { Metodo = metodo, DataDeReferencia = data, ValorARatear = valor };
			foreach (var contrato in contratos)
				rateio.Contratos.Add(contrato);
			return rateio;
		}

		/// <summary>
		/// IsChecked and ValorFaturamento default to unchecked and zero, which the percentage cases
		/// rely on.
		/// </summary>
		static RateioPorContratoDTO.Contrato Contrato(string numero, decimal percentagem, bool marcado = false, decimal faturamento = 0m) =>
			new RateioPorContratoDTO.Contrato { NumeroDoContrato = numero, Percentagem = percentagem, IsChecked = marcado, ValorFaturamento = faturamento };

		[Fact]
		public void RateioPorPercentagemSomaCemEConfereCadaContrato()
		{
			Rateio("Percentagem", new DateTime(2024, 3, 1), 1000m, Contrato("C1", 60m), Contrato("C2", 40m)).Valida();
			// A default date is invalid, and 120 plus -10 is 110, which fails the total. The
			// per-contract messages name the contract and come after the total check.
			Falha(Rateio("Percentagem", default(DateTime), 0m, Contrato("C1", 120m), Contrato("C2", -10m)).Valida,
				"Data inválida!", "Valor a ratear inválido!", "Percentagem total diferente de 100!",
				"Contrato C1: Percentagem inválida!", "Contrato C2: Percentagem inválida!");
		}

		[Fact]
		public void RateioPorFaturamentoExigeContratoMarcadoEIgnoraPercentagens()
		{
			// The Faturamento method skips the percentage checks, so -5 passes, and one checked
			// contract is enough; DateTime.MaxValue is rejected as a date.
			Rateio("Faturamento", new DateTime(2024, 3, 1), 500m, Contrato("C1", 0m, true, 800m), Contrato("C2", -5m, false, 300m)).Valida();
			Falha(Rateio("Faturamento", DateTime.MaxValue, 500m, Contrato("C1", 0m, false, 800m), Contrato("C2", -5m, false, 300m)).Valida,
				"Data inválida!", "Nenhum contrato com faturamento foi selecionado!");
		}

		static ParametrosDasRetencoesDeImpostosDTO.Parametro Retencao(string tributo, int idFornecedor, int dia) =>
			new ParametrosDasRetencoesDeImpostosDTO.Parametro { NomeDoTributo = tributo, IdFornecedor = idFornecedor, DiaDeVencimento = dia };

		[Fact]
		public void RetencoesExigemDiaValidoEVencimentoQuandoHaFornecedor()
		{
			// A tax with no supplier needs no due day. COFINS at day 31 and CSLL at day 1 show
			// that both ends of the day range are valid.
			ParametrosDasRetencoesDeImpostosDTO Parametros(int diaIR, int fornecedorPIS, int diaISS) => new ParametrosDasRetencoesDeImpostosDTO
			{
				ParametroIR = Retencao("IR", 0, diaIR), ParametroPIS = Retencao("PIS", fornecedorPIS, 0), ParametroCOFINS = Retencao("COFINS", 5, 31),
				ParametroCSLL = Retencao("CSLL", 5, 1), ParametroISS = Retencao("ISS", 7, diaISS), ParametroINSS = Retencao("INSS", 0, 0)
			};
			Parametros(20, 0, 10).Valida();
			// Days 32 and -1 are invalid. PIS with a supplier but day 0 is reported as not
			// informed instead.
			Falha(Parametros(32, 5, -1).Valida, "Dia de vencimento de IR inválido!", "Vencimento de PIS não informado!", "Dia de vencimento de ISS inválido!");
		}

		/// <summary>
		/// Valid origin with DiasVencimentoFaturas set to 90, which is exactly its upper limit.
		/// </summary>
		static ParametrosDeIntegracaoFrotasDTO.Origem OrigemDeFrotas() => new ParametrosDeIntegracaoFrotasDTO.Origem
		{
			IdCliente = 12, NomeDoServidor = "frotas.local", Porta = 1433, NomeDoBancoDeDados = "frotas", NomeDoUsuario = "erp", Senha = "x",
			DiasVencimentoFaturas = 90, MetodoDeCalculoVencimentoFaturas = "Emissão", IdContaDebito = 1, IdContaCreditoFornecedores = 2,
			IdContaCreditoRebates = 3, IdCentroDeCustos = 4, IdUnidadeDeNegocio = 5
		};

		[Fact]
		public void IntegracaoFrotasSoExigeCentroEUnidadeQuandoPedidos()
		{
			OrigemDeFrotas().Valida(true, true);
			// Port 0 is outside 1 to 65536; with both flags true, a zero cost center and unit are
			// reported as missing.
			var origem = new ParametrosDeIntegracaoFrotasDTO.Origem { Porta = 0, IdContaDebito = 0, IdCentroDeCustos = 0 };
			Falha(() => origem.Valida(true, true), "Cliente não informado!", "Endereço do servidor não informado!", "Porta fora da faixa permitida (1 a 65536)",
				"Nome do banco de dados não informado!", "Nome do usuário não informado!", "Senha não informada!",
				"Dias após emissão para vencimento das faturas não informado!", "Método a considerar para o cálculo do vencimento das faturas não informado!",
				"Conta débito não informada!", "Centro de custos não informado!", "Conta crédito fornecedores não informada!",
				"Conta crédito rebates não informada!", "Unidade de negócio não informada!");

			// With both flags false, a null cost center and unit are accepted, while port 65537
			// and 91 days each cross their limit.
			origem = OrigemDeFrotas();
			origem.Porta = 65537;
			origem.DiasVencimentoFaturas = 91;
			origem.IdCentroDeCustos = null;
			origem.IdUnidadeDeNegocio = null;
			Falha(() => origem.Valida(false, false), "Porta fora da faixa permitida (1 a 65536)",
				"Dias após emissão para vencimento das faturas acima do limite máximo de 90!");
		}

		/// <summary>
		/// Chart passed to Valida: grade 5 accounts are accepted as analytical and grade 4 is not,
		/// and the DRE group decides whether a unit and a cost center are required.
		/// </summary>
		static readonly ContaContabilDTO[] Plano =
		{
			new ContaContabilDTO { Id = 1, Grau = 5, GrupoDoDRE = "RECEITA BRUTA" }, // business unit only
			new ContaContabilDTO { Id = 2, Grau = 5, GrupoDoDRE = "DESPESAS" }, // business unit and cost center
			new ContaContabilDTO { Id = 3, Grau = 5, GrupoDoDRE = "RESULTADO" }, // neither
			new ContaContabilDTO { Id = 4, Grau = 4, GrupoDoDRE = "RECEITA BRUTA" }
		};

		static CompensacaoDeContasAPagarDTO.ClassificacaoContabil Classificacao(int idConta, int? idUnidade, int? idCentro) =>
			new CompensacaoDeContasAPagarDTO.ClassificacaoContabil { Referencia = "Juros", IdConta = idConta, IdUnidadeDeNegocio = idUnidade, IdCentroDeCusto = idCentro };

		[Fact]
		public void CompensacaoJuntaFaltasESobrasDeUnidadeECentroPelaConta()
		{
			Classificacao(1, 8, null).Valida(Plano);
			Classificacao(2, 8, 9).Valida(Plano);
			// Zero unit and cost center ids count as absent, so the account that needs neither
			// passes.
			Classificacao(3, 0, 0).Valida(Plano);
			// A missing unit and an unneeded cost center are reported together in one exception.
			Falha(() => Classificacao(1, null, 9).Valida(Plano), "Unidade de negócio para Juros não informada!", "Centro de custos desnecessário para Juros!");
			Falha(() => Classificacao(2, 8, 0).Valida(Plano), "Centro de custos para Juros não informado!");
			Falha(() => Classificacao(3, 8, 9).Valida(Plano), "Unidade de negócio desnecessária para Juros!", "Centro de custos desnecessário para Juros!");
		}

		[Fact]
		public void CompensacaoParaNaPrimeiraFaltaDeConta()
		{
			// These throw at once, without the unit and cost center lines the record would also give.
			Assert.Equal("Conta para Juros não informada!", Assert.Throws<Exception>(() => Classificacao(0, null, 9).Valida(Plano)).Message);
			// Unknown id 99 and the grade 4 account also stop before the unit and cost center
			// checks.
			Assert.Equal("A conta informada para Juros não consta no cadastro!", Assert.Throws<Exception>(() => Classificacao(99, null, 9).Valida(Plano)).Message);
			Assert.Equal("A conta informada para Juros não é analítica!", Assert.Throws<Exception>(() => Classificacao(4, null, 9).Valida(Plano)).Message);
		}

		[Fact]
		public void TransferenciaDeAnimaisExigeCodigoEPeso()
		{
			new TransferenciaDeAnimaisDTO.Item { Codigo = "BR-104", Peso = 452.5m }.Valida();
			// An empty code and a zero weight are both reported in one message.
			Falha(new TransferenciaDeAnimaisDTO.Item { Codigo = "", Peso = 0m }.Valida, "Código do animal não informado!", "Peso não informado!");
		}
	}
}
