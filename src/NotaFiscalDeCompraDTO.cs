namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using Constants.VO;
    using Infra.Type;
    using Infra.TypeExtension;

    public class NotaFiscalDeCompraDTO : INotifyPropertyChanged
    {
        private DateTime dataDeEntrada;

        private DateTime dataDeEmissao;

        private DateTime? dataDeVencimento;

        private int id;

        private byte[] timeStamp;

        private int numeroNotaFiscal;

        private string serieNotaFiscal;

        private int idFornecedor;

        private decimal valorLiquido;

        private string observacao;

        private EmpresaDTO empresa;

        private decimal valorTotalDosProdutos;

        private string chaveDeAcesso;

        private string naturezaDaOperacao;

        private string siglaDoEstadoDeOrigem;

        private string siglaDoEstadoDeDestino;

        private string tipoDeOperacao;

        private string nomeDoFornecedor;

        private string nomeFantasiaDoFornecedor;

        private decimal valorIntegrado;

        private string contabilizada;

        private int? idNotaDeDebito;

        private string descricaoDaNotaDeDebito;

        private string cnpjCpfDoFornecedor;

        private string inscricaoEstadualDoFornecedor;

        private decimal valorImpostosARecuperar;

        private decimal valorLiquidoDosItens;

        private decimal valorDoDesconto;

        private int? idUnidadeDeNegocio;

        private string nomeDaUnidadeDeNegocio;

        private int? idPesagem;

        private string descricaoDaPesagem;

        private LancamentoContabilDTO lancamentoContabil;

        private ExtendedBindingList<ItemDTO> itens;

        private RetencoesDeImpostosDTO retencoes;

        private int idAnoAgricola;

        private string tag1;

        private decimal valorTotalDasRetencoesPersistidas;

        private ClassificacaoContabilDTO classificacaoContabilDoDesconto;

        private ClassificacaoContabilDTO classificacaoContabilDoCredito;

        private FretesDeComprasDTO.Item conhecimentoDeTransporte;

        private int idTipoDeEntrada;

        private string informacoesComplementares;

        private int? idInscricaoEstadual;

        private string nomeDoAnoAgricola;

        private string numeroDaInscricaoEstadual;

        private string codigoDocumentoFiscalIcms;

        private int? modalidadeFrete;

        private int? idRemetente;

        private string nomeRemetente;

        private string cnpjRemetente;

        private string cpfRemetente;

        private string inscricaoEstadualRemetente;

        private int? situacaoDeCompraSemOrdem;

        private List<NotaReferenciadaDTO> notasReferenciadas;

        private List<IntegracaoDTO> integracoes;

        private List<CupomFiscalAcobertadoDTO> cuponsFiscaisAcobertados;

        private ProtocoloDeCompraSemOrdemDTO protocoloDeCompraSemOrdem;

        private AprovacaoDeCompraSemOrdemDTO aprovacaoDeCompraSemOrdem;

        private int? idArquivoPdf;
        
        private int? idArquivoXml;

        private int? idArquivoRSE;

        [field: NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged(ks.Id);
            }
        }

        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }

            set
            {
                if (Equals(this.timeStamp, value))
                {
                    return;
                }

                this.timeStamp = value;
                this.OnPropertyChanged(ks.TimeStamp);
            }
        }

        public DateTime DataDeEntrada
        {
            get
            {
                return this.dataDeEntrada;
            }

            set
            {
                if (DateTime.Equals(this.dataDeEntrada, value))
                {
                    return;
                }

                this.dataDeEntrada = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(ks.DataDeEntrada);
            }
        }

        public DateTime DataDeEmissao
        {
            get
            {
                return this.dataDeEmissao;
            }

            set
            {
                if (DateTime.Equals(this.dataDeEmissao, value))
                {
                    return;
                }

                this.dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(ks.DataDeEmissao);
            }
        }

        public DateTime? DataDeVencimento
        {
            get
            {
                return this.dataDeVencimento;
            }

            set
            {
                if (Nullable.Equals(this.dataDeVencimento, value))
                {
                    return;
                }

                this.dataDeVencimento = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
                this.OnPropertyChanged(ks.DataDeVencimento);
            }
        }

        public int NumeroNotaFiscal
        {
            get
            {
                return this.numeroNotaFiscal;
            }

            set
            {
                if (this.numeroNotaFiscal == value)
                {
                    return;
                }

                this.numeroNotaFiscal = value;
                this.OnPropertyChanged(ks.NumeroNotaFiscal);
            }
        }

        public string SerieNotaFiscal
        {
            get
            {
                return this.serieNotaFiscal;
            }

            set
            {
                if (string.Equals(this.serieNotaFiscal, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.serieNotaFiscal = value;
                this.OnPropertyChanged(ks.SerieNotaFiscal);
            }
        }

        public int IdFornecedor
        {
            get
            {
                return this.idFornecedor;
            }

            set
            {
                if (this.idFornecedor == value)
                {
                    return;
                }

                this.idFornecedor = value;
                this.OnPropertyChanged(ks.IdFornecedor);
            }
        }

        public decimal ValorLiquido
        {
            get
            {
                return this.valorLiquido;
            }

            set
            {
                if (decimal.Equals(this.valorLiquido, value))
                {
                    return;
                }

                this.valorLiquido = value;
                this.OnPropertyChanged(ks.SaldoAIntegrarComFinanceiro);
                this.OnPropertyChanged(ks.ValorReembolsavel);
                this.OnPropertyChanged(ks.ValorLiquido);
            }
        }

        public string Observacao
        {
            get
            {
                return this.observacao;
            }

            set
            {
                if (string.Equals(this.observacao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.observacao = value;
                this.OnPropertyChanged(ks.Observacao);
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return this.empresa;
            }

            set
            {
                if (Equals(this.empresa, value))
                {
                    return;
                }

                this.empresa = value;
                this.OnPropertyChanged(ks.Empresa);
            }
        }

        public decimal ValorTotalDosProdutos
        {
            get
            {
                return this.valorTotalDosProdutos;
            }

            set
            {
                if (decimal.Equals(this.valorTotalDosProdutos, value))
                {
                    return;
                }

                this.valorTotalDosProdutos = value;
                this.OnPropertyChanged(ks.ValorTotalDosProdutos);
            }
        }

        public string ChaveDeAcesso
        {
            get
            {
                return this.chaveDeAcesso;
            }

            set
            {
                if (string.Equals(this.chaveDeAcesso, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.chaveDeAcesso = value;
                this.OnPropertyChanged(ks.ChaveDeAcessoFormatada);
                this.OnPropertyChanged(ks.ChaveDeAcesso);
            }
        }

        public string NaturezaDaOperacao
        {
            get
            {
                return this.naturezaDaOperacao;
            }

            set
            {
                if (string.Equals(this.naturezaDaOperacao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.naturezaDaOperacao = value;
                this.OnPropertyChanged(ks.NaturezaDaOperacao);
            }
        }

        public string SiglaDoEstadoDeOrigem
        {
            get
            {
                return this.siglaDoEstadoDeOrigem;
            }

            set
            {
                if (string.Equals(this.siglaDoEstadoDeOrigem, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.siglaDoEstadoDeOrigem = value;
                this.OnPropertyChanged(ks.SiglaDoEstadoDeOrigem);
            }
        }

        public string SiglaDoEstadoDeDestino
        {
            get
            {
                return this.siglaDoEstadoDeDestino;
            }

            set
            {
                if (string.Equals(this.siglaDoEstadoDeDestino, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.siglaDoEstadoDeDestino = value;
                this.OnPropertyChanged(ks.SiglaDoEstadoDeDestino);
            }
        }

        public string TipoDeOperacao
        {
            get
            {
                return this.tipoDeOperacao;
            }

            set
            {
                if (string.Equals(this.tipoDeOperacao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.tipoDeOperacao = value;
                this.OnPropertyChanged(ks.TipoDeOperacao);
            }
        }

        public string NomeDoFornecedor
        {
            get
            {
                return this.nomeDoFornecedor;
            }

            set
            {
                if (string.Equals(this.nomeDoFornecedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeDoFornecedor = value;
                this.OnPropertyChanged(ks.NomeDoFornecedor);
            }
        }

        public string NomeFantasiaDoFornecedor
        {
            get
            {
                return this.nomeFantasiaDoFornecedor;
            }

            set
            {
                if (string.Equals(this.nomeFantasiaDoFornecedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeFantasiaDoFornecedor = value;
                this.OnPropertyChanged(ks.NomeFantasiaDoFornecedor);
            }
        }

        public decimal ValorIntegrado
        {
            get
            {
                return this.valorIntegrado;
            }

            set
            {
                if (decimal.Equals(this.valorIntegrado, value))
                {
                    return;
                }

                this.valorIntegrado = value;
                this.OnPropertyChanged(ks.SaldoAIntegrarComFinanceiro);
                this.OnPropertyChanged(ks.ValorIntegrado);
            }
        }

        public string Contabilizada
        {
            get
            {
                return this.contabilizada;
            }

            set
            {
                if (string.Equals(this.contabilizada, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.contabilizada = value;
                this.OnPropertyChanged(ks.Contabilizada);
            }
        }

        public int? IdNotaDeDebito
        {
            get
            {
                return this.idNotaDeDebito;
            }

            set
            {
                if (Nullable.Equals(this.idNotaDeDebito, value))
                {
                    return;
                }

                this.idNotaDeDebito = value;
                this.OnPropertyChanged(ks.IdNotaDeDebito);
            }
        }

        public string DescricaoDaNotaDeDebito
        {
            get
            {
                return this.descricaoDaNotaDeDebito;
            }

            set
            {
                if (string.Equals(this.descricaoDaNotaDeDebito, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.descricaoDaNotaDeDebito = value;
                this.OnPropertyChanged(ks.DescricaoDaNotaDeDebito);
            }
        }

        public string CnpjCpfDoFornecedor
        {
            get
            {
                return this.cnpjCpfDoFornecedor;
            }

            set
            {
                if (string.Equals(this.cnpjCpfDoFornecedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.cnpjCpfDoFornecedor = value;
                this.OnPropertyChanged(ks.CnpjCpfFormatadoDoFornecedor);
                this.OnPropertyChanged(ks.CnpjCpfDoFornecedor);
            }
        }

        public string InscricaoEstadualDoFornecedor
        {
            get
            {
                return this.inscricaoEstadualDoFornecedor;
            }

            set
            {
                if (string.Equals(this.inscricaoEstadualDoFornecedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.inscricaoEstadualDoFornecedor = value;
                this.OnPropertyChanged(ks.InscricaoEstadualDoFornecedor);
            }
        }

        public decimal ValorImpostosARecuperar
        {
            get
            {
                return this.valorImpostosARecuperar;
            }

            set
            {
                if (decimal.Equals(this.valorImpostosARecuperar, value))
                {
                    return;
                }

                this.valorImpostosARecuperar = value;
                this.OnPropertyChanged(ks.ValorImpostosARecuperar);
            }
        }

        public decimal ValorLiquidoDosItens
        {
            get
            {
                return this.valorLiquidoDosItens;
            }

            set
            {
                if (decimal.Equals(this.valorLiquidoDosItens, value))
                {
                    return;
                }

                this.valorLiquidoDosItens = value;
                this.OnPropertyChanged(ks.ValorLiquidoDosItens);
            }
        }

        public decimal ValorDoDesconto
        {
            get
            {
                return this.valorDoDesconto;
            }

            set
            {
                if (decimal.Equals(this.valorDoDesconto, value))
                {
                    return;
                }

                this.valorDoDesconto = value;
                this.OnPropertyChanged(ks.ValorDoDesconto);
            }
        }

        public int? IdUnidadeDeNegocio
        {
            get
            {
                return this.idUnidadeDeNegocio;
            }

            set
            {
                if (Nullable.Equals(this.idUnidadeDeNegocio, value))
                {
                    return;
                }

                this.idUnidadeDeNegocio = value;
                this.OnPropertyChanged(ks.IdUnidadeDeNegocio);
            }
        }

        public string NomeDaUnidadeDeNegocio
        {
            get
            {
                return this.nomeDaUnidadeDeNegocio;
            }

            set
            {
                if (string.Equals(this.nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.nomeDaUnidadeDeNegocio = value;
                this.OnPropertyChanged(ks.NomeDaUnidadeDeNegocio);
            }
        }

        public int? IdPesagem
        {
            get
            {
                return this.idPesagem;
            }

            set
            {
                if (Nullable.Equals(this.idPesagem, value))
                {
                    return;
                }

                this.idPesagem = value;
                this.OnPropertyChanged(ks.IdPesagem);
            }
        }

        public string DescricaoDaPesagem
        {
            get
            {
                return this.descricaoDaPesagem;
            }

            set
            {
                if (string.Equals(this.descricaoDaPesagem, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.descricaoDaPesagem = value;
                this.OnPropertyChanged(ks.DescricaoDaPesagem);
            }
        }

        public LancamentoContabilDTO LancamentoContabil
        {
            get
            {
                return this.lancamentoContabil;
            }

            set
            {
                if (Equals(this.lancamentoContabil, value))
                {
                    return;
                }

                this.lancamentoContabil = value;
                this.OnPropertyChanged(ks.LancamentoContabil);
            }
        }

        public ExtendedBindingList<ItemDTO> Itens
        {
            get
            {
                return this.itens;
            }

            set
            {
                if (Equals(this.itens, value))
                {
                    return;
                }

                this.itens = value;
                this.OnPropertyChanged(ks.NomeDoLocalDeArmazenagem);
                this.OnPropertyChanged(ks.NumerosDasOrdensDeCompra);
                this.OnPropertyChanged(ks.NumerosDosPedidos);
                this.OnPropertyChanged(ks.ValorTotalDosDescontos);
                this.OnPropertyChanged(ks.ValorReembolsavel);
                this.OnPropertyChanged(ks.PossuiVinculoComOrdemDeCompra);
                this.OnPropertyChanged(ks.IsPossuiVinculoComCliente);
                this.OnPropertyChanged(ks.PesoLiquido);
                this.OnPropertyChanged(ks.PossuiVinculoComOrdensDeCompraEmMoedaEstrangeira);
                this.OnPropertyChanged(ks.ValorNaoReembolsavel);
                this.OnPropertyChanged(ks.ItensClassificadosPeloUsuario);
                this.OnPropertyChanged(ks.ItensDaClassificacaoContabil);
                this.OnPropertyChanged(ks.ValorClassificado);
                this.OnPropertyChanged(ks.ManutencoesDeAtivoFixo);
                this.OnPropertyChanged(ks.Itens);
            }
        }
        
        public RetencoesDeImpostosDTO Retencoes
        {
            get
            {
                return this.retencoes;
            }

            set
            {
                if (Equals(this.retencoes, value))
                {
                    return;
                }

                this.retencoes = value;
                this.OnPropertyChanged(ks.Retencoes);
            }
        }

        public int IdAnoAgricola
        {
            get
            {
                return this.idAnoAgricola;
            }

            set
            {
                if (this.idAnoAgricola == value)
                {
                    return;
                }

                this.idAnoAgricola = value;
                this.OnPropertyChanged(ks.IdAnoAgricola);
            }
        }

        public string Tag1
        {
            get
            {
                return this.tag1;
            }

            set
            {
                if (string.Equals(this.tag1, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.tag1 = value;
                this.OnPropertyChanged(ks.Tag1);
            }
        }

        public decimal ValorTotalDasRetencoesPersistidas
        {
            get
            {
                return this.valorTotalDasRetencoesPersistidas;
            }

            set
            {
                if (decimal.Equals(this.valorTotalDasRetencoesPersistidas, value))
                {
                    return;
                }

                this.valorTotalDasRetencoesPersistidas = value;
                this.OnPropertyChanged(ks.ValorTotalDasRetencoesPersistidas);
            }
        }

        public ClassificacaoContabilDTO ClassificacaoContabilDoDesconto
        {
            get
            {
                return this.classificacaoContabilDoDesconto;
            }

            set
            {
                if (Equals(this.classificacaoContabilDoDesconto, value))
                {
                    return;
                }
 
                this.classificacaoContabilDoDesconto = value;
                this.OnPropertyChanged(ks.ClassificacaoContabilDoDesconto);
            }
        }
        public ClassificacaoContabilDTO ClassificacaoContabilDoCredito
        {
            get
            {
                return this.classificacaoContabilDoCredito;
            }

            set
            {
                if (Equals(this.classificacaoContabilDoCredito, value))
                {
                    return;
                }
 
                this.classificacaoContabilDoCredito = value;
                this.OnPropertyChanged(ks.ClassificacaoContabilDoCredito);
            }
        }

        public FretesDeComprasDTO.Item ConhecimentoDeTransporte
        {
            get
            {
                return this.conhecimentoDeTransporte;
            }

            set
            {
                if (Equals(this.conhecimentoDeTransporte, value))
                {
                    return;
                }
 
                this.conhecimentoDeTransporte = value;
                this.OnPropertyChanged(ks.ValorTotalFrete);
                this.OnPropertyChanged(ks.ConhecimentoDeTransporte);
            }
        }

        public int IdTipoDeEntrada
        {
            get
            {
                return this.idTipoDeEntrada;
            }

            set
            {
                if (this.idTipoDeEntrada == value)
                {
                    return;
                }
 
                this.idTipoDeEntrada = value;
                this.OnPropertyChanged(ks.TipoDeEntrada);
                this.OnPropertyChanged(ks.ValorReembolsavel);
                this.OnPropertyChanged(ks.IsDeveGerarDispensaAutomaticaDeContasAPagar);
                this.OnPropertyChanged(ks.IdTipoDeEntrada);
            }
        }

        public string InformacoesComplementares
        {
            get
            {
                return this.informacoesComplementares;
            }

            set
            {
                if (string.Equals(this.informacoesComplementares, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.informacoesComplementares = value;
                this.OnPropertyChanged(ks.InformacoesComplementares);
            }
        }

        public int? IdInscricaoEstadual
        {
            get
            {
                return this.idInscricaoEstadual;
            }

            set
            {
                if (Nullable.Equals(this.idInscricaoEstadual, value))
                {
                    return;
                }
 
                this.idInscricaoEstadual = value;
                this.OnPropertyChanged(ks.IdInscricaoEstadual);
            }
        }

        public string NomeDoAnoAgricola
        {
            get
            {
                return this.nomeDoAnoAgricola;
            }

            set
            {
                if (string.Equals(this.nomeDoAnoAgricola, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.nomeDoAnoAgricola = value;
                this.OnPropertyChanged(ks.NomeDoAnoAgricola);
            }
        }

        public string NumeroDaInscricaoEstadual
        {
            get
            {
                return this.numeroDaInscricaoEstadual;
            }

            set
            {
                if (string.Equals(this.numeroDaInscricaoEstadual, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.numeroDaInscricaoEstadual = value;
                this.OnPropertyChanged(ks.NumeroDaInscricaoEstadual);
            }
        }

        public string CodigoDocumentoFiscalIcms
        {
            get
            {
                return this.codigoDocumentoFiscalIcms;
            }

            set
            {
                if (string.Equals(this.codigoDocumentoFiscalIcms, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.codigoDocumentoFiscalIcms = value;
                this.OnPropertyChanged(ks.CodigoDocumentoFiscalIcms);
            }
        }

        public int? ModalidadeFrete
        {
            get
            {
                return this.modalidadeFrete;
            }

            set
            {
                if (Nullable.Equals(this.modalidadeFrete, value))
                {
                    return;
                }
 
                this.modalidadeFrete = value;
                this.OnPropertyChanged(ks.ModalidadeFrete);
            }
        }

        public int? IdRemetente
        {
            get
            {
                return this.idRemetente;
            }

            set
            {
                if (Nullable.Equals(this.idRemetente, value))
                {
                    return;
                }
 
                this.idRemetente = value;
                this.OnPropertyChanged(ks.IdRemetente);
            }
        }

        public string NomeRemetente
        {
            get
            {
                return this.nomeRemetente;
            }

            set
            {
                if (string.Equals(this.nomeRemetente, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.nomeRemetente = value;
                this.OnPropertyChanged(ks.NomeRemetente);
            }
        }

        public string CnpjRemetente
        {
            get
            {
                return this.cnpjRemetente;
            }

            set
            {
                if (string.Equals(this.cnpjRemetente, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.cnpjRemetente = value;
                this.OnPropertyChanged(ks.CnpjCpfFormatadoRemetente);
                this.OnPropertyChanged(ks.CnpjRemetente);
            }
        }

        public string CpfRemetente
        {
            get
            {
                return this.cpfRemetente;
            }

            set
            {
                if (string.Equals(this.cpfRemetente, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.cpfRemetente = value;
                this.OnPropertyChanged(ks.CnpjCpfFormatadoRemetente);
                this.OnPropertyChanged(ks.CpfRemetente);
            }
        }

        public string InscricaoEstadualRemetente
        {
            get
            {
                return this.inscricaoEstadualRemetente;
            }

            set
            {
                if (string.Equals(this.inscricaoEstadualRemetente, value, StringComparison.Ordinal))
                {
                    return;
                }
 
                this.inscricaoEstadualRemetente = value;
                this.OnPropertyChanged(ks.InscricaoEstadualRemetente);
            }
        }

        public int? SituacaoDeCompraSemOrdem
        {
            get
            {
                return this.situacaoDeCompraSemOrdem;
            }

            set
            {
                if (Nullable.Equals(this.situacaoDeCompraSemOrdem, value))
                {
                    return;
                }
 
                this.situacaoDeCompraSemOrdem = value;
                this.OnPropertyChanged(ks.SituacaoDeCompraSemOrdem);
            }
        }

        public List<NotaReferenciadaDTO> NotasReferenciadas
        {
            get
            {
                return this.notasReferenciadas;
            }

            set
            {
                if (Equals(this.notasReferenciadas, value))
                {
                    return;
                }

                this.notasReferenciadas = value;
                this.OnPropertyChanged(ks.NotasReferenciadas);
            }
        }

        public List<IntegracaoDTO> Integracoes
        {
            get
            {
                return this.integracoes;
            }

            set
            {
                if (Equals(this.integracoes, value))
                {
                    return;
                }

                this.integracoes = value;
                this.OnPropertyChanged(ks.IsPossuiIntegracoesComContasAPagar);
                this.OnPropertyChanged(ks.Integracoes);
            }
        }

        public List<CupomFiscalAcobertadoDTO> CuponsFiscaisAcobertados
        {
            get
            {
                return this.cuponsFiscaisAcobertados;
            }

            set
            {
                if (Equals(this.cuponsFiscaisAcobertados, value))
                {
                    return;
                }

                this.cuponsFiscaisAcobertados = value;
                this.OnPropertyChanged(ks.CuponsFiscaisAcobertados);
            }
        }

        public ProtocoloDeCompraSemOrdemDTO ProtocoloDeCompraSemOrdem
        {
            get
            {
                return this.protocoloDeCompraSemOrdem;
            }

            set
            {
                if (Equals(this.protocoloDeCompraSemOrdem, value))
                {
                    return;
                }

                this.protocoloDeCompraSemOrdem = value;
                this.OnPropertyChanged(ks.ProtocoloDeCompraSemOrdem);
            }
        }

        public AprovacaoDeCompraSemOrdemDTO AprovacaoDeCompraSemOrdem
        {
            get
            {
                return this.aprovacaoDeCompraSemOrdem;
            }

            set
            {
                if (Equals(this.aprovacaoDeCompraSemOrdem, value))
                {
                    return;
                }

                this.aprovacaoDeCompraSemOrdem = value;
                this.OnPropertyChanged(ks.AprovacaoDeCompraSemOrdem);
            }
        }
        
        [IgnoreDataMember]
        public int? IdArquivoPdf
        {
            get
            {
                return this.idArquivoPdf;
            }
            
            set
            {
                if (Nullable.Equals(this.idArquivoPdf, value))
                {
                    return;
                }
                
                this.idArquivoPdf = value;
                this.OnPropertyChanged(ks.IdArquivoPdf);
            }
        }
        
        [IgnoreDataMember]
        public int? IdArquivoXml
        {
            get
            {
                return this.idArquivoXml;
            }
            
            set
            {
                if (Nullable.Equals(this.idArquivoXml, value))
                {
                    return;
                }
                
                this.idArquivoXml = value;
                this.OnPropertyChanged(ks.IdArquivoXml);
            }
        }
        
        [IgnoreDataMember]
        public int? IdArquivoRSE
        {
            get
            {
                return this.idArquivoRSE;
            }
            
            set
            {
                if (Nullable.Equals(this.idArquivoRSE, value))
                {
                    return;
                }
                
                this.idArquivoRSE = value;
                this.OnPropertyChanged(ks.IdArquivoRSE);
            }
        }

        public string NomeDoLocalDeArmazenagem
        {
            get
            {
                var locais = string.Empty;

                foreach (var local in (this.Itens ?? Enumerable.Empty<ItemDTO>()).Where(item => item.NomeDoLocalDeArmazenagem != null).Select(item => item.NomeDoLocalDeArmazenagem).Distinct().ToList())
                {
                    locais += (locais.Length > 0 ? ", " : "") + local;
                }

                return locais;
            }
        }

        public string NumerosDasOrdensDeCompra
        {
            get
            {
                var ordensDeCompra = string.Empty;

                foreach (var ordemDeCompra in (this.Itens ?? Enumerable.Empty<ItemDTO>()).Where(item => item.IdOrdemDeCompra != 0).Select(item => item.IdOrdemDeCompra).Distinct().ToList())
                {
                    ordensDeCompra += (ordensDeCompra.Length > 0 ? ", " : "") + Convert.ToString(ordemDeCompra);
                }

                return ordensDeCompra;
            }
        }

        public string NumerosDosPedidos
        {
            get
            {
                var pedidos = string.Empty;

                foreach (var pedido in (this.Itens ?? Enumerable.Empty<ItemDTO>()).Where(item => !string.IsNullOrEmpty(item.NumeroDoPedido)).Select(item => item.NumeroDoPedido).Distinct().ToList())
                {
                    pedidos += (pedidos.Length > 0 ? ", " : "") + pedido;
                }

                return pedidos;
            }
        }

        public decimal SaldoAIntegrarComFinanceiro 
        { 
            get
            {
                return this.ValorLiquido - this.ValorIntegrado;
            }
        }

        public string CnpjCpfFormatadoDoFornecedor
        {
            get
            {
                return this.CnpjCpfDoFornecedor.FormataCnpjCpf();
            }
        }
        
        public string CnpjCpfFormatadoRemetente
        {
            get
            {
                if (!string.IsNullOrEmpty(this.CnpjRemetente))
                {
                    return this.CnpjRemetente.FormataCnpjCpf();
                }
                else if (!string.IsNullOrEmpty(this.CpfRemetente))
                {
                    return this.CpfRemetente.FormataCnpjCpf();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string ChaveDeAcessoFormatada
        {
            get
            {
                return StringExtension.Format(this.ChaveDeAcesso, "#### #### #### #### #### #### #### #### #### #### ####");
            }
        }

        public decimal ValorTotalDosDescontos
        {
            get
            {
                if (this.Itens != null && this.Itens.Any())
                {
                    return this.Itens.Sum(i => i.ValorDesconto);
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        public bool PossuiVinculoComOrdemDeCompra
        {
            get
            {
                if (this.Itens != null)
                {
                    return this.Itens.Any(i => i.IdItemDeOrdemDeCompra.HasValue);
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsPossuiVinculoComCliente 
        { 
            get
            {
                if (this.Itens != null)
                {
                    return this.Itens.Any(i => i.IdCliente.HasValue);
                }
                else
                {
                    return false;
                }
            }
        }

        public int PesoLiquido
        {
            get
            {
                var pesoLiquido = 0;

                foreach (var item in this.Itens ?? Enumerable.Empty<ItemDTO>())
                {
                    if (item.FatorDeConversaoParaKg != null && item.FatorDeConversaoParaKg != decimal.Zero)
                    {
                        pesoLiquido += (int)(item.Quantidade * item.FatorDeConversaoParaKg);
                    }
                }
                
                return pesoLiquido;
            }
        }

        public decimal ValorClassificado
        {
            get
            {
                return this.ItensDaClassificacaoContabil.Where(i => i.IdContaContabil.HasValue).Sum(i => i.Valor);
            }
        }

        public decimal ValorTotalFrete
        {
            get
            {
                return this.ConhecimentoDeTransporte != null ? this.ConhecimentoDeTransporte.ValorTotalLiquido : decimal.Zero;
            }
        }

        public bool PossuiVinculoComOrdensDeCompraEmMoedaEstrangeira
        {
            get
            {
                return this.Itens != null && this.Itens.Any(i => i.IdMoedaDaOrdemDeCompra.HasValue && i.IdMoedaDaOrdemDeCompra.Value != (int)MoedaVO.Real);
            }
        }

        public decimal ValorNaoReembolsavel
        {
            get
            {
                return this.Itens == null ? decimal.Zero : this.Itens.Sum(i => i.ValorNaoReembolsavel);
            }
        }

        public decimal ValorReembolsavel 
        { 
            get
            {
                if (this.TipoDeEntrada == null)
                {
                    return decimal.Zero;
                }
                else if (this.TipoDeEntrada == TipoDeEntradaVO.DespesasReembolsaveisGestaoDeFrotas)
                {
                    return this.ValorLiquido + this.ValorTotalDosDescontos - this.ValorNaoReembolsavel;
                }
                else if (this.TipoDeEntrada == TipoDeEntradaVO.DespesasReembolsaveis)
                {
                    return this.ValorLiquido - this.ValorNaoReembolsavel;
                }
                else
                {
                    return decimal.Zero;
                }
            } 
        }

        public bool IsDeveGerarDispensaAutomaticaDeContasAPagar
        {
            get
            {
                return 
                    this.TipoDeEntrada == TipoDeEntradaVO.Bonificacao ||
                    this.TipoDeEntrada == TipoDeEntradaVO.DevolucaoDeVenda ||
                    this.TipoDeEntrada == TipoDeEntradaVO.RecebimentoDeCompraJaFaturada ||
                    this.TipoDeEntrada == TipoDeEntradaVO.RemessaOuTransferencia ||
                    this.TipoDeEntrada == TipoDeEntradaVO.RemessaOuTransferenciaContabilizavel;
            }
        }

        public bool IsPossuiIntegracoesComContasAPagar
        {
            get
            {
                if (this.Integracoes != null)
                {
                    return this.Integracoes.Any(i => i.TipoDeIntegracao == "CONTA A PAGAR");
                }
                else
                {
                    return false;
                }
            }
        }

        public List<ItemDTO> ItensClassificadosPeloUsuario
        {
            get
            {
                if (this.Itens != null)
                {
                    return this.Itens.Where(i => i.ClassificacaoContabil != null && i.ClassificacaoContabil.Itens != null && i.ClassificacaoContabil.Itens.Any()).ToList();
                }
                
                return new List<ItemDTO>();
            }
        }

        public TipoDeEntradaVO TipoDeEntrada 
        { 
            get
            {
                if (this.IdTipoDeEntrada == 0)
                {
                    this.IdTipoDeEntrada = TipoDeEntradaVO.Compra.Id;
                }

                return TipoDeEntradaVO.Tipo(this.IdTipoDeEntrada);
            } 
        }

        public List<ClassificacaoContabilDTO.Item> ItensDaClassificacaoContabil
        {
            get
            {
                var itens = new List<ClassificacaoContabilDTO.Item>();

                if (this.Itens == null)
                {
                    return itens;
                }

                foreach (var itemDeCompra in this.Itens)
                {
                    if (itemDeCompra.ClassificacaoContabil != null && itemDeCompra.ClassificacaoContabil.Itens != null && itemDeCompra.ClassificacaoContabil.Itens.Any())
                    {
                        itens.AddRange(itemDeCompra.ClassificacaoContabil.Itens);
                    }
                }

                return itens;
            } 
        }

        public List<ItemDTO> ManutencoesDeAtivoFixo
        {
            get
            {
                return (this.Itens ?? Enumerable.Empty<ItemDTO>())
                    .Where(i => (i.Destino == "Manutenção corretiva de ativo fixo" || i.Destino == "Manutenção preventiva de ativo fixo") && i.ItemDeImobilizado != null)
                        .ToList();
            } 
        }

        public void MergeRetencoes(IEnumerable<string> nomesDosImpostos)
        {
            var retencoesAnteriores = this.Retencoes.Itens.ToList();

            this.Retencoes.Itens.Clear();

            foreach (var nomeDoImposto in nomesDosImpostos)
            {
                var retencao = retencoesAnteriores.Where(r => r.NomeDoImposto == nomeDoImposto).FirstOrDefault();

                if (retencao == null)
                {
                    retencao = new RetencaoDTO { NomeDoImposto = nomeDoImposto };
                }

                this.Retencoes.Itens.Add(retencao);
            }
        }

        public RetencaoDTO ExtraiRetencao(string nomeDoImposto)
        {
            return this.Retencoes.Itens.Where(r => r.NomeDoImposto == nomeDoImposto).FirstOrDefault();
        }

        public List<ItemDTO> ExtraiItens(IEnumerable<int> indices)
        {
            var itens = new List<ItemDTO>();

            if (indices == null)
            {
                return itens;
            }

            foreach (var indice in indices)
            {
                itens.Add(this.Itens[indice]);
            }

            return itens;
        }

        public void SuprimeDebitos()
        {
            if (this.Itens == null || !this.Itens.Any())
            {
                return;
            }

            foreach (var item in this.Itens)
            {
                if (item.ClassificacaoContabil != null && item.ClassificacaoContabil.Itens != null && item.ClassificacaoContabil.Itens.Any())
                {
                    item.ClassificacaoContabil.SuprimeItens();
                }
            }
        }

        public void AtribuiDestino(string destino)
        {
            foreach (var item in this.Itens)
            {
                item.Destino = destino;

                if (destino != "Estoque")
                {
                    item.IdLocalDeArmazenagem = null;
                    item.NomeDoLocalDeArmazenagem = null;
                }

                if (destino != "Manutenção corretiva de ativo fixo" && destino != "Manutenção preventiva de ativo fixo")
                {
                    item.ItemDeImobilizado = null;
                }
            }
        }

        public class ItemDTO
        {
            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdNota { get; set; }

            public int? IdItem { get; set; }

            public LoteDTO Lote { get; set; }

            public int? IdUnidade { get; set; }

            public decimal Quantidade { get; set; }

            public decimal QuantidadeDescontos { get; set; }

            public decimal QuantidadeLiquida { get; set; }

            public decimal Valor { get; set; }

            public decimal ValorUnitario { get; set; }

            public int? IdItemDeOrdemDeCompra { get; set; }

            public int? IdLocalDeArmazenagem { get; set; }

            public int? IdLocalDeArmazenagemDeOrigem { get; set; }

            public int? IdClassificacaoDeProduto { get; set; }

            public string Especificacoes { get; set; }

            public decimal ValorDesconto { get; set; }

            public decimal ValorLiquido { get; set; }

            public string Destino { get; set; }

            public decimal ValorFinalLiquido { get; set; }

            public decimal ValorRateioFrete { get; set; }

            public decimal ValorIcms { get; set; }

            public decimal ValorIcmsSt { get; set; }

            public decimal ValorIpi { get; set; }

            public decimal ValorFrete { get; set; }

            public decimal ValorSeguro { get; set; }

            public decimal ValorOutrasDespesas { get; set; }

            public decimal ValorAcrescimosEDescontos { get; set; }

            public int? CfopSaida { get; set; }

            public int? CfopEntrada { get; set; }

            public string DescricaoCfopEntrada { get; set; }

            public bool GeraCreditoIcms { get; set; }

            public bool GeraCreditoIcmsSt { get; set; }

            public bool GeraCreditoIpi { get; set; }

            public int? IdOrdemDeCompra { get; set; }

            public string NomeDoLocalDeArmazenagem { get; set; }

            public string NomeDoLocalDeArmazenagemDeOrigem { get; set; }

            public string NumeroESerieDaNotaFiscal { get; set; }

            public DateTime DataDaNotaFiscal { get; set; }

            public int? IdMoedaDaOrdemDeCompra { get; set; }

            public decimal ValorUnitarioMedioDaOrdemDeCompra { get; set; }

            public decimal? ValorLiquidoEmMoedaEstrangeira { get; set; }

            public string NumeroDoPedido { get; set; }

            public int? IdCliente { get; set; }

            public int? IdUnidadeDeMedidaDaOrdemDeCompra { get; set; }

            public ClassificacaoContabilDTO ClassificacaoContabil { get; set; }

            public decimal ValorNaoReembolsavel { get; set; }

            public string AbreviaturaDaUnidade { get; set; }

            public decimal? FatorDeConversaoParaKg { get; set; }

            public string NomeDoItemDeEstoque { get; set; }

            public int? IdContaEstoque { get; set; }

            public int? IdContaCustoDespesa { get; set; }

            public ClassificacaoDeProdutoDTO ClassificacaoDoProduto { get; set; }

            public string GTINDoProduto { get; set; }

            public string CodigoNcmDoProduto { get; set; }

            public string OrigemMercadoria { get; set; }

            public string Cest { get; set; }

            public string CodigoExcecaoIpiDoProduto { get; set; }

            public decimal ValorPis { get; set; }

            public decimal ValorPisSt { get; set; }

            public decimal ValorCofins { get; set; }

            public decimal ValorCofinsSt { get; set; }

            public string CstIcmsOrigem { get; set; }

            public string CstIcmsDestino { get; set; }

            public string CstPis { get; set; }

            public string CstCofins { get; set; }

            public decimal ValorBcIcms { get; set; }

            public decimal ValorBcIcmsSt { get; set; }

            public decimal ValorBcPis { get; set; }

            public decimal ValorBcPisSt { get; set; }

            public decimal ValorBcCofins { get; set; }

            public decimal ValorBcCofinsSt { get; set; }

            public decimal AliquotaIcms { get; set; }

            public decimal AliquotaIcmsSt { get; set; }

            public decimal AliquotaPis { get; set; }

            public decimal AliquotaPisSt { get; set; }

            public decimal AliquotaCofins { get; set; }

            public decimal AliquotaCofinsSt { get; set; }

            public string CodigoDoProduto { get; set; }

            public MesDeReferenciaDTO MesDeReferencia { get; set; }

            public ItemDeImobilizadoDTO ItemDeImobilizado { get; set; }

            public string DescricaoDoDestino
            {
                get
                {
                    var descricaoDoDestino = string.Empty;

                    if (this.Destino != null && this.Destino.Trim().Length > 0)
                    {
                        descricaoDoDestino += this.Destino.ToUpper();
                    }

                    if (this.NomeDoLocalDeArmazenagem != null && this.NomeDoLocalDeArmazenagem.Trim().Length > 0)
                    {
                        descricaoDoDestino += (descricaoDoDestino.Length > 0 ? (" " + this.NomeDoLocalDeArmazenagem) : this.NomeDoLocalDeArmazenagem);
                    }

                    return descricaoDoDestino;
                }
            }

            public decimal PesoEmKg
            {
                get
                {
                    if (this.FatorDeConversaoParaKg.HasValue)
                    {
                        return decimal.Round(this.Quantidade * this.FatorDeConversaoParaKg.Value, 2);
                    }
                    else
                    {
                        return decimal.Zero;
                    }
                }
            }

            public ItemDTO Clona()
            {
                var novoItem = new ItemDTO();

                Copia(this, novoItem);

                return novoItem;
            }

            public static void Copia(ItemDTO origem, ItemDTO destino)
            {
                destino.AbreviaturaDaUnidade = origem.AbreviaturaDaUnidade;
                destino.FatorDeConversaoParaKg = origem.FatorDeConversaoParaKg;
                destino.CfopEntrada = origem.CfopEntrada;
                destino.CfopSaida = origem.CfopSaida;
                destino.CodigoExcecaoIpiDoProduto = origem.CodigoExcecaoIpiDoProduto;
                destino.CodigoNcmDoProduto = origem.CodigoNcmDoProduto;
                destino.CodigoDoProduto = origem.CodigoDoProduto;
                destino.Cest = origem.Cest;
                destino.OrigemMercadoria = origem.OrigemMercadoria;
                destino.DescricaoCfopEntrada = origem.DescricaoCfopEntrada;
                destino.DataDaNotaFiscal = origem.DataDaNotaFiscal;
                destino.Destino = origem.Destino;
                destino.Especificacoes = origem.Especificacoes;
                destino.GTINDoProduto = origem.GTINDoProduto;
                destino.GeraCreditoIcms = origem.GeraCreditoIcms;
                destino.GeraCreditoIcmsSt = origem.GeraCreditoIcmsSt;
                destino.GeraCreditoIpi = origem.GeraCreditoIpi;
                destino.Id = origem.Id;
                destino.IdClassificacaoDeProduto = origem.IdClassificacaoDeProduto;
                destino.IdCliente = origem.IdCliente;
                destino.IdContaEstoque = origem.IdContaEstoque;
                destino.IdContaCustoDespesa = origem.IdContaCustoDespesa;
                destino.IdItem = origem.IdItem;
                destino.IdItemDeOrdemDeCompra = origem.IdItemDeOrdemDeCompra;
                destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
                destino.IdLocalDeArmazenagemDeOrigem = origem.IdLocalDeArmazenagemDeOrigem;
                destino.IdNota = origem.IdNota;
                destino.IdOrdemDeCompra = origem.IdOrdemDeCompra;
                destino.IdUnidade = origem.IdUnidade;
                destino.Lote = origem.Lote == null ? null : origem.Lote.Clona();
                destino.MesDeReferencia = origem.MesDeReferencia == null ? null : origem.MesDeReferencia.Clona();
                destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
                destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
                destino.NomeDoLocalDeArmazenagemDeOrigem = origem.NomeDoLocalDeArmazenagemDeOrigem;
                destino.NumeroESerieDaNotaFiscal = origem.NumeroESerieDaNotaFiscal;
                destino.Quantidade = origem.Quantidade;
                destino.QuantidadeDescontos = origem.QuantidadeDescontos;
                destino.QuantidadeLiquida = origem.QuantidadeLiquida;
                destino.TimeStamp = origem.TimeStamp;
                destino.Valor = origem.Valor;
                destino.ValorAcrescimosEDescontos = origem.ValorAcrescimosEDescontos;
                destino.ValorDesconto = origem.ValorDesconto;
                destino.ValorFinalLiquido = origem.ValorFinalLiquido;
                destino.ValorFrete = origem.ValorFrete;
                destino.ValorIcms = origem.ValorIcms;
                destino.ValorIcmsSt = origem.ValorIcmsSt;
                destino.ValorIpi = origem.ValorIpi;
                destino.ValorLiquido = origem.ValorLiquido;
                destino.ValorOutrasDespesas = origem.ValorOutrasDespesas;
                destino.ValorRateioFrete = origem.ValorRateioFrete;
                destino.ValorSeguro = origem.ValorSeguro;
                destino.ValorUnitario = origem.ValorUnitario;
                destino.IdMoedaDaOrdemDeCompra = origem.IdMoedaDaOrdemDeCompra;
                destino.ValorUnitarioMedioDaOrdemDeCompra = origem.ValorUnitarioMedioDaOrdemDeCompra;
                destino.ValorLiquidoEmMoedaEstrangeira = origem.ValorLiquidoEmMoedaEstrangeira;
                destino.ValorNaoReembolsavel = origem.ValorNaoReembolsavel;
                destino.ClassificacaoContabil = origem.ClassificacaoContabil == null ? null : origem.ClassificacaoContabil.Clona();
                destino.ClassificacaoDoProduto = origem.ClassificacaoDoProduto == null ? null : origem.ClassificacaoDoProduto.Clona();
                destino.ValorPis = origem.ValorPis;
                destino.ValorPisSt = origem.ValorPisSt;
                destino.ValorCofins = origem.ValorCofins;
                destino.ValorCofinsSt = origem.ValorCofinsSt;
                destino.CstIcmsOrigem = origem.CstIcmsOrigem;
                destino.CstIcmsDestino = origem.CstIcmsDestino;
                destino.CstPis = origem.CstPis;
                destino.CstCofins = origem.CstCofins;
                destino.ValorBcIcms = origem.ValorBcIcms;
                destino.ValorBcIcmsSt = origem.ValorBcIcmsSt;
                destino.ValorBcPis = origem.ValorBcPis;
                destino.ValorBcPisSt = origem.ValorBcPisSt;
                destino.ValorBcCofins = origem.ValorBcCofins;
                destino.ValorBcCofinsSt = origem.ValorBcCofinsSt;
                destino.AliquotaIcms = origem.AliquotaIcms;
                destino.AliquotaIcmsSt = origem.AliquotaIcmsSt;
                destino.AliquotaPis = origem.AliquotaPis;
                destino.AliquotaPisSt = origem.AliquotaPisSt;
                destino.AliquotaCofins = origem.AliquotaCofins;
                destino.AliquotaCofinsSt = origem.AliquotaCofinsSt;
                destino.ItemDeImobilizado = origem.ItemDeImobilizado == null ? null : origem.ItemDeImobilizado.Clona();
            }
        }

        public class RetencaoDTO
        {
            public int Id { get; set; }
            
            public byte[] TimeStamp { get; set; }
            
            public int IdNota { get; set; }

            public string NomeDoImposto { get; set; }

            public decimal Percentagem { get; set; }

            public decimal Valor { get; set; }

            public static void Copia(RetencaoDTO origem, RetencaoDTO destino)
            {
                destino.Id = origem.Id;
                destino.TimeStamp = origem.TimeStamp;
                destino.NomeDoImposto = origem.NomeDoImposto;
                destino.Percentagem = origem.Percentagem;
                destino.Valor = origem.Valor;
            }
            
            public RetencaoDTO Clona()
            {
                var novoRetencao = new RetencaoDTO();
                
                Copia(this, novoRetencao);
                
                return novoRetencao;
            }
        }

        public class RetencoesDeImpostosDTO
        {
            public decimal ValorDaBaseDeCalculo { get; set; }

            public decimal PercentagemTotal { get; set; }

            public decimal ValorTotal { get; set; }
            
            public List<RetencaoDTO> Itens { get; set; }
            
            public RetencoesDeImpostosDTO Clona()
            {
                var novoRetencoes = new RetencoesDeImpostosDTO();
                
                Copia(this, novoRetencoes);
                
                return novoRetencoes;
            }

            public static void Copia(RetencoesDeImpostosDTO origem, RetencoesDeImpostosDTO destino)
            {
                destino.ValorDaBaseDeCalculo = origem.ValorDaBaseDeCalculo;
                destino.PercentagemTotal = origem.PercentagemTotal;
                destino.ValorTotal = origem.ValorTotal;
                
                destino.Itens = new List<RetencaoDTO>();
                
                foreach (var retencao in origem.Itens)
                {
                    destino.Itens.Add(retencao.Clona());
                }
            }
        }
        
        public class NotaReferenciadaDTO
        {
            public int Id { get; set; }
        
            public int IdNota { get; set; }
            
            public int? IdNotaDeSaidaReferenciada { get; set; }
            
            public int? IdNotaDeFornecedorReferenciada { get; set; }
            
            public string NumeroNotaDeSaidaReferenciada { get; set; }
            
            public string NumeroNotaDeFornecedorReferenciada { get; set; }
        }

        public class ItemDeImobilizadoDTO
        {
            public int Id { get; set; }

            public string CodigoDeFrota { get; set; }

            public string Descricao { get; set; }

            public string UnidadeDeTrabalho { get; set; }

            public decimal LeituraHorimetro { get; set; }

            public string Especialidade { get; set; }

            public static void Copia(ItemDeImobilizadoDTO origem, ItemDeImobilizadoDTO destino)
            {
                destino.CodigoDeFrota = origem.CodigoDeFrota;
                destino.Descricao = origem.Descricao;
                destino.Especialidade = origem.Especialidade;
                destino.Id = origem.Id;
                destino.LeituraHorimetro = origem.LeituraHorimetro;
                destino.UnidadeDeTrabalho = origem.UnidadeDeTrabalho;
            }

            public ItemDeImobilizadoDTO Clona()
            {
                var novoItemDeImobilizado = new ItemDeImobilizadoDTO();

                Copia(this, novoItemDeImobilizado);

                return novoItemDeImobilizado;
            }
        }

        public class IntegracaoDTO
        {
            public int Id { get; set; }

            public int IdNota { get; set; }

            public string TipoDeIntegracao { get; set; }

            public int IdObjeto { get; set; }

            public decimal Valor { get; set; }
        }

        public class CupomFiscalAcobertadoDTO
        {
            public int Id { get; set; }
            
            public int IdNotaMae { get; set; }
            
            public int Numero { get; set; }
        
            public decimal Valor { get; set; }
        }

        public class AprovacaoDeCompraSemOrdemDTO
        {
            private DateTime dataDaSolicitacao;

            private DateTime? dataDaAvaliacao;
            
            public DateTime DataDaSolicitacao
            {
                get
                { 
                    return this.dataDaSolicitacao;
                }

                set 
                { 
                    this.dataDaSolicitacao = value.ToUtc();
                }
            }
            
            public string NomeDoUsuarioSolicitante { get; set; }
            
            public DateTime? DataDaAvaliacao 
            { 
                get
                {
                    return this.dataDaAvaliacao;
                }

                set 
                { 
                    this.dataDaAvaliacao = value.ToUtc();
                }
            }
            
            public string NomeDoUsuarioAvaliador { get; set; }

            public bool IsAprovada { get; set; }

            public bool IsIndeferida { get; set; }

            public bool IsPendente { get; set; }
        }

        public class MesDeReferenciaDTO
        {
            public int Mes { get; set; }

            public int Ano { get; set; }

            public static void Copia(MesDeReferenciaDTO origem, MesDeReferenciaDTO destino)
            {
                destino.Mes = origem.Mes;
                destino.Ano = origem.Ano;
            }

            public MesDeReferenciaDTO Clona()
            {
                var novoMesDeReferencia = new MesDeReferenciaDTO();

                Copia(this, novoMesDeReferencia);

                return novoMesDeReferencia;
            }
        }

        public class LoteDTO
        {
            private DateTime? dataDeValidade;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public string Numero { get; set; }

            public DateTime? DataDeValidade 
            { 
                get
                {
                    return this.dataDeValidade;
                }

                set 
                {
                    this.dataDeValidade = value.ToUtc();
                } 
            }

            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                destino.TimeStamp = origem.TimeStamp == null ? null : origem.TimeStamp.ToArray();
            }

            public LoteDTO Clona()
            {
                var novoLote = new LoteDTO();

                Copia(this, novoLote);

                return novoLote;
            }
        }

        public class EmpresaDTO
        {
            public int Id { get; set; }

            public string RazaoSocial { get; set; }

            public string NomeFantasia { get; set; }

            public string CnpjCpf { get; set; }
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
