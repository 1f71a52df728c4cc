/*
 * Carries a set of grain freight records together with id-keyed lookup tables of companies, stock
 * items, clients, carriers, varieties, ledger accounts and cost centers. Each Item arrives with
 * only foreign-key ids. Denormaliza walks the list and replaces those ids with references into the
 * dictionaries, so Itens and the tables it indexes must be filled before it runs. Item and the
 * small lookup classes are data contracts with short member names, while the resolved references
 * and two extra fields stay out of serialization. Every Item setter skips unchanged values and
 * raises PropertyChanged otherwise, so bindings see each resolution Denormaliza performs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using Constants;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Container with no contract attributes of its own. Its list and dictionaries are plain
    /// properties, and nothing checks that they agree until Denormaliza indexes the tables, where a
    /// missing key first surfaces as an exception.
    /// </summary>
    public class FretesDeGraosDTO
    {
        /// <summary>
        /// The records to resolve. Denormaliza iterates this list directly, so it must be non-null
        /// when that method is called; an empty list makes the call a no-op.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// Each table is indexed by the matching Item id: IdEmpresa here, then IdItemDeEstoque,
        /// IdTransportadora and so on. Denormaliza matches only the dictionary key and never reads
        /// the Id stored inside the DTO, so an entry resolves by its key even if the two differ.
        /// </summary>
        public Dictionary<int, EmpresaDTO> Empresas { get; set; }
        public Dictionary<int, ItemDeEstoqueDTO> ItensDeEstoque { get; set; }
        public Dictionary<int, ClienteDTO> Clientes { get; set; }
        public Dictionary<int, TransportadoraDTO> Transportadoras { get; set; }
        public Dictionary<int, VariedadeDTO> Variedades { get; set; }
        public Dictionary<int, ContaContabilDTO> ContasContabeis { get; set; }
        public Dictionary<int, CentroDeCustosDTO> CentrosDeCustos { get; set; }

        /// <summary>
        /// Resolves each Item's ids to DTO references by dictionary indexing, in list order.
        /// Assignments go through the property setters, so each new reference raises
        /// PropertyChanged. Rerunning with the same tables raises nothing, because the setters
        /// compare the lookup DTOs by reference. If a lookup throws, earlier items stay resolved
        /// and the failing item is only partly resolved.
        /// </summary>
        public void Denormaliza()
        {
            foreach (Item i in Itens)
            {
                // The three required ids are indexed unconditionally. A key absent from its table
                // throws KeyNotFoundException, and a null table throws NullReferenceException. For
                // example, IdEmpresa 3 needs Empresas to contain key 3, and an IdEmpresa left at 0
                // needs key 0.
                i.Empresa = Empresas[i.IdEmpresa];
                i.ItemDeEstoque = ItensDeEstoque[i.IdItemDeEstoque];
                i.Transportadora = Transportadoras[i.IdTransportadora];
                // A null id yields a null reference without touching the table, so that table may
                // be null or empty when no item uses it. A non-null id missing from the table
                // still throws. For example, IdCliente null sets Cliente to null, while IdCliente
                // 7 requires Clientes[7].
                i.Cliente = i.IdCliente == null ? null : Clientes[i.IdCliente.Value];
                i.Variedade = i.IdVariedade == null ? null : Variedades[i.IdVariedade.Value];
                i.ContaContabil = i.IdContaContabil == null ? null : ContasContabeis[i.IdContaContabil.Value];
                i.CentroDeCustos = i.IdCentroDeCustos == null ? null : CentrosDeCustos[i.IdCentroDeCustos.Value];
            }
        }

        /// <summary>
        /// Member names on the wire come only from the Name values, so a C# property can be renamed
        /// freely, but changing or swapping Name strings breaks compatibility with data already
        /// written. With EmitDefaultValue false, members holding 0, null, false or
        /// default(DateTime) are omitted on write and left at their defaults on read.
        /// </summary>
        [DataContract(Name = "DC167", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            /// <summary>
            /// An Id of 0 is the default and is omitted from output, so a deserialized Item that
            /// lacks this member reads back as 0.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                // This setter shows the pattern used throughout: compare with the stored value,
                // return early when equal, otherwise store the value and raise PropertyChanged
                // with the property's name. Assigning the same value twice therefore raises at
                // most one notification.
                set
                {
                    if (id == value) return;
                    id = value;
                    FirePropertyChanged(nameof(Id));
                }
            }
            private int id;

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? NumeroRomaneioOrigem
            {
                get => numeroRomaneioOrigem;
                set
                {
                    // Lifted == on int? treats two nulls as equal and null versus 0 as different.
                    // Clearing 0 to null, or setting 0 over null, therefore raises
                    // PropertyChanged.
                    if (numeroRomaneioOrigem == value) return;
                    numeroRomaneioOrigem = value;
                    FirePropertyChanged(nameof(NumeroRomaneioOrigem));
                }
            }
            private int? numeroRomaneioOrigem;

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NumeroNotaFiscalOrigem
            {
                get => numeroNotaFiscalOrigem;
                set
                {
                    // Ordinal comparison is case-sensitive and treats null and empty as different.
                    // Replacing null with "" raises a notification, and so does a change of letter
                    // case alone.
                    if (string.Equals(numeroNotaFiscalOrigem, value, StringComparison.Ordinal)) return;
                    numeroNotaFiscalOrigem = value;
                    FirePropertyChanged(nameof(NumeroNotaFiscalOrigem));
                }
            }
            private string numeroNotaFiscalOrigem;

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataDaSaida
            {
                get => dataDaSaida;
                set
                {
                    // The early-return check compares the incoming value with the stored one
                    // before any conversion. DateTime.Equals looks only at ticks and ignores Kind,
                    // so a value with the same ticks but a different Kind counts as unchanged and
                    // is not stored.
                    if (DateTime.Equals(dataDaSaida, value)) return;
                    // The field receives the result of the ToUtc extension from
                    // Infra.TypeExtension, not the raw input. The getter returns whatever ToUtc
                    // produced.
                    dataDaSaida = value.ToUtc();
                    FirePropertyChanged(nameof(DataDaSaida));
                }
            }
            private DateTime dataDaSaida;

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDoMotorista
            {
                get => nomeDoMotorista;
                set
                {
                    if (string.Equals(nomeDoMotorista, value, StringComparison.Ordinal)) return;
                    nomeDoMotorista = value;
                    FirePropertyChanged(nameof(NomeDoMotorista));
                }
            }
            private string nomeDoMotorista;

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string PlacaDoVeiculo1
            {
                get => placaDoVeiculo1;
                set
                {
                    if (string.Equals(placaDoVeiculo1, value, StringComparison.Ordinal)) return;
                    placaDoVeiculo1 = value;
                    FirePropertyChanged(nameof(PlacaDoVeiculo1));
                }
            }
            private string placaDoVeiculo1;

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NumeroDoConhecimento
            {
                get => numeroDoConhecimento;
                set
                {
                    if (string.Equals(numeroDoConhecimento, value, StringComparison.Ordinal)) return;
                    numeroDoConhecimento = value;
                    FirePropertyChanged(nameof(NumeroDoConhecimento));
                }
            }
            private string numeroDoConhecimento;

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string SerieDoConhecimento
            {
                get => serieDoConhecimento;
                set
                {
                    if (string.Equals(serieDoConhecimento, value, StringComparison.Ordinal)) return;
                    serieDoConhecimento = value;
                    FirePropertyChanged(nameof(SerieDoConhecimento));
                }
            }
            private string serieDoConhecimento;

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDoContrato
            {
                get => numeroDoContrato;
                set
                {
                    if (string.Equals(numeroDoContrato, value, StringComparison.Ordinal)) return;
                    numeroDoContrato = value;
                    FirePropertyChanged(nameof(NumeroDoContrato));
                }
            }
            private string numeroDoContrato;

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string TipoDeOrigem
            {
                get => tipoDeOrigem;
                set
                {
                    if (string.Equals(tipoDeOrigem, value, StringComparison.Ordinal)) return;
                    tipoDeOrigem = value;
                    FirePropertyChanged(nameof(TipoDeOrigem));
                }
            }
            private string tipoDeOrigem;

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string NomeDoLocalDeOrigem
            {
                get => nomeDoLocalDeOrigem;
                set
                {
                    if (string.Equals(nomeDoLocalDeOrigem, value, StringComparison.Ordinal)) return;
                    nomeDoLocalDeOrigem = value;
                    FirePropertyChanged(nameof(NomeDoLocalDeOrigem));
                }
            }
            private string nomeDoLocalDeOrigem;

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public int PesoLiquidoOrigem
            {
                get => pesoLiquidoOrigem;
                set
                {
                    if (pesoLiquidoOrigem == value) return;
                    pesoLiquidoOrigem = value;
                    FirePropertyChanged(nameof(PesoLiquidoOrigem));
                }
            }
            private int pesoLiquidoOrigem;

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int PesoLiquidoDestino
            {
                get => pesoLiquidoDestino;
                set
                {
                    if (pesoLiquidoDestino == value) return;
                    pesoLiquidoDestino = value;
                    FirePropertyChanged(nameof(PesoLiquidoDestino));
                }
            }
            private int pesoLiquidoDestino;

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string FormaDeCalculoFrete
            {
                get => formaDeCalculoFrete;
                set
                {
                    if (string.Equals(formaDeCalculoFrete, value, StringComparison.Ordinal)) return;
                    formaDeCalculoFrete = value;
                    FirePropertyChanged(nameof(FormaDeCalculoFrete));
                }
            }
            private string formaDeCalculoFrete;

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int PesoBaseFrete
            {
                get => pesoBaseFrete;
                set
                {
                    if (pesoBaseFrete == value) return;
                    pesoBaseFrete = value;
                    FirePropertyChanged(nameof(PesoBaseFrete));
                }
            }
            private int pesoBaseFrete;

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal FretePorTonelada
            {
                get => fretePorTonelada;
                set
                {
                    // decimal.Equals compares numeric value, not scale, so 10.0m and 10.00m are
                    // equal. Assigning 10.00m over 10.0m returns early, keeps the old scale and
                    // raises nothing.
                    if (decimal.Equals(fretePorTonelada, value)) return;
                    fretePorTonelada = value;
                    FirePropertyChanged(nameof(FretePorTonelada));
                }
            }
            private decimal fretePorTonelada;

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal ValorBrutoFrete
            {
                get => valorBrutoFrete;
                set
                {
                    if (decimal.Equals(valorBrutoFrete, value)) return;
                    valorBrutoFrete = value;
                    FirePropertyChanged(nameof(ValorBrutoFrete));
                }
            }
            private decimal valorBrutoFrete;

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public int PesoBaseDescontoFrete
            {
                get => pesoBaseDescontoFrete;
                set
                {
                    if (pesoBaseDescontoFrete == value) return;
                    pesoBaseDescontoFrete = value;
                    FirePropertyChanged(nameof(PesoBaseDescontoFrete));
                }
            }
            private int pesoBaseDescontoFrete;

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal PrecoReferenciaDescontoFrete
            {
                get => precoReferenciaDescontoFrete;
                set
                {
                    if (decimal.Equals(precoReferenciaDescontoFrete, value)) return;
                    precoReferenciaDescontoFrete = value;
                    FirePropertyChanged(nameof(PrecoReferenciaDescontoFrete));
                }
            }
            private decimal precoReferenciaDescontoFrete;

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal ValorDescontoFrete
            {
                get => valorDescontoFrete;
                set
                {
                    if (decimal.Equals(valorDescontoFrete, value)) return;
                    valorDescontoFrete = value;
                    FirePropertyChanged(nameof(ValorDescontoFrete));
                }
            }
            private decimal valorDescontoFrete;

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal ValorLiquidoFrete
            {
                get => valorLiquidoFrete;
                set
                {
                    if (decimal.Equals(valorLiquidoFrete, value)) return;
                    valorLiquidoFrete = value;
                    FirePropertyChanged(nameof(ValorLiquidoFrete));
                }
            }
            private decimal valorLiquidoFrete;

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public int? IdAutorizacaoDePagamentoDoFrete
            {
                get => idAutorizacaoDePagamentoDoFrete;
                set
                {
                    if (idAutorizacaoDePagamentoDoFrete == value) return;
                    idAutorizacaoDePagamentoDoFrete = value;
                    FirePropertyChanged(nameof(IdAutorizacaoDePagamentoDoFrete));
                }
            }
            private int? idAutorizacaoDePagamentoDoFrete;

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public DateTime? DataFechamentoFrete
            {
                get => dataFechamento;
                set
                {
                    // The comparison goes through the property getter rather than the field, using
                    // Nullable Equals. Null against null returns early, while null against a
                    // value, or a value against null, falls through. As with DataDaSaida, the
                    // comparison uses the value before ToUtc is applied.
                    if (DataFechamentoFrete.Equals(value)) return;
                    // The backing field is named dataFechamento. Every value, null included, goes
                    // through the ToUtc extension for DateTime? before it is stored.
                    dataFechamento = value.ToUtc();
                    FirePropertyChanged(nameof(DataFechamentoFrete));
                }
            }
            private DateTime? dataFechamento;

            /// <summary>
            /// This id is non-nullable, so Denormaliza always indexes Empresas with it. Changing it
            /// after Denormaliza has run leaves Empresa pointing at the old entry until Denormaliza
            /// runs again.
            /// </summary>
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get => idEmpresa;
                set
                {
                    if (idEmpresa == value) return;
                    idEmpresa = value;
                    FirePropertyChanged(nameof(IdEmpresa));
                }
            }
            private int idEmpresa;

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public int IdItemDeEstoque
            {
                get => idItemDeEstoque;
                set
                {
                    if (idItemDeEstoque == value) return;
                    idItemDeEstoque = value;
                    FirePropertyChanged(nameof(IdItemDeEstoque));
                }
            }
            private int idItemDeEstoque;

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public int IdTransportadora
            {
                get => idTransportadora;
                set
                {
                    if (idTransportadora == value) return;
                    idTransportadora = value;
                    FirePropertyChanged(nameof(IdTransportadora));
                }
            }
            private int idTransportadora;

            /// <summary>
            /// Nullable, so Denormaliza maps a null id to a null Cliente. IdVariedade,
            /// IdContaContabil and IdCentroDeCustos below behave the same way.
            /// </summary>
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public int? IdCliente
            {
                get => idCliente;
                set
                {
                    if (idCliente == value) return;
                    idCliente = value;
                    FirePropertyChanged(nameof(IdCliente));
                }
            }
            private int? idCliente;

            [DataMember(Name = "b", EmitDefaultValue = false)]
            public int? IdVariedade
            {
                get => idVariedade;
                set
                {
                    if (idVariedade == value) return;
                    idVariedade = value;
                    FirePropertyChanged(nameof(IdVariedade));
                }
            }
            private int? idVariedade;

            [DataMember(Name = "c", EmitDefaultValue = false)]
            public int? IdContaContabil
            {
                get => idContaContabil;
                set
                {
                    if (idContaContabil == value) return;
                    idContaContabil = value;
                    FirePropertyChanged(nameof(IdContaContabil));
                }
            }
            private int? idContaContabil;

            [DataMember(Name = "d", EmitDefaultValue = false)]
            public int? IdCentroDeCustos
            {
                get => idCentroDeCustos;
                set
                {
                    if (idCentroDeCustos == value) return;
                    idCentroDeCustos = value;
                    FirePropertyChanged(nameof(IdCentroDeCustos));
                }
            }
            private int? idCentroDeCustos;

            [DataMember(Name = "e", EmitDefaultValue = false)]
            public bool IsContabilizarFreteSeHouver
            {
                get => isContabilizarFreteSeHouver;
                set
                {
                    // With EmitDefaultValue false, a false value is never written, so a reader
                    // sees true only when it was set and serialized.
                    if (isContabilizarFreteSeHouver == value) return;
                    isContabilizarFreteSeHouver = value;
                    FirePropertyChanged(nameof(IsContabilizarFreteSeHouver));
                }
            }
            private bool isContabilizarFreteSeHouver;

            [DataMember(Name = "f", EmitDefaultValue = false)]
            public string CodigoDoTalhao
            {
                get => codigoDoTalhao;
                set
                {
                    if (string.Equals(codigoDoTalhao, value, StringComparison.Ordinal)) return;
                    codigoDoTalhao = value;
                    FirePropertyChanged(nameof(CodigoDoTalhao));
                }
            }
            private string codigoDoTalhao;

            [DataMember(Name = "g", EmitDefaultValue = false)]
            public decimal? AreaDaLavoura
            {
                get => areaDaLavoura;
                set
                {
                    // Lifted == on decimal? compares values, so 5.0m and 5.00m count as equal,
                    // while null differs from 0.
                    if (areaDaLavoura == value) return;
                    areaDaLavoura = value;
                    FirePropertyChanged(nameof(AreaDaLavoura));
                }
            }
            private decimal? areaDaLavoura;

            [DataMember(Name = "h", EmitDefaultValue = false)]
            public string NomeDoLocalDeDestino
            {
                get => nomeDoLocalDeDestino;
                set
                {
                    if (string.Equals(nomeDoLocalDeDestino, value, StringComparison.Ordinal)) return;
                    nomeDoLocalDeDestino = value;
                    FirePropertyChanged(nameof(NomeDoLocalDeDestino));
                }
            }
            private string nomeDoLocalDeDestino;

            /// <summary>
            /// Not part of the data contract, so serialization neither writes nor reads it. After
            /// deserialization it holds 0 until code assigns it, and Safra below likewise stays
            /// null.
            /// </summary>
            [IgnoreDataMember]
            public int IdAnoAgricola
            {
                get => idAnoAgricola;
                set
                {
                    if (idAnoAgricola == value) return;
                    idAnoAgricola = value;
                    FirePropertyChanged(nameof(IdAnoAgricola));
                }
            }
            private int idAnoAgricola;

            [IgnoreDataMember]
            public string Safra
            {
                get => safra;
                set
                {
                    if (string.Equals(safra, value, StringComparison.Ordinal)) return;
                    safra = value;
                    FirePropertyChanged(nameof(Safra));
                }
            }
            private string safra;

            /// <summary>
            /// Denormaliza fills this from Empresas, and it is kept out of serialization. A
            /// deserialized Item therefore has it null until Denormaliza runs.
            /// </summary>
            [IgnoreDataMember]
            public EmpresaDTO Empresa
            {
                get => empresa;
                set
                {
                    // Static object.Equals returns true for two nulls and otherwise defers to the
                    // DTO's own Equals. The lookup DTOs define none, so this is reference
                    // equality, and a different instance with identical content still raises
                    // PropertyChanged.
                    if (Equals(empresa, value)) return;
                    empresa = value;
                    FirePropertyChanged(nameof(Empresa));
                }
            }
            private EmpresaDTO empresa;

            [IgnoreDataMember]
            public ItemDeEstoqueDTO ItemDeEstoque
            {
                get => itemDeEstoque;
                set
                {
                    if (Equals(itemDeEstoque, value)) return;
                    itemDeEstoque = value;
                    FirePropertyChanged(nameof(ItemDeEstoque));
                }
            }
            private ItemDeEstoqueDTO itemDeEstoque;

            [IgnoreDataMember]
            public ClienteDTO Cliente
            {
                get => cliente;
                set
                {
                    if (Equals(cliente, value)) return;
                    cliente = value;
                    FirePropertyChanged(nameof(Cliente));
                }
            }
            private ClienteDTO cliente;

            [IgnoreDataMember]
            public TransportadoraDTO Transportadora
            {
                get => transportadora;
                set
                {
                    if (Equals(transportadora, value)) return;
                    transportadora = value;
                    FirePropertyChanged(nameof(Transportadora));
                }
            }
            private TransportadoraDTO transportadora;

            [IgnoreDataMember]
            public VariedadeDTO Variedade
            {
                get => variedade;
                set
                {
                    if (Equals(variedade, value)) return;
                    variedade = value;
                    FirePropertyChanged(nameof(Variedade));
                }
            }
            private VariedadeDTO variedade;

            [IgnoreDataMember]
            public ContaContabilDTO ContaContabil
            {
                get => contaContabil;
                set
                {
                    if (Equals(contaContabil, value)) return;
                    contaContabil = value;
                    FirePropertyChanged(nameof(ContaContabil));
                }
            }
            private ContaContabilDTO contaContabil;

            [IgnoreDataMember]
            public CentroDeCustosDTO CentroDeCustos
            {
                get => centroDeCustos;
                set
                {
                    if (Equals(centroDeCustos, value)) return;
                    centroDeCustos = value;
                    FirePropertyChanged(nameof(CentroDeCustos));
                }
            }
            private CentroDeCustosDTO centroDeCustos;

            /// <summary>
            /// [field: NonSerialized] keeps the delegate field behind this event out of formatters
            /// that honor NonSerializedAttribute. Subscribers are therefore not serialized along
            /// with the item.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Protected, so derived classes can raise notifications with their own event args.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // The null-conditional invoke reads the delegate once. An item with no subscribers
                // raises nothing instead of throwing.
                PropertyChanged?.Invoke(this, eventArgs);
            }

            /// <summary>
            /// Every Item setter calls this after it writes the field, so handlers see the new
            /// value when they read the property.
            /// </summary>
            private void FirePropertyChanged(string propertyName)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Lookup type for Empresas. Its Id is serialized, but Denormaliza never reads it and
        /// matches by dictionary key instead.
        /// </summary>
        [DataContract(Name = "DC167a", Namespace = "")]
        public class EmpresaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC167b", Namespace = "")]
        public class ItemDeEstoqueDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC167c", Namespace = "")]
        public class ClienteDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC167d", Namespace = "")]
        public class TransportadoraDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            /// <summary>
            /// The only lookup type with a third member. As with the others, a null value here is
            /// omitted on write.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CnpjCpf { get; set; }
        }

        [DataContract(Name = "DC167e", Namespace = "")]
        public class VariedadeDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC167f", Namespace = "")]
        public class ContaContabilDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nullable, so the default that EmitDefaultValue false omits is null. A code of 0 is
            /// still written, unlike the int Id above, where 0 is dropped.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? CodigoReduzido { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Used only for the optional IdCentroDeCustos, so CentrosDeCustos may be null or empty
        /// when every item leaves that id null.
        /// </summary>
        [DataContract(Name = "DC167g", Namespace = "")]
        public class CentroDeCustosDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
