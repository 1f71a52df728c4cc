/*
 * Holds one manifest record with its child items (NotaFiscal, CTe, Condutor, Veiculo, Seguro,
 * ProdutoPredominante, municipalities and a bank account) as settable properties, plus read-only
 * properties computed from them. The outer class and most nested classes carry the PropertyChanged
 * attribute, so that library weaves change notification into their setters. UnidadeDaFederacaoDTO,
 * MunicipioDTO and ContaCorrenteRecebimentoFreteDTO do not carry it. Computed values, such as UF
 * abbreviations, the CPF-or-CNPJ choice and the status flags, are rebuilt on every read and keep
 * no state. Date setters change the DateTimeKind of incoming values before storing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Constants.VO;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class MDFeDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }

        public int IdEmpresa { get; set; }
        public int IdInscricaoEstadual { get; set; }

        public string Ambiente { get; set; }
        public string SituacaoMDFe { get; set; }
        public string NumeroReciboSefaz { get; set; }
        public string ChaveDeAcesso { get; set; }
        public string NumeroProtocoloAutorizacao { get; set; }

        public string CodigoDaUFDoEmitente { get; set; }

        public int TipoDoEmitente { get; set; }
        public int TipoDoTransportador { get; set; }

        public int ModeloDoManifesto { get; set; }
        public string SerieDoManifesto { get; set; }
        public string NumeroDoManifesto { get; set; }
        public string CodigoDoManifesto { get; set; }
        public string DigitoVerificadorDoManifesto { get; set; }

        public int Modal { get; set; }
        /// <summary>
        /// Backing field for DataDeEmissao, so the setter can relabel the value's Kind before it is
        /// stored.
        /// </summary>
        private DateTime dataDeEmissao;
        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            set
            {
                // SpecifyKind only changes the Kind label and does not shift the clock value. For
                // example, 10:00 with Kind Local is stored as 10:00 with Kind Utc, not converted
                // by the local offset.
                dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }
        public int TipoDeEmissao { get; set; }
        public int ProcessoDeEmissao { get; set; }
        public string VersaoDoProcessoDeEmissao { get; set; }
        public string VersaoModal { get; set; }

        public bool IsTransportadorTerceirizado { get; set; }

        public string Ciot { get; set; }
        public string CpfResponsavelCiot { get; set; }
        public string CnpjResponsavelCiot { get; set; }

        public string CpfContratante { get; set; }
        public string CnpjContratante { get; set; }

        public string CodigoAgendamentoPorto { get; set; }

        public string SiglasDasUFsDoPercurso { get; set; }

        public string InfoAdicionaisFisco { get; set; }
        public string InfoComplementaresContribuinte { get; set; }

        public string ArquivoXml { get; set; }

        public MunicipioDTO MunicipioDeOrigem
        {
            get;
            set;
        }

        public MunicipioDTO MunicipioDeDestino
        {
            get;
            set;
        }

        public Seguro InfoSeguro
        {
            get;
            set;
        }

        public ProdutoPredominante InfoProdutoPredominante
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null until assigned. SiglaDaUfDeDestino checks this list, and CTes, for null and
        /// emptiness before reading them.
        /// </summary>
        public List<NotaFiscal> NotasFiscais
        {
            get;
            set;
        }

        public List<CTe> CTes
        {
            get;
            set;
        }

        public List<Condutor> Condutores
        {
            get;
            set;
        }

        public List<Veiculo> Veiculos
        {
            get;
            set;
        }

        public ContaCorrenteRecebimentoFreteDTO ContaCorrenteRecebimentoFrete
        {
            get;
            set;
        }

        /// <summary>
        /// Reads through MunicipioDeOrigem and its UnidadeDaFederacao with no null checks, so both
        /// must be set before this property is read.
        /// </summary>
        public string SiglaDaUfDeOrigem { get { return MunicipioDeOrigem.UnidadeDaFederacao.Sigla; } }
        public string SiglaDaUfDeDestino
        {
            get
            {
                // NotasFiscais takes priority over CTes, and only the first element of the chosen
                // list is read. If both lists have items, the first NotaFiscal's UF is returned.
                // If both are null or empty, the result is null. The chosen item's
                // MunicipioDeDescarga and its UnidadeDaFederacao must be set.
                if (NotasFiscais != null && NotasFiscais.Any())
                    return NotasFiscais.First().MunicipioDeDescarga.UnidadeDaFederacao.Sigla;

                if (CTes != null && CTes.Any())
                    return CTes.First().MunicipioDeDescarga.UnidadeDaFederacao.Sigla;

                return null;
            }
        }

        /// <summary>
        /// A value that is whitespace only counts as absent. So Cpf "   " makes this false, and
        /// CnpjCpfResponsavelCiot then falls back to the CNPJ.
        /// </summary>
        public bool IsResponsavelCiotPessoaFisica { get { return !string.IsNullOrWhiteSpace(CpfResponsavelCiot); } }
        public bool IsResponsavelCiotPessoaJuridica { get { return !string.IsNullOrWhiteSpace(CnpjResponsavelCiot); } }
        /// <summary>
        /// The CPF wins whenever it is non-blank, even if a CNPJ is also filled. Otherwise the CNPJ
        /// is returned as it stands, which may be null or blank.
        /// </summary>
        public string CnpjCpfResponsavelCiot { get { return IsResponsavelCiotPessoaFisica ? CpfResponsavelCiot : CnpjResponsavelCiot; } }

        public bool IsContratantePessoaFisica { get { return !string.IsNullOrWhiteSpace(CpfContratante); } }
        public bool IsContratantePessoaJuridica { get { return !string.IsNullOrWhiteSpace(CnpjContratante); } }
        /// <summary>
        /// Same rule as CnpjCpfResponsavelCiot: a non-blank CpfContratante wins, otherwise
        /// CnpjContratante is returned unchecked.
        /// </summary>
        public string CnpjCpfContratante { get { return IsContratantePessoaFisica ? CpfContratante : CnpjContratante; } }

        /// <summary>
        /// Each status flag is an exact, case-sensitive match against one literal. At most one flag
        /// can be true, and a null or unlisted SituacaoMDFe makes all five false.
        /// </summary>
        public bool IsTransmitido { get { return SituacaoMDFe == "Transmitido"; } }
        public bool IsRejeitado { get { return SituacaoMDFe == "Rejeitado"; } }
        public bool IsCancelado { get { return SituacaoMDFe == "Cancelado"; } }
        public bool IsAutorizado { get { return SituacaoMDFe == "Autorizado"; } }
        public bool IsEncerrado { get { return SituacaoMDFe == "Encerrado"; } }

        /// <summary>
        /// Compares against the Codigo of a single VO value. A TipoDoEmitente that matches none of
        /// the three codes makes both this and IsCargaDeTerceiros false.
        /// </summary>
        public bool IsCargaPropria { get { return TipoDoEmitente == TipoDeEmitenteDeMDFeVO.CargaPropria.Codigo; } }
        /// <summary>
        /// Two different codes both count as third-party cargo, so this flag is true for either
        /// one.
        /// </summary>
        public bool IsCargaDeTerceiros { get { return TipoDoEmitente == TipoDeEmitenteDeMDFeVO.PrestadorDeServico.Codigo || TipoDoEmitente == TipoDeEmitenteDeMDFeVO.PrestadorDeServicoCTeGlobalizado.Codigo; } }

        [AddINotifyPropertyChangedInterface]
        public class NotaFiscal
        {
            public int Id { get; set; }
            public int IdMDFe { get; set; }
            public int? IdNotaFiscalDeSaida { get; set; }
            public int? IdNotaFiscalDeEntrada { get; set; }
            public string ChaveDeAcesso { get; set; }
            public string NumeroNotaFiscal { get; set; }
            public string SerieNotaFiscal { get; set; }
            private DateTime dataDeEmissao;
            public DateTime DataDeEmissao
            {
                get => dataDeEmissao;
                set
                {
                    // Same Kind relabelling as the outer DataDeEmissao: the clock value is kept
                    // and only Kind becomes Utc.
                    dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
            }

            public decimal Quantidade { get; set; }
            public decimal Valor { get; set; }
            public string DescricaoProdutoPredominante { get; set; }
            public decimal QuantidadeProdutoPredominante { get; set; }
            public string GtinProdutoPredominante { get; set; }
            public string NcmProdutoPredominante { get; set; }
            public string CepCarregamento { get; set; }
            public string CepDescarregamento { get; set; }

            public MunicipioDTO MunicipioDeDescarga
            {
                get;
                set;
            }

            public List<UnidadeDeTransporte> UnidadesDeTransporte
            {
                get;
                set;
            }
        }

        [AddINotifyPropertyChangedInterface]
        public class CTe
        {
            public int IdCTe { get; set; }
            public int? IdMDFe { get; set; }
            public DateTime dataDeEmissao;
            public DateTime DataDeEmissao
            {
                get => dataDeEmissao;
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                    // ticks as the stored one is skipped whatever its Kind, and the stored value
                    // keeps the Kind it already had.
                    if (DateTime.Equals(dataDeEmissao, value))
                        return;

                    // Only reached when the ticks differ. The stored value is whatever the ToUtc
                    // extension returns for the incoming one.
                    dataDeEmissao = value.ToUtc();
                }
            }
            public string Numero { get; set; }
            public string ChaveDeAcesso { get; set; }
            public MunicipioDTO MunicipioDeDescarga { get; set; }
            public decimal QuantidadeDeCarga { get; set; }
            public decimal ValorDaCarga { get; set; }
            public int TipoDeTomador { get; set; }

            public string CnpjCpfDoRemetente { get; set; }
            public string NomeDoRemetente { get; set; }
            public string CnpjCpfDoDestinatario { get; set; }
            public string NomeDoDestinatario { get; set; }
            public string CnpjCpfDoTomador { get; set; }
            public string NomeDoTomador { get; set; }
            public decimal ValorLiquidoDaFatura { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class UnidadeDeTransporte
        {
            public int Id { get; set; }
            public int IdMdfe { get; set; }
            public int IdNotaFiscal { get; set; }
            public int TipoDeUnidade { get; set; }
            public string IdentificacaoDaUnidade { get; set; }
            public decimal QuantidadeRateada { get; set; }

            /// <summary>
            /// Like IsReboque, this compares TipoDeUnidade with one VO code. A unit whose code
            /// matches neither has both flags false.
            /// </summary>
            public bool IsTracao { get { return TipoDeUnidade == TipoDeUnidadeDeTransporteVO.RodoviarioTracao.Codigo; } }
            public bool IsReboque { get { return TipoDeUnidade == TipoDeUnidadeDeTransporteVO.RodoviarioReboque.Codigo; } }
        }

        [AddINotifyPropertyChangedInterface]
        public class Condutor
        {
            public int Id { get; set; }
            public int IdMDFe { get; set; }
            public int IdCondutor { get; set; }
            public string Cpf { get; set; }
            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class Veiculo
        {
            public int Id { get; set; }
            public int IdMDFe { get; set; }
            public int IdVeiculo { get; set; }
            public int? IdProprietario { get; set; }
            public int IdUnidadeDaFederacao { get; set; }
            public bool IsVeiculoDeTracao { get; set; }
            public string Placa { get; set; }
            /// <summary>
            /// Removes every hyphen and keeps all other characters, for example "ABC-1234" becomes
            /// "ABC1234". Placa must be non-null, since Replace is called on it directly.
            /// </summary>
            public string PlacaSemFormatacao { get { return Placa.Replace("-", ""); } }
            public string Renavam { get; set; }
            public int Tara { get; set; }
            public int? CapacidadeKg { get; set; }
            public int? CapacidadeM3 { get; set; }
            public string TipoDeRodado { get; set; }
            public string TipoDeCarroceria { get; set; }
            public string NomeDoProprietario { get; set; }
            public string SiglaDaUF { get; set; }

            public Proprietario Proprietario
            {
                get;
                set;
            }
        }

        [AddINotifyPropertyChangedInterface]
        public class Proprietario
        {
            public int IdUnidadeDaFederacao { get; set; }
            public string Cnpj { get; set; }
            public string Cpf { get; set; }
            public string Rntrc { get; set; }
            public string Nome { get; set; }
            public string InscricaoEstadual { get; set; }
            public string TipoDeProprietario { get; set; }
            public string SiglaDaUF { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class Seguro
        {
            public ResponsavelSeguro InfoResponsavel
            {
                get;
                set;
            }

            public Seguradora InfoSeguradora
            {
                get;
                set;
            }
            public string NumeroDaApolice { get; set; }
            /// <summary>
            /// Raw text. AverbacoesAsList re-splits it on every read and returns a new list each
            /// time, so edits to that list are not written back here.
            /// </summary>
            public string Averbacoes { get; set; }
            /// <summary>
            /// This splits on '\r' and '\n', so CRLF text leaves no trailing '\r' on entries. Blank
            /// lines are dropped. Null or whitespace text yields an empty list, never
            /// null.
            /// </summary>
            public List<string> AverbacoesAsList { get { return !string.IsNullOrWhiteSpace(Averbacoes) ? Averbacoes.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList() : new List<string>(); } }
        }

        [AddINotifyPropertyChangedInterface]
        public class ResponsavelSeguro
        {
            public int TipoDeResponsavel { get; set; }
            public string Cnpj { get; set; }
            public string Cpf { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class Seguradora
        {
            public int? IdSeguradora { get; set; }
            public string Cnpj { get; set; }
            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ProdutoPredominante
        {
            public int IdMDFe { get; set; }
            public int TipoDeCarga { get; set; }
            public string Descricao { get; set; }
            public string Gtin { get; set; }
            public string Ncm { get; set; }
            public string CepCarregamento { get; set; }
            public string CepDescarregamento { get; set; }
        }
        /// <summary>
        /// Plain class without the PropertyChanged attribute, so setting its properties raises no
        /// change notification.
        /// </summary>
        public class UnidadeDaFederacaoDTO
        {
            public int Id { get; set; }
            public string Sigla { get; set; }
            public string CodigoIbge { get; set; }
        }

        /// <summary>
        /// Also has no PropertyChanged attribute. UnidadeDaFederacao must be set wherever
        /// SiglaDaUfDeOrigem or SiglaDaUfDeDestino reads through this municipality.
        /// </summary>
        public class MunicipioDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public string CodigoIbge { get; set; }

            public UnidadeDaFederacaoDTO UnidadeDaFederacao
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Plain holder with no change notification. It is reached only through the outer
        /// ContaCorrenteRecebimentoFrete property.
        /// </summary>
        public class ContaCorrenteRecebimentoFreteDTO
        {
            public string CodigoDoBanco { get; set; }
            public string CodigoDaAgencia { get; set; }
        }
    }
}
