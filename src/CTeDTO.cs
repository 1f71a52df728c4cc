/*
 * Carries one transport-document record, with its parties, tax values, cargo, referenced invoices
 * and billing, as a single object graph for data-contract serialization. Only members marked
 * DataMember cross the wire. Nested objects and lists are plain references that start out null and
 * stay null unless a caller or the serializer fills them. The five read-only flags are not
 * serialized; they are worked out on each read from the serialized SituacaoCTe string. The issue
 * date in IdentificacaoDTO is the one value with logic of its own: its setter passes every
 * assigned value through ToUtc before storing it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using PropertyChanged;
using Infra.TypeExtension;
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// AddINotifyPropertyChangedInterface lets the PropertyChanged weaver add change notification
    /// to this outer class only. The nested classes carry just DataContract, so edits made inside
    /// them do not raise events on this object.
    /// </summary>
    [DataContract]
    [AddINotifyPropertyChangedInterface]
    public class CTeDTO
    {
        #region Properties

        /// <summary>
        /// Default value is 0 when unset. The child DTOs below have their own IdCTe fields, but
        /// nothing in this class keeps them equal to this value.
        /// </summary>
        [DataMember] public int Id { get; set; }
        /// <summary>
        /// Held as an opaque byte array and serialized as-is. This class never reads or compares
        /// it.
        /// </summary>
        [DataMember] public byte[] TimeStamp { get; set; }
        /// <summary>
        /// Every nested DTO reference, from here down to Cobranca, is null until assigned.
        /// Consumers must null-check before walking into Identificacao, the party objects, Carga,
        /// Documentos or Cobranca.
        /// </summary>
        [DataMember] public IdentificacaoDTO Identificacao { get; set; }
        [DataMember] public RemetenteDTO Remetente { get; set; }
        [DataMember] public ExpedidorDTO Expedidor { get; set; }
        [DataMember] public DestinatarioDTO Destinatario { get; set; }
        [DataMember] public RecebedorDTO Recebedor { get; set; }
        [DataMember] public TomadorDTO Tomador { get; set; }
        [DataMember] public ValoresDaPrestacaoDeServicoDTO ValoresDaPrestacaoDeServico { get; set; }
        [DataMember] public IcmsDTO Icms { get; set; }
        [DataMember] public IbsCbsIsDTO IbsCbsIs { get; set; }
        [DataMember] public int IdEmpresa { get; set; }
        [DataMember] public int IdInscricaoEstadual { get; set; }
        /// <summary>
        /// A bare int, kept apart from the Tomador object. Nothing here checks that the code agrees
        /// with which party details were filled in.
        /// </summary>
        [DataMember] public int TipoDeTomador { get; set; }
        [DataMember] public bool IsExpedicaoPeloRemetente { get; set; }
        [DataMember] public bool IsRecepcaoPeloDestinatario { get; set; }
        /// <summary>
        /// The decimal totals and rates on this class are independent stored values that default to
        /// 0m. None is derived from the nested IcmsDTO or from the values in
        /// ValoresDaPrestacaoDeServico.
        /// </summary>
        [DataMember] public decimal ValorTotalTributos { get; set; }
        [DataMember] public decimal ValorBcUFFim { get; set; }
        [DataMember] public decimal AliquotaFcpUFFim { get; set; }
        [DataMember] public decimal AliquotaIcmsUFFim { get; set; }

        [DataMember] public decimal AliquotaIcmsInter { get; set; }

        [DataMember] public decimal ValorFcpUFFim { get; set; }

        [DataMember] public decimal ValorIcmsUFFim { get; set; }

        [DataMember] public decimal ValorIcmsUFIni { get; set; }
        /// <summary>
        /// The five Is* properties below read this string. For them to work it must hold one of
        /// their exact literals, including letter case.
        /// </summary>
        [DataMember] public string SituacaoCTe { get; set; }
        [DataMember] public string NumeroReciboSefaz { get; set; }
        [DataMember] public string ChaveDeAcesso { get; set; }
        [DataMember] public string NumeroProtocoloAutorizacao { get; set; }
        [DataMember] public string InfoAdicionaisFisco { get; set; }
        [DataMember] public string InfoComplementaresContribuinte { get; set; }
        [DataMember] public string ArquivoXml { get; set; }
        [DataMember] public MunicipioDTO MunicipioInicio { get; set; }
        [DataMember] public MunicipioDTO MunicipioFim { get; set; }
        [DataMember] public CargaDTO Carga { get; set; }
        [DataMember] public DocumentosDTO Documentos { get; set; }
        [DataMember] public CobrancaDTO Cobranca { get; set; }
        #endregion



        #region Properties Só leitura

        /// <summary>
        /// Uses string ==, an ordinal, case-sensitive comparison. "transmitido" or a value with
        /// trailing spaces gives false, and a null SituacaoCTe makes every flag false. The literals
        /// are distinct, so at most one flag is true at a time.
        /// </summary>
        public bool IsTransmitido => SituacaoCTe == "Transmitido";

        public bool IsRejeitado => SituacaoCTe == "Rejeitado";

        public bool IsCancelado => SituacaoCTe == "Cancelado";

        public bool IsAutorizado => SituacaoCTe == "Autorizado";

        public bool IsEncerrado => SituacaoCTe == "Encerrado";

        #endregion

        #region Inner Class

        /// <summary>
        /// Groups the document's header data. Its only custom logic is the DataDeEmissao setter.
        /// </summary>
        [DataContract]
        public class IdentificacaoDTO
        {
            /// <summary>
            /// Backing field for DataDeEmissao. It exists so the setter can transform the value
            /// before storing it.
            /// </summary>
            private DateTime _dataDeEmissao;

            [DataMember] public int CodigoDaUFEmitente { get; set; }
            [DataMember] public string CodigoDoCTe { get; set; }
            [DataMember] public int IdNaturezaOperacao { get; set; }
            [DataMember] public string NomeDaNaturezaDaOperacao { get; set; }
            [DataMember] public string DescricaoDaNaturezaDaOperacao { get; set; }
            [DataMember] public int IdCfop { get; set; }
            [DataMember] public string NomeDoCfop { get; set; }
            [DataMember] public int ModeloDoDocumento { get; set; }
            [DataMember] public string SerieDoCTe { get; set; }
            [DataMember] public string NumeroDoCTe { get; set; }
            /// <summary>
            /// The DataMember sits on the property, so deserialization also goes through this
            /// setter, and incoming dates are converted just like values set in code. A read
            /// returns the converted value, not the raw input. The DateTime fields on NFDTO and
            /// DuplicataDTO are stored unchanged.
            /// </summary>
            [DataMember] public DateTime DataDeEmissao { get => _dataDeEmissao; set => _dataDeEmissao = value.ToUtc(); }
            [DataMember] public int FormatoDeImpressao { get; set; }
            [DataMember] public int FormaDeEmissao { get; set; }
            [DataMember] public string DigitoVerificadorDoCTe { get; set; }
            [DataMember] public string Ambiente { get; set; }
            [DataMember] public int TipoDeCTe { get; set; }
            [DataMember] public string VersaoDoProcessoDeEmissao { get; set; }
            [DataMember] public bool IsGlobalizado { get; set; }
            [DataMember] public string CodigoDoMunicipioEnvio { get; set; }
            [DataMember] public string NomeDoMunicipioEnvio { get; set; }
            [DataMember] public string SiglaDaUFEnvio { get; set; }
            [DataMember] public int Modal { get; set; }
            [DataMember] public int TipoDeServico { get; set; }
            [DataMember] public bool IsRetira { get; set; }
            [DataMember] public string DetalhesRetirada { get; set; }
            [DataMember] public int IndicadorIcmsTomador { get; set; }
            /// <summary>
            /// Nullable, so a missing business unit stays null on the wire and is not sent as 0,
            /// unlike the plain int ids in this class.
            /// </summary>
            [DataMember] public int? IdUnidadeDeNegocio { get; set; }
            [DataMember] public string NomeUnidadeDeNegocio { get; set; }
            /// <summary>
            /// Null unless the document carries substitution data. See InfoSubstituicaoDTO.
            /// </summary>
            [DataMember] public InfoSubstituicaoDTO InfoSubstituicao { get; set; }
        }

        /// <summary>
        /// RemetenteDTO, ExpedidorDTO, DestinatarioDTO, RecebedorDTO and TomadorDTO are separate
        /// classes with nearly the same members. Only Remetente and Tomador have NomeFantasia, and
        /// only Destinatario has InscricaoSuframa. A new field must be added to each class that
        /// needs it.
        /// </summary>
        [DataContract]
        public class RemetenteDTO
        {
            [DataMember] public int Id { get; set; }
            /// <summary>
            /// Cnpj and Cpf are both plain strings. Nothing here prevents both being set, or
            /// neither.
            /// </summary>
            [DataMember] public string Cnpj { get; set; }
            [DataMember] public string Cpf { get; set; }
            [DataMember] public string InscricaoEstadual { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public string NomeFantasia { get; set; }
            [DataMember] public string Telefone { get; set; }
            /// <summary>
            /// EnderecoDTO nests a MunicipioDTO, which in turn nests a UnidadeDaFederacaoDTO and a
            /// PaisDTO. Any level may be null.
            /// </summary>
            [DataMember] public EnderecoDTO Endereco { get; set; }
            [DataMember] public string Email { get; set; }
        }

        [DataContract]
        public class ExpedidorDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string Cnpj { get; set; }
            [DataMember] public string Cpf { get; set; }
            [DataMember] public string InscricaoEstadual { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public string Telefone { get; set; }
            [DataMember] public EnderecoDTO Endereco { get; set; }
            [DataMember] public string Email { get; set; }
        }

        [DataContract]
        public class DestinatarioDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string Cnpj { get; set; }
            [DataMember] public string Cpf { get; set; }
            [DataMember] public string InscricaoEstadual { get; set; }
            [DataMember] public string InscricaoSuframa { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public string Telefone { get; set; }
            [DataMember] public EnderecoDTO Endereco { get; set; }
            [DataMember] public string Email { get; set; }
        }

        [DataContract]
        public class RecebedorDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string Cnpj { get; set; }
            [DataMember] public string Cpf { get; set; }
            [DataMember] public string InscricaoEstadual { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public string Telefone { get; set; }
            [DataMember] public EnderecoDTO Endereco { get; set; }
            [DataMember] public string Email { get; set; }
        }

        [DataContract]
        public class TomadorDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string Cnpj { get; set; }
            [DataMember] public string Cpf { get; set; }
            [DataMember] public string InscricaoEstadual { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public string NomeFantasia { get; set; }
            [DataMember] public string Telefone { get; set; }
            [DataMember] public EnderecoDTO Endereco { get; set; }
            [DataMember] public string Email { get; set; }
        }

        /// <summary>
        /// Shared by every party class. Numero and Cep are strings, so leading zeros and
        /// non-numeric content pass through unchanged.
        /// </summary>
        [DataContract]
        public class EnderecoDTO
        {
            [DataMember] public string Logradouro { get; set; }
            [DataMember] public string Numero { get; set; }
            [DataMember] public string Complemento { get; set; }
            [DataMember] public string Bairro { get; set; }
            [DataMember] public string Cep { get; set; }
            [DataMember] public MunicipioDTO Municipio { get; set; }
        }

        /// <summary>
        /// Used for both the start and end municipalities of the document and inside every
        /// EnderecoDTO. If one instance is assigned in several places, DataContractSerializer's
        /// default settings write it once per place, and the receiver gets separate copies.
        /// </summary>
        [DataContract]
        public class MunicipioDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string CodigoIbge { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public UnidadeDaFederacaoDTO UnidadeDaFederacao { get; set; }
        }

        /// <summary>
        /// CodigoIbge is a string here, just as it is on MunicipioDTO, while Id is an int.
        /// </summary>
        [DataContract]
        public class UnidadeDaFederacaoDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public string CodigoIbge { get; set; }
            [DataMember] public string Sigla { get; set; }
            [DataMember] public PaisDTO Pais { get; set; }
        }

        /// <summary>
        /// Has no Id, unlike MunicipioDTO and UnidadeDaFederacaoDTO. It is identified only by its
        /// code strings.
        /// </summary>
        [DataContract]
        public class PaisDTO
        {
            [DataMember] public string CodigoIso { get; set; }
            [DataMember] public string CodigoRfb { get; set; }
            [DataMember] public string Nome { get; set; }
        }

        /// <summary>
        /// The two totals and the Componentes list are stored separately. Nothing here checks that
        /// the component values add up to ValorTotalPrestacaoServico.
        /// </summary>
        [DataContract]
        public class ValoresDaPrestacaoDeServicoDTO
        {
            [DataMember] public decimal ValorTotalPrestacaoServico { get; set; }
            [DataMember] public decimal ValorAReceber { get; set; }
            /// <summary>
            /// Null and empty are different states on the wire. Callers iterating Componentes must
            /// handle null.
            /// </summary>
            [DataMember] public List<ComponentesDeValorDTO> Componentes { get; set; }
        }

        /// <summary>
        /// One named value item. IdCTe is carried as data and is not tied to the parent object by
        /// this code.
        /// </summary>
        [DataContract]
        public class ComponentesDeValorDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public int IdCTe { get; set; }
            [DataMember] public string Nome { get; set; }
            [DataMember] public decimal Valor { get; set; }
        }

        /// <summary>
        /// Cst is a string, so codes keep any leading zero. All amounts and rates default to 0m,
        /// which looks the same as a real zero.
        /// </summary>
        [DataContract]
        public class IcmsDTO
        {
            [DataMember] public string Cst { get; set; }
            [DataMember] public decimal ValorBcIcms { get; set; }
            [DataMember] public decimal AliquotaIcms { get; set; }
            [DataMember] public decimal ValorIcms { get; set; }
            [DataMember] public decimal PercReducaoBcIcms { get; set; }
            [DataMember] public decimal ValorBcIcmsStRetido { get; set; }
            [DataMember] public decimal AliquotaIcmsStRetido { get; set; }
            [DataMember] public decimal ValorIcmsStRetido { get; set; }
            [DataMember] public decimal ValorCreditoIcms { get; set; }
            [DataMember] public decimal PercReducaoBcIcmsOutraUF { get; set; }
            [DataMember] public decimal ValorBcIcmsOutraUF { get; set; }
            [DataMember] public decimal AliquotaIcmsOutraUF { get; set; }
            [DataMember] public decimal ValorIcmsOutraUF { get; set; }
            /// <summary>
            /// An int indicator, not a bool. No range is enforced here.
            /// </summary>
            [DataMember] public int IndicadorSimplesNacional { get; set; }
        }

        /// <summary>
        /// ValorTotalAverbacao is stored independently. It is not computed from the ValorAverbado
        /// of the entries in Quantidades.
        /// </summary>
        [DataContract]
        public class CargaDTO
        {
            [DataMember] public decimal ValorTotal { get; set; }
            [DataMember] public string ProdutoPredominante { get; set; }
            [DataMember] public string OutrasCaracteristicas { get; set; }
            [DataMember] public decimal ValorTotalAverbacao { get; set; }
            [DataMember] public List<QuantidadeDeCargaDTO> Quantidades { get; set; }
        }

        [DataContract]
        public class QuantidadeDeCargaDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public int IdCTe { get; set; }
            [DataMember] public int CodigoDaUnidadeDeMedida { get; set; }
            [DataMember] public string TipoDaMedida { get; set; }
            [DataMember] public decimal Quantidade { get; set; }
            [DataMember] public decimal ValorAverbado { get; set; }
        }

        /// <summary>
        /// Either list may be null. A document can reference NFDTO entries, NFeDTO entries, both or
        /// neither.
        /// </summary>
        [DataContract]
        public class DocumentosDTO
        {
            [DataMember] public List<NFDTO> NFs { get; set; }
            [DataMember] public List<NFeDTO> NFes { get; set; }
        }

        /// <summary>
        /// A referenced invoice described by its full fields. NFeDTO holds only an access key plus
        /// delivery data.
        /// </summary>
        [DataContract]
        public class NFDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public int IdCTe { get; set; }
            [DataMember] public string NumeroDoRomaneio { get; set; }
            [DataMember] public string NumeroDoPedido { get; set; }
            [DataMember] public int ModeloDaNF { get; set; }
            [DataMember] public string Serie { get; set; }
            [DataMember] public string Numero { get; set; }
            /// <summary>
            /// Non-nullable, so an unset date serializes as DateTime.MinValue rather than being
            /// left out.
            /// </summary>
            [DataMember] public DateTime DataDeEmissao { get; set; }
            [DataMember] public decimal ValorBcIcms { get; set; }
            [DataMember] public decimal ValorIcms { get; set; }
            [DataMember] public decimal ValorBcIcmsSt { get; set; }
            [DataMember] public decimal ValorIcmsSt { get; set; }
            [DataMember] public decimal ValorTotalDosProdutos { get; set; }
            [DataMember] public decimal ValorTotalDaNota { get; set; }
            [DataMember] public string CfopPredominante { get; set; }
            [DataMember] public decimal PesoTotalEmKg { get; set; }
            [DataMember] public string PinSuframa { get; set; }
            /// <summary>
            /// Nullable, so an absent forecast stays null, unlike DataDeEmissao above.
            /// </summary>
            [DataMember] public DateTime? DataPrevistaDeEntrega { get; set; }
            [DataMember] public List<UnidadeDeTransporteDeNFDTO> UnidadesDeTransporte { get; set; }
        }

        /// <summary>
        /// UnidadesDeTransporte here uses UnidadeDeTransporteDeNFeDTO, which differs from the NF
        /// variant only in its link field's name.
        /// </summary>
        [DataContract]
        public class NFeDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public int IdCTe { get; set; }
            [DataMember] public string ChaveDeAcesso { get; set; }
            [DataMember] public string PinSuframa { get; set; }
            [DataMember] public DateTime? DataPrevistaDeEntrega { get; set; }
            [DataMember] public List<UnidadeDeTransporteDeNFeDTO> UnidadesDeTransporte { get; set; }
        }

        /// <summary>
        /// The same shape as UnidadeDeTransporteDeNFeDTO, apart from the foreign-key field name. A
        /// change to one usually needs the same change in the other.
        /// </summary>
        [DataContract]
        public class UnidadeDeTransporteDeNFDTO
        {
            [DataMember] public int Id { get; set; }
            /// <summary>
            /// An int link field for the owning NF entry. Nothing in this class sets it from the
            /// containing list.
            /// </summary>
            [DataMember] public int IdNFDeCTe { get; set; }
            [DataMember] public int Tipo { get; set; }
            [DataMember] public string Identificacao { get; set; }
            [DataMember] public string NumerosDosLacres { get; set; }
        }

        [DataContract]
        public class UnidadeDeTransporteDeNFeDTO
        {
            [DataMember] public int Id { get; set; }
            [DataMember] public int IdNFeDeCTe { get; set; }
            [DataMember] public int Tipo { get; set; }
            [DataMember] public string Identificacao { get; set; }
            [DataMember] public string NumerosDosLacres { get; set; }
        }

        /// <summary>
        /// The three amounts are stored independently. Nothing here works out ValorLiquido from
        /// ValorOriginal and ValorDoDesconto, so for example 100, 10 and 95 would be carried
        /// unchallenged.
        /// </summary>
        [DataContract]
        public class FaturaDTO
        {
            [DataMember] public decimal ValorOriginal { get; set; }
            [DataMember] public decimal ValorDoDesconto { get; set; }
            [DataMember] public decimal ValorLiquido { get; set; }
        }

        /// <summary>
        /// NumeroDaParcela is a string, so installment labels keep their exact formatting.
        /// </summary>
        [DataContract]
        public class DuplicataDTO
        {
            [DataMember] public int IdCTe { get; set; }
            [DataMember] public int IdContaAReceber { get; set; }
            [DataMember] public string NumeroDaParcela { get; set; }
            /// <summary>
            /// Required and non-nullable, so it is MinValue when unset.
            /// </summary>
            [DataMember] public DateTime DataDeVencimento { get; set; }
            [DataMember] public decimal Valor { get; set; }
            /// <summary>
            /// Null until an amount is received. Callers can use HasValue to tell paid installments
            /// from open ones.
            /// </summary>
            [DataMember] public DateTime? DataDeRecebimento { get; set; }
        }

        /// <summary>
        /// Fatura and Duplicatas are independent. The duplicate values are not checked against the
        /// invoice total.
        /// </summary>
        [DataContract]
        public class CobrancaDTO
        {
            [DataMember] public FaturaDTO Fatura { get; set; }
            [DataMember] public List<DuplicataDTO> Duplicatas { get; set; }
        }

        /// <summary>
        /// When set, it holds the key of the document being substituted and a flag marking whether
        /// the substitution changes the service taker.
        /// </summary>
        [DataContract]
        public class InfoSubstituicaoDTO
        {
            [DataMember] public string ChaveDeAcessoDoCTeSubstituido { get; set; }
            [DataMember] public bool IsAlteracaoDeTomador { get; set; }
        }
        #endregion
    }
}
