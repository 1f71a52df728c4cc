/*
 * Holds an outgoing invoice as a serializable data contract: header fields, nested lists of items,
 * instalments, volumes, events, referenced notes and withholdings, plus values computed on read
 * from those lists. The backed date properties route every assignment through ToUtc or
 * SpecifyKind, so caller code and deserialization get the same conversion. The item, lot, stock
 * item, crop-origin, withholding and agricultural-data types each pair a static Copia, which
 * overwrites an existing target from a source, with a Clona that copies into a fresh instance. The
 * IBS/CBS total classes keep a reference back to the invoice and re-sum its Itens on every read,
 * so their results follow later edits to the item list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Serialized under the contract name DC082 with short member names. Those names, not the
    /// property names, are what appear on the wire, so renaming a property is harmless, but
    /// changing a Name or reusing one within this type breaks reading of data written with the old
    /// names. Every member here sets EmitDefaultValue = false, so zeros, false, nulls and default
    /// DateTime values are left out of the output, and a member missing on read stays at its CLR
    /// default.
    /// </summary>
    [DataContract(Name = "DC082")]
    public class NotaFiscalDeSaidaDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An Id of 0 is the int default and is not emitted, so an unsaved record travels without
        /// an id and is read back as 0.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Int32 Id { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public Byte[] TimeStamp { get; set; }

        /// <summary>
        /// Numeric type code that IsSaida and IsEntrada compare against the Id of
        /// TipoDeNotaFiscalVO entries.
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public Int32 TipoDeNotaFiscal { get; set; }

        /// <summary>
        /// Backing field for DataDeEmissao. The setter below is its only writer, so the stored
        /// value has always passed through ToUtc, including on deserialization, which assigns
        /// through the property.
        /// </summary>
        DateTime dataDeEmissao;
        [DataMember(Name = "D1", EmitDefaultValue = false)]
        public DateTime DataDeEmissao
        {
            get { return dataDeEmissao; }
            set { dataDeEmissao = value.ToUtc(); }
        }
        /// <summary>
        /// Same pattern as DataDeEmissao: every assignment, from code or from the serializer, is
        /// routed through ToUtc before it is stored.
        /// </summary>
        DateTime dataDeSaida;
        [DataMember(Name = "D2", EmitDefaultValue = false)]
        public DateTime DataDeSaida
        {
            get { return dataDeSaida; }
            set { dataDeSaida = value.ToUtc(); }
        }

        DateTime? dataDaConfirmacaoDeEntrega;
        [DataMember(Name = "a", EmitDefaultValue = false)]
        public DateTime? DataDaConfirmacaoDeEntrega
        {
            get { return dataDaConfirmacaoDeEntrega; }
            // Unlike the other dates, this one is only relabelled. DateTime.SpecifyKind keeps the
            // ticks and sets Kind to Utc without shifting the clock, so a local 10:00 is stored as
            // 10:00 UTC. A null value passes through as null.
            set { dataDaConfirmacaoDeEntrega = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
        }

        /// <summary>
        /// Nullable loading date, routed through the same ToUtc extension as the non-nullable dates
        /// above.
        /// </summary>
        DateTime? dataDeCarregamento;
        [DataMember(Name = "D3", EmitDefaultValue = false)]
        public DateTime? DataDeCarregamento
        {
            get { return dataDeCarregamento; }
            set { dataDeCarregamento = value.ToUtc(); }
        }
        DateTime? dataPrevistaDeEntrega;
        [DataMember(Name = "D4", EmitDefaultValue = false)]
        public DateTime? DataPrevistaDeEntrega
        {
            get { return dataPrevistaDeEntrega; }
            set { dataPrevistaDeEntrega = value.ToUtc(); }
        }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public String NumeroNotaFiscal { get; set; }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public String SerieNotaFiscal { get; set; }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public Int32 IdEmpresa { get; set; }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public Int32? IdInscricaoEstadual { get; set; }

        [DataMember(Name = "b", EmitDefaultValue = false)]
        public String NumeroDaInscricaoEstadual { get; set; }
        [DataMember(Name = "c", EmitDefaultValue = false)]
        public String DescricaoDaInscricaoEstadual { get; set; }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public Int32 IdCliente { get; set; }

        /// <summary>
        /// The header totals are stored as given. Nothing in this class recalculates them from
        /// Itens, so they match the item values only if the code that fills the DTO makes them
        /// match.
        /// </summary>
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public Decimal ValorTotalDosProdutos { get; set; }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public Decimal ValorAcrescimosEDescontos { get; set; }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public Decimal ValorLiquido { get; set; }

        /// <summary>
        /// Sums ValorLiquidoConfirmado over the items that have one, skipping unconfirmed items
        /// instead of counting them as zero. Items confirmed at 100 and 50 plus a third unconfirmed
        /// give 150, and an empty Itens gives 0. It is not a data member, so it is recomputed on
        /// each read and never serialized.
        /// </summary>
        public Decimal ValorLiquidoConfirmado
        {
            get
            {
                return Itens
                    .Where(i => i.ValorLiquidoConfirmado.HasValue)
                    .Select(i => i.ValorLiquidoConfirmado.Value)
                    .Sum();
            }
        }
        /// <summary>
        /// Counts the items whose ValorLiquidoConfirmado is null. Read this together with the sum
        /// above: 0 here means every item has a confirmed value, even if that value is 0, which the
        /// sum alone cannot tell apart from no confirmations.
        /// </summary>
        public Int32 NumeroDeItensSemConfirmacao { get { return Itens.Where(i => !i.ValorLiquidoConfirmado.HasValue).Count(); } }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public String ChaveDeAcesso { get; set; }
        /// <summary>
        /// Passes a mask of eleven four-character groups, 44 placeholders in all, to the Format
        /// extension from Infra.TypeExtension, which does the grouping. ChaveDeAcesso is the
        /// receiver of an extension call, so a null key reaches that extension instead of failing
        /// here.
        /// </summary>
        public String ChaveDeAcessoFormatada { get { return ChaveDeAcesso.Format("#### #### #### #### #### #### #### #### #### #### ####"); } }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public Int32 IdNaturezaDeOperacao { get; set; }
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public String NomeDaEmpresa { get; set; }
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public String NomeDoCliente { get; set; }
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public Int32? IdContaContabilDoCliente { get; set; }
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public String CnpjCpfDaEmpresa { get; set; }
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public String CnpjCpfDoCliente { get; set; }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public String Observacoes { get; set; }

        [DataMember(Name = "V", EmitDefaultValue = false)]
        public Decimal ValorTotalDasDuplicatas { get; set; }

        [DataMember(Name = "X", EmitDefaultValue = false)]
        public Decimal ValorRecebido { get; set; }

        [DataMember(Name = "W", EmitDefaultValue = false)]
        public Int32? IdAnoAgricola { get; set; }

        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public String NomeDoAnoAgricola { get; set; }

        [DataMember(Name = "Z", EmitDefaultValue = false)]
        public Int32? IdFatura { get; set; }

        /// <summary>
        /// Builds a one-line weighing label only when the scale prefix, ticket number, weighing
        /// time and first plate are all non-null. Any null gives String.Empty instead of a partial
        /// text. An empty prefix or plate is not null and still produces the label.
        /// </summary>
        public String DescricaoDaPesagem
        {
            get
            {
                if (PrefixoDaBalanca == null || NumeroDoTicketDePesagem == null || DataEHoraDaPesagem == null || PrimeiraPlacaDoVeiculo == null)
                    return String.Empty;
                // The ticket uses the 000 custom format, which pads to at least three digits: 7
                // gives 007, while 1234 stays 1234. String.Format uses the current culture, so the
                // / and : in the date-time pattern become that culture's separators. Prefix B2,
                // ticket 7 and plate ABC1234 give B2/007 - (time) - ABC1234.
                return String.Format("{0}/{1:000} - {2:dd/MM/yyyy HH:mm} - {3}", PrefixoDaBalanca, NumeroDoTicketDePesagem.Value, DataEHoraDaPesagem.Value, PrimeiraPlacaDoVeiculo);
            }
        }

        /// <summary>
        /// IdPesagem is serialized alongside the four weighing fields but takes no part in
        /// DescricaoDaPesagem.
        /// </summary>
        [DataMember(Name = "d", EmitDefaultValue = false)]
        public Int32? IdPesagem { get; set; }
        [DataMember(Name = "e", EmitDefaultValue = false)]
        public String PrefixoDaBalanca { get; set; }
        [DataMember(Name = "f", EmitDefaultValue = false)]
        public Int32? NumeroDoTicketDePesagem { get; set; }
        /// <summary>
        /// An auto-property with no ToUtc, unlike the backed dates above, so the value keeps
        /// whatever Kind it was assigned with.
        /// </summary>
        [DataMember(Name = "g", EmitDefaultValue = false)]
        public DateTime? DataEHoraDaPesagem { get; set; }
        [DataMember(Name = "h", EmitDefaultValue = false)]
        public String PrimeiraPlacaDoVeiculo { get; set; }

        /// <summary>
        /// A false value is not written because of EmitDefaultValue. Readers get false back as the
        /// bool default, so the round trip keeps the same value.
        /// </summary>
        [DataMember(Name = "i", EmitDefaultValue = false)]
        public Boolean DispensaConfirmacao { get; set; }

        [DataMember(Name = "j", EmitDefaultValue = false)]
        public String NumeroReciboSefaz { get; set; }
        /// <summary>
        /// True only when both the SEFAZ receipt number and the access key are non-null. An empty
        /// string counts as present, so this turns false only when one of the two is set to null.
        /// </summary>
        public Boolean IsNFeEmitida { get { return NumeroReciboSefaz != null && ChaveDeAcesso != null; } }

        [DataMember(Name = "k", EmitDefaultValue = false)]
        public String CodigoSituacaoSefaz { get; set; }

        [DataMember(Name = "l", EmitDefaultValue = false)]
        public String MotivoRejeicaoSefaz { get; set; }

        [DataMember(Name = "m", EmitDefaultValue = false)]
        public Int32? Finalidade { get; set; }

        /// <summary>
        /// Compares the nullable Finalidade with the return-purpose code from FinalidadeDeNFeVO. It
        /// is computed on read and not serialized.
        /// </summary>
        public Boolean IsDevolucao { get { return Finalidade == FinalidadeDeNFeVO.Devolucao.Codigo; } }

        [DataMember(Name = "n", EmitDefaultValue = false)]
        public Int32? IsConsumidorFinal { get; set; }

        /// <summary>
        /// IsSaida and IsEntrada test the same TipoDeNotaFiscal field against two different VO ids.
        /// A value that matches neither id leaves both false.
        /// </summary>
        public Boolean IsSaida { get { return TipoDeNotaFiscal == TipoDeNotaFiscalVO.Saida.Id; } }
        public Boolean IsEntrada { get { return TipoDeNotaFiscal == TipoDeNotaFiscalVO.Entrada.Id; } }

        [DataMember(Name = "o", EmitDefaultValue = false)]
        public String InformacoesAdicionaisFisco { get; set; }
        [DataMember(Name = "p", EmitDefaultValue = false)]
        public String InformacoesComplementares { get; set; }

        [DataMember(Name = "q", EmitDefaultValue = false)]
        public Int32? IdTransportadora { get; set; }
        [DataMember(Name = "r", EmitDefaultValue = false)]
        public String NomeDaTransportadora { get; set; }

        [DataMember(Name = "s", EmitDefaultValue = false)]
        public String PlacaDoVeiculo { get; set; }
        [DataMember(Name = "t", EmitDefaultValue = false)]
        public Int32? IdUnidadeDaFederacaoDoVeiculo { get; set; }
        [DataMember(Name = "u", EmitDefaultValue = false)]
        public String SiglaDoEstadoDoVeiculo { get; set; }

        [DataMember(Name = "v", EmitDefaultValue = false)]
        public String PlacaDoReboque { get; set; }
        [DataMember(Name = "w", EmitDefaultValue = false)]
        public Int32? IdUnidadeDaFederacaoDoReboque { get; set; }
        [DataMember(Name = "x", EmitDefaultValue = false)]
        public String SiglaDoEstadoDoReboque { get; set; }

        [DataMember(Name = "y", EmitDefaultValue = false)]
        public Int32? ModalidadeFrete { get; set; }

        [DataMember(Name = "z", EmitDefaultValue = false)]
        public String SituacaoNFe { get; set; }

        [DataMember(Name = "z1", EmitDefaultValue = false)]
        public String CepCarregamento { get; set; }

        [DataMember(Name = "z2", EmitDefaultValue = false)]
        public String CepDescarregamento { get; set; }

        [DataMember(Name = "a1", EmitDefaultValue = false)]
        public Int32? IdPedido { get; set; }

        [DataMember(Name = "a2", EmitDefaultValue = false)]
        public Int32? IdLocalDeEntrega { get; set; }

        [DataMember(Name = "a3", EmitDefaultValue = false)]
        public String NumeroDoPedido { get; set; }

        [DataMember(Name = "a4", EmitDefaultValue = false)]
        public String NumeroDaInscricaoEstadualDoCliente { get; set; }

        /// <summary>
        /// These full vehicle objects travel next to the flat plate and state fields above. Nothing
        /// in this class keeps the two representations in step.
        /// </summary>
        [DataMember(Name = "a5", EmitDefaultValue = false)]
        public VeiculoDTO VeiculoTracao { get; set; }

        [DataMember(Name = "a6", EmitDefaultValue = false)]
        public VeiculoDTO VeiculoReboque { get; set; }

        /// <summary>
        /// Equality test on the Tipo value object, using whatever equality
        /// TipoDeNotaFiscalDeSaidaVO defines. It is computed and not serialized.
        /// </summary>
        public Boolean IsNotaFiscalFatura { get { return Tipo == TipoDeNotaFiscalDeSaidaVO.NotaFiscalFatura; } }
        [DataMember(Name = "a7", EmitDefaultValue = false)]
        public TipoDeNotaFiscalDeSaidaVO Tipo { get; set; }

        /// <summary>
        /// New instances start with an empty list, so the computed totals can enumerate it at once.
        /// ValorLiquidoConfirmado, NumeroDeItensSemConfirmacao, ValorIcms10, IsPossuiIbsCbs and all
        /// the IBS/CBS sums enumerate Itens without a null check, so they require it to be
        /// non-null.
        /// </summary>
        [DataMember(Name = "a8", EmitDefaultValue = false)]
        public List<ItemDTO> Itens { get; set; } = new List<ItemDTO>();

        [DataMember(Name = "a9", EmitDefaultValue = false)]
        public List<DuplicataDTO> Duplicatas { get; set; } = new List<DuplicataDTO>();

        [DataMember(Name = "b1", EmitDefaultValue = false)]
        public List<VolumeDTO> Volumes { get; set; } = new List<VolumeDTO>();

        [DataMember(Name = "b2", EmitDefaultValue = false)]
        public List<EventoDTO> Eventos { get; set; } = new List<EventoDTO>();

        /// <summary>
        /// Unlike the four lists above, this one has no initializer and is null until assigned, so
        /// callers must check it before enumerating.
        /// </summary>
        [DataMember(Name = "b3", EmitDefaultValue = false)]
        public List<NotaReferenciadaDTO> NotasReferenciadas { get; set; }

        [DataMember(Name = "b4", EmitDefaultValue = false)]
        public MunicipioDTO MunicipioDoCliente { get; set; }

        [DataMember(Name = "b5", EmitDefaultValue = false)]
        public ClienteFornecedorDTO LocalDeEntrega { get; set; }

        [DataMember(Name = "b6", EmitDefaultValue = false)]
        public AlteracaoDeDuplicatasDTO AlteracaoDeDuplicatas { get; set; }

        /// <summary>
        /// One invoice line: quantity and price in the commercial unit, per-tax bases, rates and
        /// amounts, confirmed values, and links to lot, stock item, contracts and accounting codes.
        /// The conversions to the taxable unit and the deferred and total tax values are computed
        /// on read from the stored fields.
        /// </summary>
        public class ItemDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Byte[] TimeStamp { get; set; }

            /// <summary>
            /// Copia does not assign IdNota, so a clone keeps 0 here until the caller sets it.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String Especificacoes { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public String InformacoesAdicionais { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public LoteDTO Lote { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Int32? IdUnidadeDeMedida { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Int32? IdLocalDeArmazenagem { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Int32? IdContratoDeVendaDeGraos { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public Int32? IdContratoDeServicos { get; set; }
            /// <summary>
            /// Picks the label for the services contract. It is empty when there is no contract id,
            /// and it is the stored contract number when that is non-empty. Otherwise it is the id
            /// formatted with #,##0, so 12345 becomes 12,345 under a culture whose group separator
            /// is a comma. A number with a null id still gives empty.
            /// </summary>
            public String CodigoOuNumeroDoContratoDeServicos
            {
                get
                {
                    if (!IdContratoDeServicos.HasValue)
                        return String.Empty;
                    if (!String.IsNullOrEmpty(NumeroDoContratoDeServicos))
                        return NumeroDoContratoDeServicos;
                    return IdContratoDeServicos.Value.ToString("#,##0");
                }
            }
            /// <summary>
            /// Joins code and project name with a space and trims the result, so a missing side
            /// leaves no stray space. An empty code with project P1 gives P1. A null NomeDoProjeto
            /// concatenates as empty.
            /// </summary>
            public String DescricaoDoContratoDeServicos { get { return (CodigoOuNumeroDoContratoDeServicos + " " + NomeDoProjeto).Trim(); } }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public Decimal Quantidade { get; set; }
            /// <summary>
            /// Converts the commercial quantity to the taxable unit as Quantidade × commercial
            /// multiple ÷ taxable multiple, rounded to four places with Decimal.Round's default
            /// to-even midpoint rule. A multiple of 0, the decimal default when none was loaded, is
            /// read as 1, so the division never divides by zero. For example, 10 with multiples 60
            /// and 1 gives 600, and 1 with multiples 1 and 3 gives 0.3333.
            /// </summary>
            public Decimal QuantidadeTributavel
            {
                get
                {
                    var multiploComercial = MultiploUnidadeDeMedidaComercial == 0 ? 1 : MultiploUnidadeDeMedidaComercial;
                    var multiploTributavel = MultiploUnidadeDeMedidaTributavel == 0 ? 1 : MultiploUnidadeDeMedidaTributavel;
                    return Decimal.Round(Quantidade * multiploComercial / multiploTributavel, 4);
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public Decimal QuantidadeOriginal { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public Decimal ValorUnitario { get; set; }
            /// <summary>
            /// The inverse conversion for the unit price: ValorUnitario ÷ commercial multiple ×
            /// taxable multiple, rounded to ten places, again reading zero multiples as 1. Price
            /// 120 with multiples 60 and 1 gives 2, so 600 × 2 equals the 10 × 120 of the quantity
            /// example. The division comes first, so a non-terminating quotient is rounded by
            /// decimal arithmetic before the multiply and again at ten places.
            /// </summary>
            public Decimal ValorUnitarioDeTributacao
            {
                get
                {
                    var multiploComercial = MultiploUnidadeDeMedidaComercial == 0 ? 1 : MultiploUnidadeDeMedidaComercial;
                    var multiploTributavel = MultiploUnidadeDeMedidaTributavel == 0 ? 1 : MultiploUnidadeDeMedidaTributavel;
                    return Decimal.Round(ValorUnitario / multiploComercial * multiploTributavel, 10);
                }
            }

            /// <summary>
            /// Stored as given and not recomputed from Quantidade and ValorUnitario here. It is
            /// also the valorBem passed in ParametrosBaseDeCalculoIbsCbs.
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public Decimal ValorTotal { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public Decimal ValorDesconto { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public Decimal ValorIcms { get; set; }
            /// <summary>
            /// The deferred share is ValorIcms × PercDiferimentoIcms / 100, rounded to two places
            /// with the midpoint going to even. ValorIcms 180 at 33.33 gives 59.994, which becomes
            /// 59.99, so ValorIcmsDevido is 120.01. With a percentage of 0 nothing is deferred and
            /// the whole ICMS is due.
            /// </summary>
            public Decimal ValorIcmsDiferido { get { return Decimal.Round(ValorIcms * (PercDiferimentoIcms / 100), 2); } }
            public Decimal ValorIcmsDevido { get { return ValorIcms - ValorIcmsDiferido; } }
            /// <summary>
            /// Adds the ICMS actually due, ICMS-ST, IPI, PIS and COFINS. PIS-ST, COFINS-ST, the
            /// destination-state ICMS, the desonerated ICMS and ValorIpiDevido are not part of this
            /// sum.
            /// </summary>
            public Decimal ValorDosTributos { get { return ValorIcmsDevido + ValorIcmsSt + ValorIpi + ValorPis + ValorCofins; } }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public Decimal ValorIcmsSt { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public Decimal ValorIpi { get; set; }
            /// <summary>
            /// Excluded from serialization, so the value exists only in memory on each side. Copia
            /// still copies it, so clones keep the value.
            /// </summary>
            [IgnoreDataMember]
            public Decimal ValorIpiDevido { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public Decimal ValorPis { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public Decimal ValorPisSt { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public Decimal ValorCofins { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public Decimal ValorCofinsSt { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public Decimal ValorFrete { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public Decimal ValorSeguro { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public Decimal ValorOutrasDespesas { get; set; }

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public Decimal ValorAcrescimosEDescontos { get; set; }

            [DataMember(Name = "a", EmitDefaultValue = false)]
            public Decimal ValorLiquido { get; set; }

            [DataMember(Name = "b", EmitDefaultValue = false)]
            public Decimal? QuantidadeConfirmada { get; set; }

            [DataMember(Name = "c", EmitDefaultValue = false)]
            public Decimal? ValorUnitarioConfirmado { get; set; }

            /// <summary>
            /// For each of the three confirmed values, null means not yet confirmed. The
            /// invoice-level ValorLiquidoConfirmado and NumeroDeItensSemConfirmacao rely on null,
            /// not 0, to mark that state, and Copia does not carry any of the three.
            /// </summary>
            [DataMember(Name = "d", EmitDefaultValue = false)]
            public Decimal? ValorLiquidoConfirmado { get; set; }
            
            [DataMember(Name = "e", EmitDefaultValue = false)]
            public Int32? CfopSaida { get; set; }

            [DataMember(Name = "f", EmitDefaultValue = false)]
            public String AbreviaturaDaUnidadeDeMedida { get; set; }

            [DataMember(Name = "g", EmitDefaultValue = false)]
            public String NomeDoLocalDeArmazenagem { get; set; }

            [DataMember(Name = "h", EmitDefaultValue = false)]
            public String DescricaoDoContratoDeVendaDeGraos { get; set; }

            [DataMember(Name = "i", EmitDefaultValue = false)]
            public String NumeroDoContrato { get; set; }

            [DataMember(Name = "k", EmitDefaultValue = false)]
            public Int32 IdEmpresa { get; set; }

            /// <summary>
            /// An auto-property with no ToUtc, unlike the invoice's DataDeEmissao. Copia does not
            /// copy it, so a clone holds the default DateTime.
            /// </summary>
            [DataMember(Name = "l", EmitDefaultValue = false)]
            public DateTime DataDeEmissao { get; set; }

            [DataMember(Name = "m", EmitDefaultValue = false)]
            public String NumeroDoContratoDeServicos { get; set; }

            [DataMember(Name = "n", EmitDefaultValue = false)]
            public String NomeDoProjeto { get; set; }

            [DataMember(Name = "o", EmitDefaultValue = false)]
            public String CstIcms { get; set; }
            [DataMember(Name = "p", EmitDefaultValue = false)]
            public String CstPis { get; set; }
            [DataMember(Name = "q", EmitDefaultValue = false)]
            public String CstCofins { get; set; }
            [DataMember(Name = "r", EmitDefaultValue = false)]
            public String Csosn { get; set; }
            [DataMember(Name = "s", EmitDefaultValue = false)]
            public String ModalidadeBcIcms { get; set; }
            [DataMember(Name = "t", EmitDefaultValue = false)]
            public String ModalidadeBcIcmsSt { get; set; }
            [DataMember(Name = "u", EmitDefaultValue = false)]
            public Decimal ValorBcIcms  { get; set; }
            [DataMember(Name = "v", EmitDefaultValue = false)]
            public Decimal ValorBcIcmsSt  { get; set; }
            [DataMember(Name = "w", EmitDefaultValue = false)]
            public Decimal ValorBcPis  { get; set; }
            [DataMember(Name = "x", EmitDefaultValue = false)]
            public Decimal ValorBcPisSt  { get; set; }
            [DataMember(Name = "y", EmitDefaultValue = false)]
            public Decimal ValorBcCofins  { get; set; }
            [DataMember(Name = "z", EmitDefaultValue = false)]
            public Decimal ValorBcCofinsSt  { get; set; }
            [DataMember(Name = "a1", EmitDefaultValue = false)]
            public Decimal AliquotaIcms { get; set; }
            [DataMember(Name = "a2", EmitDefaultValue = false)]
            public Decimal AliquotaIcmsSt  { get; set; }
            [DataMember(Name = "a3", EmitDefaultValue = false)]
            public Decimal AliquotaPis  { get; set; }
            [DataMember(Name = "a4", EmitDefaultValue = false)]
            public Decimal AliquotaPisSt  { get; set; }
            [DataMember(Name = "a5", EmitDefaultValue = false)]
            public Decimal AliquotaCofins  { get; set; }
            [DataMember(Name = "a6", EmitDefaultValue = false)]
            public Decimal AliquotaCofinsSt { get; set; }
            
            [DataMember(Name = "a7", EmitDefaultValue = false)]
            public String MotivoDesoneracaoIcms { get; set; }
            [DataMember(Name = "a8", EmitDefaultValue = false)]
            public Decimal ValorBcIcmsDesonerado { get; set; }
            [DataMember(Name = "a9", EmitDefaultValue = false)]
            public Decimal AliquotaIcmsDesonerado { get; set; }
            [DataMember(Name = "a10", EmitDefaultValue = false)]
            public Decimal ValorIcmsDesonerado { get; set; }
            /// <summary>
            /// ValorIcmsDiferido reads this as a percentage and divides it by 100. Its range is not
            /// checked anywhere in this class.
            /// </summary>
            [DataMember(Name = "a11", EmitDefaultValue = false)]
            public Decimal PercDiferimentoIcms { get; set; }

            [DataMember(Name = "a12", EmitDefaultValue = false)]
            public Int32? IdRomaneio { get; set; }

            [DataMember(Name = "a13", EmitDefaultValue = false)]
            public String AbreviaturaDaUnidadeDeMedidaTributavel { get; set; }
            /// <summary>
            /// ItemDTO's two conversion properties read a multiple of 0 as 1, so a line without
            /// unit multiples converts one-to-one.
            /// </summary>
            [DataMember(Name = "a14", EmitDefaultValue = false)]
            public Decimal MultiploUnidadeDeMedidaComercial { get; set; }
            [DataMember(Name = "a15", EmitDefaultValue = false)]
            public Decimal MultiploUnidadeDeMedidaTributavel { get; set; }

            [DataMember(Name = "a16", EmitDefaultValue = false)]
            public String NomeDoImovelRural { get; set; }
            [DataMember(Name = "a17", EmitDefaultValue = false)]
            public String CodigoBeneficioFiscalUF { get; set; }
            [DataMember(Name = "a18", EmitDefaultValue = false)]
            public Int32? IdImovelRural { get; set; }

            [DataMember(Name = "a19", EmitDefaultValue = false)]
            public Boolean IsIsentoDeRetencoes { get; set; }

            [DataMember(Name = "a20", EmitDefaultValue = false)]
            public Decimal PercReducaoBcIcms { get; set; }

            [DataMember(Name = "a21", EmitDefaultValue = false)]
            public String CEnqIpi { get; set; }
            [DataMember(Name = "a22", EmitDefaultValue = false)]
            public String CstIpi { get; set; }
            [DataMember(Name = "a23", EmitDefaultValue = false)]
            public Decimal AliquotaIpi { get; set; }

            [DataMember(Name = "a24", EmitDefaultValue = false)]
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }

            /// <summary>
            /// Copia does not copy ClassificacaoDoProduto, so a clone has it null.
            /// </summary>
            [DataMember(Name = "a25", EmitDefaultValue = false)]
            public ClassificacaoDeProdutoDTO ClassificacaoDoProduto { get; set; }

            [DataMember(Name = "a26", EmitDefaultValue = false)]
            public CodificacaoContabilDTO CodificacaoDoCredito { get; set; }

            [DataMember(Name = "a27", EmitDefaultValue = false)]
            public CodificacaoContabilDTO CodificacaoDoDebito { get; set; }
            
            /// <summary>
            /// Has no initializer, so it may be null. Copia keeps null as null, and an empty list
            /// becomes a new empty list.
            /// </summary>
            [DataMember(Name = "a28", EmitDefaultValue = false)]
            public List<LavouraDeOrigemDTO> LavourasDeOrigem { get; set; }
            
            [DataMember(Name = "a29", EmitDefaultValue = false)]
            public Decimal ValorBcIcmsUfDestino { get; set; }
            [DataMember(Name = "a30", EmitDefaultValue = false)]
            public Decimal AliquotaIcmsUfDestino { get; set; }
            [DataMember(Name = "a31", EmitDefaultValue = false)]
            public Decimal AliquotaIcmsInterestadual { get; set; }
            [DataMember(Name = "a32", EmitDefaultValue = false)]
            public Decimal ValorIcmsUfDestino { get; set; }

            /// <summary>
            /// Optional IBS/CBS/IS block for the item. Null means the item has none, which is what
            /// IsPossuiIbsCbs tests, and the invoice-level IBS/CBS sums then count the item as 0.
            /// </summary>
            [DataMember(Name = "a33", EmitDefaultValue = false)]
            public IbsCbsIsDTO IbsCbsIs { get; set; }

            /// <summary>
            /// Builds a fresh parameter object on every read from the item's current values, so
            /// edits to the item show on the next read, and changes made to the returned object do
            /// not flow back. The tax year comes from DateTime.Today on the local clock at the
            /// moment of reading, not from any invoice date. Insurance and other expenses merge
            /// into demaisImportancias, so 5 plus 3 gives 8. The selective tax falls back to 0 when
            /// any link of IbsCbsIs?.Is?.ValorIs yields null. Encargos, iss, juros, multas and
            /// outrosTributos are always zero.
            /// </summary>
            public ParametrosBaseDeCalculoIbsCbsDTO ParametrosBaseDeCalculoIbsCbs
            {
                get
                {
                    return new ParametrosBaseDeCalculoIbsCbsDTO
                    {
                        anoFatoGerador = DateTime.Today.Year,
                        cofins = ValorCofins,
                        demaisImportancias = ValorSeguro + ValorOutrasDespesas,
                        encargos = decimal.Zero,
                        frete = ValorFrete,
                        icms = ValorIcms,
                        impostoSeletivo = IbsCbsIs?.Is?.ValorIs ?? decimal.Zero,
                        iss = decimal.Zero,
                        juros = decimal.Zero,
                        multas = decimal.Zero,
                        outrosTributos = decimal.Zero,
                        pis = ValorPis,
                        valorBem = ValorTotal
                    };
                }
            }

            /// <summary>
            /// Kept out of serialization and not assigned by Copia, so it stays only on the
            /// instance it was set on.
            /// </summary>
            [IgnoreDataMember]
            public MovimentoDeEstoqueDTO BaixaDeEstoque { get; set; }

            #region MétodosEstáticos

            /// <summary>
            /// Returns a new ItemDTO filled by Copia, so it carries exactly the members Copia
            /// assigns and leaves the rest at their defaults.
            /// </summary>
            public ItemDTO Clona()
            {
                var destino = new ItemDTO();
                Copia(this, destino);
                return destino;
            }

            /// <summary>
            /// Overwrites members of an existing destino from origem, and both arguments must be
            /// non-null. Lote, ItemDeEstoque and each crop origin become fresh instances through
            /// their Clona methods; the two codifications and IbsCbsIs go through their own types'
            /// Clona; absent ones stay null. IdNota, DataDeEmissao, the three confirmed values,
            /// ClassificacaoDoProduto, BaixaDeEstoque and the PropertyChanged subscribers are not
            /// assigned and keep destino's own values.
            /// </summary>
            public static void Copia(ItemDTO origem, ItemDTO destino)
            {
                destino.AbreviaturaDaUnidadeDeMedida = origem.AbreviaturaDaUnidadeDeMedida;
                destino.CfopSaida = origem.CfopSaida;
                destino.CodigoBeneficioFiscalUF = origem.CodigoBeneficioFiscalUF;
                destino.NomeDoImovelRural = origem.NomeDoImovelRural;
                destino.Especificacoes = origem.Especificacoes;
                destino.Id = origem.Id;
                destino.IdImovelRural = origem.IdImovelRural;
                destino.InformacoesAdicionais = origem.InformacoesAdicionais;
                // Lote?.Clona gives a separate lot whose TimeStamp array is also duplicated, so
                // edits to the copy's lot do not reach the source.
                destino.Lote = origem.Lote?.Clona();
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
                destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
                destino.IdContratoDeServicos = origem.IdContratoDeServicos;
                destino.IdContratoDeVendaDeGraos = origem.IdContratoDeVendaDeGraos;
                destino.IdRomaneio = origem.IdRomaneio;
                destino.DescricaoDoContratoDeVendaDeGraos = origem.DescricaoDoContratoDeVendaDeGraos;
                destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
                destino.NomeDoProjeto = origem.NomeDoProjeto;
                destino.NumeroDoContratoDeServicos = origem.NumeroDoContratoDeServicos;
                destino.PercDiferimentoIcms = origem.PercDiferimentoIcms;
                destino.Quantidade = origem.Quantidade;
                destino.QuantidadeOriginal = origem.QuantidadeOriginal;
                destino.ValorUnitario = origem.ValorUnitario;
                destino.ValorTotal = origem.ValorTotal;
                destino.ValorDesconto = origem.ValorDesconto;
                destino.ValorFrete = origem.ValorFrete;
                destino.ValorIpi = origem.ValorIpi;
                destino.ValorIpiDevido = origem.ValorIpiDevido;
                destino.ValorOutrasDespesas = origem.ValorOutrasDespesas;
                destino.ValorSeguro = origem.ValorSeguro;
                destino.ValorAcrescimosEDescontos = origem.ValorAcrescimosEDescontos;
                destino.ValorLiquido = origem.ValorLiquido;
                destino.NumeroDoContrato = origem.NumeroDoContrato;
                destino.CstIcms = origem.CstIcms;
                destino.CstPis = origem.CstPis;
                destino.CstCofins = origem.CstCofins;
                destino.Csosn = origem.Csosn;
                destino.ModalidadeBcIcms = origem.ModalidadeBcIcms;
                destino.ModalidadeBcIcmsSt = origem.ModalidadeBcIcmsSt;
                destino.ValorBcIcms = origem.ValorBcIcms;
                destino.ValorBcIcmsSt = origem.ValorBcIcmsSt;
                destino.ValorBcIcmsUfDestino = origem.ValorBcIcmsUfDestino;
                destino.ValorBcPis = origem.ValorBcPis;
                destino.ValorBcPisSt = origem.ValorBcPisSt;
                destino.ValorBcCofins = origem.ValorBcCofins;
                destino.ValorBcCofinsSt = origem.ValorBcCofinsSt;
                destino.AliquotaIcms = origem.AliquotaIcms;
                destino.AliquotaIcmsSt = origem.AliquotaIcmsSt;
                destino.AliquotaIcmsUfDestino = origem.AliquotaIcmsUfDestino;
                destino.AliquotaIcmsInterestadual = origem.AliquotaIcmsInterestadual;
                destino.AliquotaPis = origem.AliquotaPis;
                destino.AliquotaPisSt = origem.AliquotaPisSt;
                destino.AliquotaCofins = origem.AliquotaCofins;
                destino.AliquotaCofinsSt = origem.AliquotaCofinsSt;
                destino.ValorIcms = origem.ValorIcms;
                destino.ValorIcmsSt = origem.ValorIcmsSt;
                destino.ValorIcmsUfDestino = origem.ValorIcmsUfDestino;
                destino.ValorPis = origem.ValorPis;
                destino.ValorPisSt = origem.ValorPisSt;
                destino.ValorCofins = origem.ValorCofins;
                destino.ValorCofinsSt = origem.ValorCofinsSt;
                destino.MotivoDesoneracaoIcms = origem.MotivoDesoneracaoIcms;
                destino.ValorBcIcmsDesonerado = origem.ValorBcIcmsDesonerado;
                destino.AliquotaIcmsDesonerado = origem.AliquotaIcmsDesonerado;
                destino.ValorIcmsDesonerado = origem.ValorIcmsDesonerado;
                // The item's own TimeStamp array is assigned by reference, so source and copy
                // share one array. This differs from LoteDTO.Copia, which duplicates the array
                // with ToArray.
                destino.TimeStamp = origem.TimeStamp;
                destino.AbreviaturaDaUnidadeDeMedidaTributavel = origem.AbreviaturaDaUnidadeDeMedidaTributavel;
                destino.MultiploUnidadeDeMedidaComercial = origem.MultiploUnidadeDeMedidaComercial;
                destino.MultiploUnidadeDeMedidaTributavel = origem.MultiploUnidadeDeMedidaTributavel;
                destino.CodificacaoDoDebito = origem.CodificacaoDoDebito?.Clona();
                destino.CodificacaoDoCredito = origem.CodificacaoDoCredito?.Clona();
                destino.IsIsentoDeRetencoes = origem.IsIsentoDeRetencoes;
                destino.PercReducaoBcIcms = origem.PercReducaoBcIcms;
                destino.CEnqIpi = origem.CEnqIpi;
                destino.CstIpi = origem.CstIpi;
                destino.AliquotaIpi = origem.AliquotaIpi;
                destino.ItemDeEstoque = origem.ItemDeEstoque?.Clona();
                // Each crop-origin entry is cloned into a new list, so adding or removing entries
                // on the copy leaves the source list unchanged.
                destino.LavourasDeOrigem = origem.LavourasDeOrigem?.Select(l => l.Clona()).ToList();
                destino.IbsCbsIs = origem.IbsCbsIs?.Clona();
            }

            #endregion
        }

        /// <summary>
        /// One instalment of the invoice's receivable, with amount, received amount, withholdings
        /// and an optional forecast link. Its due date goes through ToUtc like the invoice dates.
        /// </summary>
        public class DuplicataDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdContaAReceber { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public String NumeroParcela { get; set; }

            DateTime dataVencimento;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set { dataVencimento = value.ToUtc(); }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Decimal Valor { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Decimal ValorRecebido { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Decimal ValorDasRetencoes { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Int32? IdPrevisao { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public String FormaDeBaixaDaPrevisao { get; set; }
        }

        /// <summary>
        /// Shipping volume count, kind and weights. Every field except the two ids is nullable or a
        /// string, so an unset count or weight stays distinct from 0.
        /// </summary>
        public class VolumeDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32? Quantidade { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String Especie { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public Decimal? PesoBruto { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Decimal? PesoLiquido { get; set; }
        }

        /// <summary>
        /// An event recorded against the invoice: status code, event type and name, protocol
        /// number, a timestamp routed through ToUtc, the access key, and the raw XML kept as a
        /// string.
        /// </summary>
        public class EventoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public String CodigoSituacao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String TipoDeEvento { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public String NomeEvento { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public String NumeroProtocolo { get; set; }

            DateTime dataEHora;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime DataEHora
            {
                get { return dataEHora; }
                set { dataEHora = value.ToUtc(); }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public String ChaveDeAcesso { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public String ArquivoXml { get; set; }
        }

        /// <summary>
        /// Links the invoice to another document by access key only; there is no Clona or Copia for
        /// it.
        /// </summary>
        public class NotaReferenciadaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public String ChaveDeAcesso { get; set; }
        }

        /// <summary>
        /// Ties an item to a crop plot, with planted area, quantity and share. Copia assigns all
        /// nine members, and they are all value types or strings.
        /// </summary>
        public class LavouraDeOrigemDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 IdItemDeNota { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public Int32 IdLavoura { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public String CodigoDoTalhao { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public String NomeDaVariedade { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Decimal AreaPlantada { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Decimal Quantidade { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Decimal Percentagem { get; set; }

            #region MétodosEstáticos

            public static void Copia(LavouraDeOrigemDTO origem, LavouraDeOrigemDTO destino)
            {
                destino.AreaPlantada = origem.AreaPlantada;
                destino.CodigoDoTalhao = origem.CodigoDoTalhao;
                destino.Id = origem.Id;
                destino.IdItemDeNota = origem.IdItemDeNota;
                destino.IdLavoura = origem.IdLavoura;
                destino.IdNota = origem.IdNota;
                destino.NomeDaVariedade = origem.NomeDaVariedade;
                destino.Percentagem = origem.Percentagem;
                destino.Quantidade = origem.Quantidade;
            }

            public LavouraDeOrigemDTO Clona()
            {
                var destino = new LavouraDeOrigemDTO();
                Copia(this, destino);
                return destino;
            }

            #endregion
        }

        /// <summary>
        /// Snapshot of the stock item attached to a line: codes, NCM, GTIN, CEST, ANP data and
        /// flags for lot control and selective tax.
        /// </summary>
        public class ItemDeEstoqueDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public String Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 IdGrupo { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String Referencia { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public Boolean IsControlarEstoquePorLote { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Int32? IdContaDeEstoque { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Int32? IdCultura { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Int32 IdUnidadeDeMedida { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public String CodigoNcm { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public String Gtin { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public String Cest { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public String OrigemMercadoria { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public String CodigoAnp { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public String NomeAnp { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public Decimal AliquotaIcmsAdRem { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public Boolean IsIncideIS { get; set; }

            #region MétodosEstáticos

            /// <summary>
            /// Assigns all sixteen members, and they are all value types or strings, so a Clona
            /// result shares nothing mutable with its source.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
            {
                destino.AliquotaIcmsAdRem = origem.AliquotaIcmsAdRem;
                destino.Cest = origem.Cest;
                destino.CodigoAnp = origem.CodigoAnp;
                destino.CodigoNcm = origem.CodigoNcm;
                destino.Gtin = origem.Gtin;
                destino.Id = origem.Id;
                destino.IdContaDeEstoque = origem.IdContaDeEstoque;
                destino.IdCultura = origem.IdCultura;
                destino.IdGrupo = origem.IdGrupo;
                destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
                destino.IsControlarEstoquePorLote = origem.IsControlarEstoquePorLote;
                destino.IsIncideIS = origem.IsIncideIS;
                destino.Nome = origem.Nome;
                destino.NomeAnp = origem.NomeAnp;
                destino.OrigemMercadoria = origem.OrigemMercadoria;
                destino.Referencia = origem.Referencia;
            }

            public ItemDeEstoqueDTO Clona()
            {
                var destino = new ItemDeEstoqueDTO();
                Copia(this, destino);
                return destino;
            }

            #endregion
        }

        /// <summary>
        /// Lot number, row version and expiry date. The expiry date goes through ToUtc on every
        /// assignment.
        /// </summary>
        public class LoteDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Byte[] TimeStamp { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public String Numero { get; set; }

            DateTime? dataDeValidade;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataDeValidade
            {
                get { return dataDeValidade; }
                set { dataDeValidade = value.ToUtc(); }
            }

            #region MétodosEstáticos

            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                // Assigning through the DataDeValidade property runs ToUtc again on a value that
                // the source already converted.
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray makes a new byte array, so changing bytes in the copy's TimeStamp leaves
                // the source untouched. A null TimeStamp stays null through the ?. operator.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }

            public LoteDTO Clona()
            {
                var destino = new LoteDTO();
                Copia(this, destino);
                return destino;
            }

            #endregion
        }

        /// <summary>
        /// Has no initializer and is null until assigned, unlike Itens, so callers must check it
        /// before enumerating.
        /// </summary>
        [DataMember(Name = "b7", EmitDefaultValue = false)]
        public List<RetencaoDTO> Retencoes { get; set; }

        /// <summary>
        /// A withholding applied to the invoice, with debit account, name, percentage and value.
        /// Copia assigns all six members, and they are all value types or strings.
        /// </summary>
        public class RetencaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdNota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 IdContaDebito { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public String NomeDaRetencao { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public Decimal Percentagem { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Decimal Valor { get; set; }

            #region MétodosEstáticos

            public RetencaoDTO Clona()
            {
                var destino = new RetencaoDTO();
                Copia(this, destino);
                return destino;
            }

            public static void Copia(RetencaoDTO origem, RetencaoDTO destino)
            {
                destino.Id = origem.Id;
                destino.IdNota = origem.IdNota;
                destino.IdContaDebito = origem.IdContaDebito;
                destino.NomeDaRetencao = origem.NomeDaRetencao;
                destino.Percentagem = origem.Percentagem;
                destino.Valor = origem.Valor;
            }

            #endregion
        }

        /// <summary>
        /// Stored as given; this class does not sum it from Retencoes or from the instalments'
        /// ValorDasRetencoes.
        /// </summary>
        [DataMember(Name = "b8", EmitDefaultValue = false)]
        public Decimal ValorTotalDasRetencoes { get; set; }

        /// <summary>
        /// Sums ValorIcmsSt, not ValorIcms, over items whose CstIcms equals the code of
        /// CstIcmsVO.SubstituicaoTributaria10. String == compares ordinally and is case-sensitive,
        /// so a code with extra spaces does not match. Items with 12 and 8 under that CST plus one
        /// with 5 under another CST give 20, and no matching item gives 0.
        /// </summary>
        public Decimal ValorIcms10
        {
            get { return Itens.Where(i => i.CstIcms == CstIcmsVO.SubstituicaoTributaria10.Codigo).Sum(i => i.ValorIcmsSt); }
        }

        [DataMember(Name = "b9", EmitDefaultValue = false)]
        public Decimal ValorTotalParaRecebimento { get; set; }

        [DataMember(Name = "c1", EmitDefaultValue = false)]
        public DadosAgropecuariosNFeDTO DadosAgropecuarios { get; set; }

        [DataMember(Name = "c2", EmitDefaultValue = false)]
        public NaturezaDeOperacaoDTO NaturezaDeOperacao { get; set; }

        /// <summary>
        /// Excluded from the contract. Nothing in this class derives it from DadosAgropecuarios or
        /// the reverse, so code that fills one has to keep the other consistent.
        /// </summary>
        [IgnoreDataMember]
        public String DadosAgropecuariosSerializados { get; set; }

        /// <summary>
        /// Lazy cache for IBSCBSTot: it is created on the first read with a reference to this
        /// invoice and reused afterwards. Caching does not freeze any values, because the nested
        /// properties read nota.Itens on every access, and that includes a list assigned later.
        /// </summary>
        IBSCBSTotDTO ibsCbsTot;
        public IBSCBSTotDTO IBSCBSTot => ibsCbsTot ?? (ibsCbsTot = new IBSCBSTotDTO(this));

        /// <summary>
        /// True as soon as one item carries an IbsCbsIs block. An empty Itens gives false.
        /// </summary>
        public bool IsPossuiIbsCbs => Itens.Any(i => i.IbsCbsIs != null);

        /// <summary>
        /// Agricultural data for the invoice, where Tipo says which of the two payloads applies.
        /// Both payloads are stored and copied whatever Tipo holds.
        /// </summary>
        public class DadosAgropecuariosNFeDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public String Tipo { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public List<DefensivoDTO> Defensivos { get; set; }
            /// <summary>
            /// Exact ordinal comparison with the literal, so a Tipo with any other spelling or
            /// casing makes both flags false.
            /// </summary>
            public Boolean IsDefensivos { get { return Tipo == "Defensivos"; } }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public GuiaDeTransitoDTO GuiaDeTransito { get; set; }
            /// <summary>
            /// The literal contains the accented â, so an unaccented value does not match.
            /// </summary>
            public Boolean IsGuiaDeTransito { get { return Tipo == "Guia de Trânsito"; } }

            /// <summary>
            /// Carries its own [DataContract], so only its [DataMember] properties take part in
            /// serialization.
            /// </summary>
            [DataContract]
            public class DefensivoDTO
            {
                [DataMember(Name = "A", EmitDefaultValue = false)]
                public String NumeroDoReceituario { get; set; }

                [DataMember(Name = "B", EmitDefaultValue = false)]
                public String CpfDoResponsavel { get; set; }

                #region MétodosEstáticos

                /// <summary>
                /// Both members are strings, so this plain assignment is enough to give a Clona
                /// result that is independent of its source.
                /// </summary>
                public static void Copia(DefensivoDTO origem, DefensivoDTO destino)
                {
                    destino.NumeroDoReceituario = origem.NumeroDoReceituario;
                    destino.CpfDoResponsavel = origem.CpfDoResponsavel;
                }

                public DefensivoDTO Clona()
                {
                    var destino = new DefensivoDTO();
                    Copia(this, destino);
                    return destino;
                }

                #endregion
            }

            [DataContract]
            public class GuiaDeTransitoDTO
            {
                [DataMember(Name = "A", EmitDefaultValue = false)]
                public Int32 Tipo { get; set; }

                [DataMember(Name = "B", EmitDefaultValue = false)]
                public String UFDeEmissao { get; set; }

                [DataMember(Name = "C", EmitDefaultValue = false)]
                public String Serie { get; set; }

                [DataMember(Name = "D", EmitDefaultValue = false)]
                public String Numero { get; set; }

                #region MétodosEstáticos


                /// <summary>
                /// Copies the numeric guide type and the three strings; nothing here is shared by
                /// reference in a way that could change.
                /// </summary>
                public static void Copia(GuiaDeTransitoDTO origem, GuiaDeTransitoDTO destino)
                {
                    destino.Tipo = origem.Tipo;
                    destino.UFDeEmissao = origem.UFDeEmissao;
                    destino.Serie = origem.Serie;
                    destino.Numero = origem.Numero;
                }

                public GuiaDeTransitoDTO Clona()
                {
                    var destino = new GuiaDeTransitoDTO();
                    Copia(this, destino);
                    return destino;
                }

                #endregion
            }

            #region MétodosEstáticos

            /// <summary>
            /// Copies Tipo and replaces both payloads with clones. Each pesticide entry is cloned
            /// into a new list and the transit guide gets its own instance, while null payloads
            /// stay null.
            /// </summary>
            public static void Copia(DadosAgropecuariosNFeDTO origem, DadosAgropecuariosNFeDTO destino)
            {
                destino.Tipo = origem.Tipo;
                destino.Defensivos = origem.Defensivos?.Select(d => d.Clona()).ToList();
                destino.GuiaDeTransito = origem.GuiaDeTransito?.Clona();
            }

            public DadosAgropecuariosNFeDTO Clona()
            {
                var destino = new DadosAgropecuariosNFeDTO();
                Copia(this, destino);
                return destino;
            }

            #endregion
        }

        /// <summary>
        /// Root of the IBS/CBS totals. It holds the invoice and builds the GIBS and GCBS groups
        /// once in the constructor, all with that same invoice reference. Every total is a sum over
        /// nota.Itens computed on read, and an item without the nested block in question adds 0.
        /// </summary>
        public class IBSCBSTotDTO
        {
            private readonly NotaFiscalDeSaidaDTO nota;

            public IBSCBSTotDTO(NotaFiscalDeSaidaDTO nota)
            {
                this.nota = nota;
                GIBS = new GIBS(nota);
                GCBS = new GCBS(nota);
            }

            /// <summary>
            /// Sums the regular-regime IBS/CBS base across items, counting any null link from
            /// IbsCbsIs down to IbsCbsRegimeGeral as 0. Items with bases 100 and 250 plus one
            /// without IBS/CBS data give 350.
            /// </summary>
            public decimal VBCIBSCBS => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.ValorBcIbsCbs ?? decimal.Zero);

            public GIBS GIBS { get; }
            public GCBS GCBS { get; }
        }

        /// <summary>
        /// IBS group. Its state and municipal subgroups are built in the constructor from the same
        /// invoice, and its own totals sum the item IBS value and the presumed-credit amounts.
        /// </summary>
        public class GIBS
        {
            private readonly NotaFiscalDeSaidaDTO nota;

            public GIBS(NotaFiscalDeSaidaDTO nota)
            {
                this.nota = nota;
                GIBSUF = new GIBSUF(nota);
                GIBSMun = new GIBSMun(nota);
            }

            public GIBSUF GIBSUF { get; }
            public GIBSMun GIBSMun { get; }

            public decimal VIBS => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.ValorIbs ?? decimal.Zero);

            /// <summary>
            /// The presumed credit is read from CreditoPresumidoOperacao, outside
            /// IbsCbsRegimeGeral, so an item can add to this total without adding to VIBS.
            /// </summary>
            public decimal VCredPres => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.CreditoPresumidoOperacao?.CreditoPresumidoIbs?.ValorCredito ?? decimal.Zero);

            /// <summary>
            /// Same path as VCredPres, but for the amount under suspensive condition. The two
            /// totals are kept separate and never added together here.
            /// </summary>
            public decimal VCredPresCondSus => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.CreditoPresumidoOperacao?.CreditoPresumidoIbs?.ValorCreditoCondicaoSuspensiva ?? decimal.Zero);
        }

        /// <summary>
        /// State share of IBS: deferral, returned tax and tax value, each summed from the IbsDaUF
        /// node of every item, with nulls counted as 0.
        /// </summary>
        public class GIBSUF
        {
            private readonly NotaFiscalDeSaidaDTO nota;

            public GIBSUF(NotaFiscalDeSaidaDTO nota)
            {
                this.nota = nota;
            }

            public decimal VDif => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDaUF?.Diferido?.ValorDiferimento ?? decimal.Zero);

            public decimal VDevTrib => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDaUF?.ValorDevolucaoTributo ?? decimal.Zero);

            /// <summary>
            /// Summed independently of GIBS.VIBS, which reads ValorIbs at the regime level instead
            /// of adding the state and municipal values.
            /// </summary>
            public decimal VIBSUF => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDaUF?.ValorTributo ?? decimal.Zero);

        }
        
        /// <summary>
        /// Municipal share of IBS. It mirrors GIBSUF but reads the IbsDoMunicipio node of each
        /// item.
        /// </summary>
        public class GIBSMun
        {
            private readonly NotaFiscalDeSaidaDTO nota;

            public GIBSMun(NotaFiscalDeSaidaDTO nota)
            {
                this.nota = nota;
            }

            public decimal VDif => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDoMunicipio?.Diferido?.ValorDiferimento ?? decimal.Zero);
            public decimal VDevTrib => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDoMunicipio?.ValorDevolucaoTributo ?? decimal.Zero);
            
            public decimal VIBSMun => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.IbsDoMunicipio?.ValorTributo ?? decimal.Zero);

        }

        /// <summary>
        /// CBS group. Deferral, returned tax and tax value come from the Cbs node under
        /// IbsCbsRegimeGeral, while the presumed credits come from CreditoPresumidoCbs under
        /// CreditoPresumidoOperacao, as in GIBS.
        /// </summary>
        public class GCBS
        {
            private readonly NotaFiscalDeSaidaDTO nota;

            public GCBS(NotaFiscalDeSaidaDTO nota)
            {
                this.nota = nota;
            }
            
            public decimal VDif => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.Cbs?.Diferido?.ValorDiferimento ?? decimal.Zero);
            public decimal VDevTrib => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.Cbs?.ValorDevolucaoTributo ?? decimal.Zero);
            public decimal VCBS => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.IbsCbsRegimeGeral?.Cbs?.ValorTributo ?? decimal.Zero);
            /// <summary>
            /// As on the IBS side, the presumed credit and its suspensive-condition amount are
            /// summed from separate fields and kept apart. An item without CreditoPresumidoOperacao
            /// adds 0 to both.
            /// </summary>
            public decimal VCredPres => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.CreditoPresumidoOperacao?.CreditoPresumidoCbs?.ValorCredito ?? decimal.Zero);
            public decimal VCredPresCondSus => nota.Itens.Sum(i => i.IbsCbsIs?.IbsCbs?.CreditoPresumidoOperacao?.CreditoPresumidoCbs?.ValorCreditoCondicaoSuspensiva ?? decimal.Zero);

        }
    }
}
