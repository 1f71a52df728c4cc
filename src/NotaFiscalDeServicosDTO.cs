/*
 * Holds one service invoice: issuer, client, tax-regime, totals and national-system fields, plus
 * item, revenue, tax and reimbursement lists held in nested types. The date setters pass each
 * value through the ToUtc extension before storing it, so reads return the converted value rather
 * than the one assigned. Several read-only members are recomputed on every read from stored
 * fields: the client caption, address and document, the digits-only municipal registrations, the
 * tax sums over non-total Imposto rows, and the billing form shared by all items. Imposto and
 * Reembolso copy themselves through a static Copia that an instance Clona wraps, and Reembolso
 * deep-clones its nested document objects the same way.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Invoice DTO. It declares INotifyPropertyChanged and its event without raise calls, so the
    /// PropertyChanged.Fody weaver supplies the notifications on every auto-property setter. The
    /// nested Item, Receita, Imposto and Reembolso types rely on the same weaving.
    /// </summary>
    public class NotaFiscalDeServicosDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This field and the next three back the date properties below and are written only
        /// through their setters, so whatever they hold has already passed through ToUtc.
        /// </summary>
        private DateTime dataDeEmissao;

        private DateTime? dataDeVencimento;

        private DateTime? dataDoCancelamento;

        private DateTime? dataDeReferencia;

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int? IdCfop { get; set; }

        public int IdEmpresa { get; set; }

        public int IdCliente { get; set; }

        public string Serie { get; set; }

        public int NumeroDaNota { get; set; }

        public string CodigoDeVerificacao { get; set; }

        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            // The stored value is the result of ToUtc, not the raw value assigned, so a read can
            // differ from what was written. ParametrosBaseDeCalculoIbsCbs takes its year from this
            // stored value.
            set => dataDeEmissao = value.ToUtc();
        }

        public string NomeDoCfop { get; set; }

        /// <summary>
        /// The #000 format pads the id to at least three digits: client "Acme" with IdCliente 7
        /// gives "Acme - 007", and 1234 gives "Acme - 1234".
        /// </summary>
        public string CaptionDoCliente => $"{NomeDoCliente} - {IdCliente:#000}";

        public string NomeDoCliente { get; set; }

        /// <summary>
        /// Each non-blank part is added with one trailing space and blank parts are skipped, so
        /// street "Rua A", number "10", null complement and district "Centro" give "Rua A 10 Centro
        /// ", trailing space included. Postal code, city and state are not part of the result.
        /// </summary>
        public string EnderecoCompletoDoCliente => $"{(string.IsNullOrWhiteSpace(EnderecoDoCliente) ? string.Empty : EnderecoDoCliente + " ")}{(string.IsNullOrWhiteSpace(NumeroDoEnderecoDoCliente) ? string.Empty : NumeroDoEnderecoDoCliente + " ")}{(string.IsNullOrWhiteSpace(ComplementoDoEnderecoDoCliente) ? string.Empty : ComplementoDoEnderecoDoCliente + " ")}{(string.IsNullOrWhiteSpace(BairroDoCliente) ? string.Empty : BairroDoCliente + " ")}";

        public string NomeFantasiaDoCliente { get; set; }

        public string EnderecoDoCliente { get; set; }

        public string CepDoCliente { get; set; }

        public string MunicipioDoCliente { get; set; }

        public string EstadoDoCliente { get; set; }

        public string EmailDoCliente { get; set; }

        public string InscricaoEstadualDoCliente { get; set; }

        public string CondicoesDePagamento { get; set; }

        public DateTime? DataDeVencimento
        {
            get => dataDeVencimento;
            // Uses the same ToUtc conversion as DataDeEmissao, applied to a nullable value.
            set => dataDeVencimento = value.ToUtc();
        }

        public decimal ValorTotalDosServicos { get; set; }

        public decimal ValorImpostosRetidos { get; set; }

        public decimal ValorTotalLiquido { get; set; }

        public DateTime? DataDoCancelamento
        {
            get => dataDoCancelamento;
            set => dataDoCancelamento = value.ToUtc();
        }
        
        public string ModoDeDescricaoDosServicos { get; set; }

        public int? NumeroDoRPS { get; set; }

        public int? IdLoteDeRPS { get; set; }

        public int? NaturezaTributacaoMunicipal { get; set; }

        public string OptanteSimplesNacional { get; set; }

        public string IncentivadorCultural { get; set; }

        public int? IdRegimeTributacaoMunicipal { get; set; }

        public int? IdServicoISS { get; set; }

        public string NumeroDoEnderecoDoCliente { get; set; }

        public string ComplementoDoEnderecoDoCliente { get; set; }

        public string BairroDoCliente { get; set; }

        public string CodigoDoIbgeDoMunicipioDoCliente { get; set; }

        public string CodigoTomDoMunicipioDoCliente { get; set; }

        public decimal ValorDeducoes { get; set; }

        public decimal ValorDescontoIncondicionado { get; set; }

        public decimal ValorDescontoCondicionado { get; set; }

        public bool BaseDeCalculoPersonalizada { get; set; }

        public string InscricaoMunicipalDoCliente { get; set; }

        /// <summary>
        /// Returns the CNPJ when it holds any non-blank text and otherwise falls back to the CPF,
        /// which may itself be null or blank.
        /// </summary>
        public string CnpjCpfDoCliente => string.IsNullOrWhiteSpace(CnpjDoCliente) ? CpfDoCliente : CnpjDoCliente;

        public string NomeDoMunicipioDePrestacao { get; set; }

        public string CodigoDoIbgeDoMunicipioDePrestacao { get; set; }

        public string CodigoTomDoMunicipioDePrestacao { get; set; }

        public int IdAnoAgricola { get; set; }

        public string DiscriminacaoDosServicos { get; set; }

        public DateTime? DataDeReferencia
        {
            get => dataDeReferencia;
            set => dataDeReferencia = value.ToUtc();
        }

        public string CnpjDaEmpresa { get; set; }

        public string InscricaoMunicipalDaEmpresa { get; set; }

        /// <summary>
        /// Only dots, slashes, hyphens and spaces are removed, so "12.345/678-9" becomes
        /// "123456789". A null registration stays null, but a value made only of spaces becomes an
        /// empty string. The client version below returns null for blank input instead.
        /// </summary>
        public string InscricaoMunicipalDaEmpresaApenasNumeros => InscricaoMunicipalDaEmpresa?.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "");

        public string NomeDaEmpresa { get; set; }

        public string NomeDoAnoAgricola { get; set; }

        public int? IdFatura { get; set; }

        public string CnpjDoCliente { get; set; }

        public string CpfDoCliente { get; set; }

        public string InscricaoMunicipalDoClienteApenasNumeros
        {
            get
            {
                // Blank or whitespace-only input yields null here, not the empty string the
                // company version produces for spaces.
                if (string.IsNullOrWhiteSpace(InscricaoMunicipalDoCliente))
                    return null;

                // Applies the same four removals as the company version: "1.234-5" becomes
                // "12345", and any other characters are kept.
                return InscricaoMunicipalDoCliente.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "");
            }
        }

        public bool ClientePessoaJuridica { get; set; }

        public string MunicipioNFe { get; set; }

        public int NumeroDoLoteDeRPS { get; set; }

        public int SituacaoDoLoteDeRPS { get; set; }

        public string CodigoDoServicoISS { get; set; }

        public string DescricaoDoServicoISS { get; set; }

        public string EmailParaEnvioDaNota { get; set; }

        public string CodigoCnae { get; set; }

        public string CodigoMunicipalDoServico { get; set; }

        public string ChaveDeAcesso { get; set; }

        public string LinkNFSe { get; set; }

        public string DescricaoResumida { get; set; }

        public decimal ValorDoReembolso { get; set; }

        public decimal ValorTotalDaNota { get; set; }

        public string CodigoNacionalDoServico { get; set; }

        public string CodigoServicoNbs { get; set; }

        public int? TpEnteGov { get; set; }

        public string NumeroDoBeneficioMunicipal { get; set; }

        public ServicoNbsDTO ServicoNbs { get; set; }

        public IbsCbsIsDTO IbsCbsIs { get; set; }

        /// <summary>
        /// The constructor leaves this list and the other lists null, which is why the derived
        /// members below check for null before using them.
        /// </summary>
        public BindingList<NotaFiscalDeServicosDTO.Item> Itens { get; set; }

        public BindingList<NotaFiscalDeServicosDTO.Imposto> Impostos { get; set; }

        public BindingList<NotaFiscalDeServicosDTO.Receita> Receitas { get; set; }

        /// <summary>
        /// Unlike the other lists this is a plain List. ClonaReembolsos iterates it directly, so it
        /// must be set before that call.
        /// </summary>
        public List<NotaFiscalDeServicosDTO.Reembolso> Reembolsos { get; set; }

        /// <summary>
        /// Sums only rows whose IsTotal is false, so a summary row is not counted twice. Rows of 10
        /// and 5 plus a total row of 15 give 15, not 30. A null list gives 0, and so does an empty
        /// one, because Sum of no elements is 0.
        /// </summary>
        public decimal ValorFormacaoDePreco => Impostos?.Where(i => !i.IsTotal).Sum(i => i.ValorFormacaoDePreco) ?? 0;

        public decimal AliquotaFormacaoDePreco => Impostos?.Where(i => !i.IsTotal).Sum(i => i.AliquotaFormacaoDePreco) ?? 0;

        public decimal ValorImpostosDevidos => Impostos?.Where(i => !i.IsTotal).Sum(i => i.ValorDevido) ?? 0;

        /// <summary>
        /// Yields a billing form only when every item that has one agrees on it.
        /// </summary>
        public string FormaDeCobranca
        {
            get
            {
                if (Itens == null)
                    return null;

                // Null forms are dropped before Distinct. Distinct uses default string equality,
                // which is case-sensitive, so "Mensal" and "mensal" count as two forms.
                var formasDeCobrancas = Itens.Where(i => i.FormaDeCobranca != null).Select(i => i.FormaDeCobranca).Distinct().ToList();

                // No form at all, or two different ones, gives null. Items with "Mensal", "Mensal"
                // and null give "Mensal", while "Mensal" and "Anual" give null.
                if (!formasDeCobrancas.Any() || formasDeCobrancas.Count > 1)
                    return null;

                return formasDeCobrancas.First();
            }
        }

        /// <summary>
        /// Starts with two line breaks so it can be appended after the service description. Both
        /// numbers use the current culture's separators, so an aliquot of 13.4567 prints as 13.46
        /// under an English culture.
        /// </summary>
        public string TextoCargaTributaria => string.Format("\n\nCarga tributária aproximada conforme Lei 12.741: {0:#,##0.00}%. Valor dos impostos: {1:#,##0.00}", AliquotaFormacaoDePreco, ValorFormacaoDePreco);

        /// <summary>
        /// Each read builds a new instance. The year comes from the stored emission date and the
        /// goods value from ValorTotalDosServicos. The selective-tax amount is read through a
        /// null-conditional chain, so a missing IbsCbsIs or Is gives 0. Every other amount is fixed
        /// at zero.
        /// </summary>
        public ParametrosBaseDeCalculoIbsCbsDTO ParametrosBaseDeCalculoIbsCbs => new ParametrosBaseDeCalculoIbsCbsDTO
        {
            anoFatoGerador = DataDeEmissao.Year,
            cofins = 0,
            demaisImportancias = 0,
            encargos = 0,
            icms = 0,
            impostoSeletivo = IbsCbsIs?.Is?.ValorIs ?? 0,
            iss = 0,
            juros = 0,
            multas = 0,
            outrosTributos = 0,
            pis = 0,
            valorBem = ValorTotalDosServicos,
        };

        /// <summary>
        /// Leaves every reference member null, including all four lists and the nested DTOs.
        /// Callers fill them in, and the derived members tolerate the nulls.
        /// </summary>
        public NotaFiscalDeServicosDTO()
        {
        }

        /// <summary>
        /// A billed line of the invoice. Quantity, unit price and amount are stored independently;
        /// nothing here computes Valor from the other two. FormaDeCobranca feeds the invoice-level
        /// FormaDeCobranca.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }
            
            public int IdNota { get; set; }

            public int? IdServico { get; set; }

            public string Descricao { get; set; }

            public decimal Quantidade { get; set; }

            public string UnidadeDeMedida { get; set; }

            public decimal ValorUnitario { get; set; }

            public decimal Valor { get; set; }

            public int? IdContrato { get; set; }

            public int? IdFaturavel { get; set; }

            public string FormaDeCobranca { get; set; }

            public string NomeDoDepartamento { get; set; }

            public string NomeDaUnidade { get; set; }

            public string NomeDoCentroDeCustos { get; set; }
        }

        /// <summary>
        /// A revenue split of the invoice, holding an amount with its ledger account, optional
        /// business unit and contract ids, and their display names.
        /// </summary>
        public class Receita : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public int IdNota { get; set; }

            public int IdContaContabil { get; set; }

            public int? IdUnidadeDeNegocio { get; set; }

            public int? IdContrato { get; set; }

            public decimal Valor { get; set; }

            public int CodigoReduzidoDaContaContabil { get; set; }

            public string NomeDaContaContabil { get; set; }

            public string NomeDaUnidadeDeNegocio { get; set; }

            public string NumeroDoContrato { get; set; }
        }

        /// <summary>
        /// A tax row of the invoice. Rows with IsTotal set are skipped by the invoice's
        /// formation-of-price and tax-due sums.
        /// </summary>
        public class Imposto : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public string TipoDeNota { get; set; }

            public int IdNota { get; set; }

            public int IdImposto { get; set; }

            public decimal Aliquota { get; set; }

            public decimal PercentagemRetencao { get; set; }

            public decimal BaseDeCalculoDoImposto { get; set; }

            public decimal BaseDeCalculoDaRetencao { get; set; }

            public decimal ValorDevido { get; set; }

            public decimal ValorRetido { get; set; }

            public decimal AliquotaFormacaoDePreco { get; set; }

            public decimal ValorFormacaoDePreco { get; set; }

            public string NomeDoImposto { get; set; }

            public decimal ValorMinimoRetencao { get; set; }

            public bool IsTotal { get; set; }

            /// <summary>
            /// Concatenating a null NomeDoImposto yields an empty string. The percentage uses N2
            /// and the withheld amount C2, both formatted with the current culture, so the currency
            /// symbol depends on it.
            /// </summary>
            public string Caption => NomeDoImposto + " (" + PercentagemRetencao.ToString("N2") + "%) - " + ValorRetido.ToString("C2");

            /// <summary>
            /// Transfers every settable property from origem to destino. Caption needs no copy
            /// because it is derived. A property added to Imposto is left out of copies until a
            /// line is added here.
            /// </summary>
            public static void Copia(NotaFiscalDeServicosDTO.Imposto origem, NotaFiscalDeServicosDTO.Imposto destino)
            {
                destino.Aliquota = origem.Aliquota;
                destino.BaseDeCalculoDaRetencao = origem.BaseDeCalculoDaRetencao;
                destino.BaseDeCalculoDoImposto = origem.BaseDeCalculoDoImposto;

                destino.Id = origem.Id;

                destino.IdImposto = origem.IdImposto;

                destino.IdNota = origem.IdNota;

                destino.IsTotal = origem.IsTotal;

                destino.NomeDoImposto = origem.NomeDoImposto;

                destino.PercentagemRetencao = origem.PercentagemRetencao;

                // The array reference is assigned, so source and copy share the same TimeStamp
                // bytes.
                destino.TimeStamp = origem.TimeStamp;

                destino.TipoDeNota = origem.TipoDeNota;

                destino.ValorDevido = origem.ValorDevido;

                destino.ValorMinimoRetencao = origem.ValorMinimoRetencao;

                destino.ValorRetido = origem.ValorRetido;

                destino.AliquotaFormacaoDePreco = origem.AliquotaFormacaoDePreco;
                destino.ValorFormacaoDePreco = origem.ValorFormacaoDePreco;
            }

            /// <summary>
            /// Creates a blank Imposto and fills it through Copia, so the clone carries the same Id
            /// and IdNota as the source.
            /// </summary>
            public NotaFiscalDeServicosDTO.Imposto Clona()
            {
                var imposto = new NotaFiscalDeServicosDTO.Imposto();
                Copia(this, imposto);
                return imposto;
            }
        }

        /// <summary>
        /// Serialized with one-letter member names. EmitDefaultValue false omits members holding
        /// their default, such as an Id of 0, a zero discount or a null nested object, so a reader
        /// gets those defaults back when the element is absent.
        /// </summary>
        [DataContract]
        public class Reembolso : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            private DateTime? dataDeEmissaoDoDocumento;

            private DateTime? dataDeCompetenciaDoDocumento;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal ValorDoReembolso { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal ValorDoDesconto { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal ValorLiquido { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime? DataDeEmissaoDoDocumento
            {
                get => dataDeEmissaoDoDocumento;
                set => dataDeEmissaoDoDocumento = value.ToUtc();
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public DateTime? DataDeCompetenciaDoDocumento
            {
                get => dataDeCompetenciaDoDocumento;
                set => dataDeCompetenciaDoDocumento = value.ToUtc();
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int TipoDeReembolso { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO Fornecedor { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO DFeNacional { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public NotaFiscalDeServicosDTO.Reembolso.OutroDocFiscalDTO OutroDocFiscal { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO OutroDocNaoFiscal { get; set; }

            /// <summary>
            /// Members marked IgnoreDataMember are left out of the serialized form. Copia below
            /// does not transfer them either, so a clone starts with them at their defaults.
            /// </summary>
            [IgnoreDataMember]
            public decimal ValorMateriais { get; set; }

            [IgnoreDataMember]
            public decimal ValorServicos { get; set; }

            [IgnoreDataMember]
            public decimal ValorAjuste { get; set; }

            [IgnoreDataMember]
            public string FornecedorSerialized { get; set; }

            [IgnoreDataMember]
            public string DFeNacionalSerialized { get; set; }

            [IgnoreDataMember]
            public string OutroDocFiscalSerialized { get; set; }

            [IgnoreDataMember]
            public string OutroDocNaoFiscalSerialized { get; set; }

            /// <summary>
            /// Transfers the serialized members. Scalars and strings are assigned directly, and the
            /// four nested document objects are rebuilt through their own Clona.
            /// </summary>
            public static void Copia(NotaFiscalDeServicosDTO.Reembolso origem, NotaFiscalDeServicosDTO.Reembolso destino)
            {
                destino.Descricao = origem.Descricao;
                destino.Id = origem.Id;
                destino.IdNota = origem.IdNota;
                destino.ValorDoDesconto = origem.ValorDoDesconto;
                destino.ValorDoReembolso = origem.ValorDoReembolso;
                destino.ValorLiquido = origem.ValorLiquido;
                // Cloning the nested object keeps source and copy from sharing it. A null source
                // stays null through the null-conditional call.
                destino.Fornecedor = origem.Fornecedor?.Clona();
                destino.DataDeEmissaoDoDocumento = origem.DataDeEmissaoDoDocumento;
                destino.DataDeCompetenciaDoDocumento = origem.DataDeCompetenciaDoDocumento;
                destino.TipoDeReembolso = origem.TipoDeReembolso;
                destino.DFeNacional = origem.DFeNacional?.Clona();
                destino.OutroDocFiscal = origem.OutroDocFiscal?.Clona();
                destino.OutroDocNaoFiscal = origem.OutroDocNaoFiscal?.Clona();
            }

            public NotaFiscalDeServicosDTO.Reembolso Clona()
            {
                var reembolso = new NotaFiscalDeServicosDTO.Reembolso();
                Copia(this, reembolso);
                return reembolso;
            }

            /// <summary>
            /// Identifies the supplier of a reimbursed document by CNPJ or CPF and name. Its
            /// Copia/Clona pair follows the same pattern as the other nested document types.
            /// </summary>
            public class FornecedorDTO
            {
                public string Cnpj { get; set; }

                public string Cpf { get; set; }

                public string Nome { get; set; }

                public static void Copia(NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO origem, NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO destino)
                {
                    destino.Cnpj = origem.Cnpj;
                    destino.Cpf = origem.Cpf;
                    destino.Nome = origem.Nome;
                }

                public NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO Clona()
                {
                    var fornecedor = new NotaFiscalDeServicosDTO.Reembolso.FornecedorDTO();
                    Copia(this, fornecedor);
                    return fornecedor;
                }
            }

            /// <summary>
            /// Refers to a document of the national system by a key type and a key, and is cloned
            /// field by field like the supplier.
            /// </summary>
            public class DFeNacionalDTO
            {
                public int TipoChaveDFe { get; set; }

                public string ChaveDFe { get; set; }

                public static void Copia(NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO origem, NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO destino)
                {
                    destino.TipoChaveDFe = origem.TipoChaveDFe;
                    destino.ChaveDFe = origem.ChaveDFe;
                }

                public NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO Clona()
                {
                    var dFeNacional = new NotaFiscalDeServicosDTO.Reembolso.DFeNacionalDTO();
                    Copia(this, dFeNacional);
                    return dFeNacional;
                }
            }

            /// <summary>
            /// Describes another fiscal document by three string fields, copied one to one by
            /// Copia.
            /// </summary>
            public class OutroDocFiscalDTO
            {
                public string CMunDocFiscal { get; set; }

                public string NDocFiscal { get; set; }

                public string XDocFiscal { get; set; }

                public static void Copia(NotaFiscalDeServicosDTO.Reembolso.OutroDocFiscalDTO origem, NotaFiscalDeServicosDTO.Reembolso.OutroDocFiscalDTO destino)
                {
                    destino.CMunDocFiscal = origem.CMunDocFiscal;
                    destino.NDocFiscal = origem.NDocFiscal;
                    destino.XDocFiscal = origem.XDocFiscal;
                }

                public NotaFiscalDeServicosDTO.Reembolso.OutroDocFiscalDTO Clona()
                {
                    var outroDocFiscal = new NotaFiscalDeServicosDTO.Reembolso.OutroDocFiscalDTO();
                    Copia(this, outroDocFiscal);
                    return outroDocFiscal;
                }
            }

            /// <summary>
            /// Describes a non-fiscal document by two string fields, copied one to one by Copia.
            /// </summary>
            public class OutroDocNaoFiscalDTO
            {
                public string NDoc { get; set; }

                public string XDoc { get; set; }

                public static void Copia(NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO origem, NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO destino)
                {
                    destino.NDoc = origem.NDoc;
                    destino.XDoc = origem.XDoc;
                }

                public NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO Clona()
                {
                    var outroDocNaoFiscal = new NotaFiscalDeServicosDTO.Reembolso.OutroDocNaoFiscalDTO();
                    Copia(this, outroDocNaoFiscal);
                    return outroDocNaoFiscal;
                }
            }
        }

        /// <summary>
        /// Returns a new list holding a clone of each reimbursement in order, so edits to the
        /// result do not reach this invoice's objects.
        /// </summary>
        public List<NotaFiscalDeServicosDTO.Reembolso> ClonaReembolsos()
        {
            var reembolsosClonados = new List<NotaFiscalDeServicosDTO.Reembolso>();

            // Expects Reembolsos and each of its elements to be non-null, because the list is
            // iterated and each element's Clona is called without checks.
            foreach (var reembolso in Reembolsos)
                reembolsosClonados.Add(reembolso.Clona());

            return reembolsosClonados;
        }
    }
}
