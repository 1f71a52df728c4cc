/*
 * Holds a list of Item records, each a bindable value holder that is serialized through a data
 * contract. Item keeps its values in private fields and exposes them through properties. Each
 * setter skips a value equal to the stored one, otherwise stores it and then raises
 * PropertyChanged with the property's name. Members are written under short single-letter names
 * and are left out when they hold their type's default. The two date properties pass through the
 * ToUtc extension before being stored.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The outer type only wraps the list and has no DataContract attribute of its own, unlike the
    /// nested Item.
    /// </summary>
    public class FretesDeComprasDTO
    {
        /// <summary>
        /// Itens has no initializer, so it stays null until a caller assigns a list, and code that
        /// reads it has to allow for that.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// The contract name DC166 and the empty namespace are what the serializer writes and
        /// expects, so changing either stops the type from matching data produced under the current
        /// names.
        /// </summary>
        [DataContract(Name = "DC166", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields start at their defaults (0, null, default DateTime) and are changed
            /// only through the setters below, which keeps every stored change paired with a
            /// notification.
            /// </summary>
            private DateTime _DataDeEntrada;
            private DateTime? _DataFechamento;
            private Int32 _Id;
            private Int32 _NumeroDoConhecimento;
            private Int32 _NumeroNotaFiscal;
            private Int32 _IdEmpresa;
            private string _NomeDaEmpresa;
            private string _NomesDosLocaisDeArmazenagem;
            private string _NomeDoFornecedor;
            private Int32 _IdTransportadora;
            private string _NomeDaTransportadora;
            private string _CpfCnpjDaTransportadora;
            private string _NomeDoMotorista;
            private string _PlacaDoVeiculo1;
            private Decimal _PesoLiquido;
            private Decimal _ValorPorTonelada;
            private Decimal _ValorTotalBruto;
            private Decimal _PesoBaseDesconto;
            private Decimal _PrecoDesconto;
            private Decimal _ValorDesconto;
            private Decimal _ValorTotalLiquido;
            private Int32? _IdAutorizacaoDePagamento;
            private string _NomeDaContaContabil;
            private string _NomeDoCentroDeCustos;
            private Int32? _IdOrigem;

            /// <summary>
            /// The field: target puts NonSerialized on the event's generated backing field, so
            /// serializers that honour that attribute leave the subscriber list out of the data.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// EmitDefaultValue = false drops a member from the output when it holds its default,
            /// so an Id of 0 is not written at all. On reading, an absent member leaves the field
            /// at that same default. The wire name is A, so renaming the property keeps the format
            /// but changing Name breaks it.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id
            {
                get => _Id;
                set
                {
                    // An equal value returns before storing or notifying, so assigning 5 twice in
                    // a row raises PropertyChanged once. Every setter in this class follows the
                    // same check, store, notify order.
                    if (_Id == value)
                        return;

                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            /// <summary>
            /// DataDeEntrada is not nullable, so an unset date is default(DateTime), and under
            /// EmitDefaultValue false it is left out of the output.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeEntrada
            {
                get => _DataDeEntrada;
                set
                {
                    // The check compares the incoming value, before conversion, against the stored
                    // value, which has already been through ToUtc.
                    if (_DataDeEntrada == value)
                        return;

                    // Whatever ToUtc from Infra.TypeExtension returns is what the getter later
                    // hands back, not the value the caller passed. Because these members are
                    // properties, the serializer sets them through these setters when reading. The
                    // check, the conversion and the notification therefore run during
                    // deserialization too.
                    _DataDeEntrada = value.ToUtc();
                    OnPropertyChanged(nameof(DataDeEntrada));
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32 NumeroDoConhecimento
            {
                get => _NumeroDoConhecimento;
                set
                {
                    if (_NumeroDoConhecimento == value)
                        return;

                    _NumeroDoConhecimento = value;
                    OnPropertyChanged(nameof(NumeroDoConhecimento));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public Int32 NumeroNotaFiscal
            {
                get => _NumeroNotaFiscal;
                set
                {
                    if (_NumeroNotaFiscal == value)
                        return;

                    _NumeroNotaFiscal = value;
                    OnPropertyChanged(nameof(NumeroNotaFiscal));
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public Int32 IdEmpresa
            {
                get => _IdEmpresa;
                set
                {
                    if (_IdEmpresa == value)
                        return;

                    _IdEmpresa = value;
                    OnPropertyChanged(nameof(IdEmpresa));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDaEmpresa
            {
                get => _NomeDaEmpresa;
                set
                {
                    // String == compares content ordinally, so a different instance with the same
                    // characters counts as unchanged and raises nothing. Assigning null over null
                    // also returns early.
                    if (_NomeDaEmpresa == value)
                        return;

                    _NomeDaEmpresa = value;
                    OnPropertyChanged(nameof(NomeDaEmpresa));
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomesDosLocaisDeArmazenagem
            {
                get => _NomesDosLocaisDeArmazenagem;
                set
                {
                    if (_NomesDosLocaisDeArmazenagem == value)
                        return;

                    _NomesDosLocaisDeArmazenagem = value;
                    OnPropertyChanged(nameof(NomesDosLocaisDeArmazenagem));
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDoFornecedor
            {
                get => _NomeDoFornecedor;
                set
                {
                    if (_NomeDoFornecedor == value)
                        return;

                    _NomeDoFornecedor = value;
                    OnPropertyChanged(nameof(NomeDoFornecedor));
                }
            }

            /// <summary>
            /// IdTransportadora is an Int32, so 0 is both the unset value and a value that is never
            /// emitted. A reader of the serialized data cannot tell the two apart.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Int32 IdTransportadora
            {
                get => _IdTransportadora;
                set
                {
                    if (_IdTransportadora == value)
                        return;

                    _IdTransportadora = value;
                    OnPropertyChanged(nameof(IdTransportadora));
                }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDaTransportadora
            {
                get => _NomeDaTransportadora;
                set
                {
                    if (_NomeDaTransportadora == value)
                        return;

                    _NomeDaTransportadora = value;
                    OnPropertyChanged(nameof(NomeDaTransportadora));
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string CpfCnpjDaTransportadora
            {
                get => _CpfCnpjDaTransportadora;
                set
                {
                    if (_CpfCnpjDaTransportadora == value)
                        return;

                    _CpfCnpjDaTransportadora = value;
                    OnPropertyChanged(nameof(CpfCnpjDaTransportadora));
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NomeDoMotorista
            {
                get => _NomeDoMotorista;
                set
                {
                    if (_NomeDoMotorista == value)
                        return;

                    _NomeDoMotorista = value;
                    OnPropertyChanged(nameof(NomeDoMotorista));
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string PlacaDoVeiculo1
            {
                get => _PlacaDoVeiculo1;
                set
                {
                    if (_PlacaDoVeiculo1 == value)
                        return;

                    _PlacaDoVeiculo1 = value;
                    OnPropertyChanged(nameof(PlacaDoVeiculo1));
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public Decimal PesoLiquido
            {
                get => _PesoLiquido;
                set
                {
                    // Decimal equality ignores scale, so setting 1.00m while 1.0m is held returns
                    // early and the stored value keeps its original scale.
                    if (_PesoLiquido == value)
                        return;

                    _PesoLiquido = value;
                    OnPropertyChanged(nameof(PesoLiquido));
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public Decimal ValorPorTonelada
            {
                get => _ValorPorTonelada;
                set
                {
                    if (_ValorPorTonelada == value)
                        return;

                    _ValorPorTonelada = value;
                    OnPropertyChanged(nameof(ValorPorTonelada));
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public Decimal ValorTotalBruto
            {
                get => _ValorTotalBruto;
                set
                {
                    // The totals are plain stored values: nothing here computes ValorTotalBruto,
                    // ValorDesconto or ValorTotalLiquido from weight and price. Changing
                    // PesoLiquido or ValorPorTonelada leaves the totals as they are.
                    if (_ValorTotalBruto == value)
                        return;

                    _ValorTotalBruto = value;
                    OnPropertyChanged(nameof(ValorTotalBruto));
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public Decimal PesoBaseDesconto
            {
                get => _PesoBaseDesconto;
                set
                {
                    if (_PesoBaseDesconto == value)
                        return;

                    _PesoBaseDesconto = value;
                    OnPropertyChanged(nameof(PesoBaseDesconto));
                }
            }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public Decimal PrecoDesconto
            {
                get => _PrecoDesconto;
                set
                {
                    if (_PrecoDesconto == value)
                        return;

                    _PrecoDesconto = value;
                    OnPropertyChanged(nameof(PrecoDesconto));
                }
            }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public Decimal ValorDesconto
            {
                get => _ValorDesconto;
                set
                {
                    if (_ValorDesconto == value)
                        return;

                    _ValorDesconto = value;
                    OnPropertyChanged(nameof(ValorDesconto));
                }
            }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public Decimal ValorTotalLiquido
            {
                get => _ValorTotalLiquido;
                set
                {
                    if (_ValorTotalLiquido == value)
                        return;

                    _ValorTotalLiquido = value;
                    OnPropertyChanged(nameof(ValorTotalLiquido));
                }
            }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public DateTime? DataFechamento
            {
                get => _DataFechamento;
                set
                {
                    // The lifted == on DateTime? treats null and null as equal and a date against
                    // null as different, so clearing a set date is stored and notified.
                    if (_DataFechamento == value)
                        return;

                    // Here ToUtc receives the nullable value, null included. Its result, whatever
                    // it makes of null, is what gets stored.
                    _DataFechamento = value.ToUtc();
                    OnPropertyChanged(nameof(DataFechamento));
                }
            }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public Int32? IdAutorizacaoDePagamento
            {
                get => _IdAutorizacaoDePagamento;
                set
                {
                    // Going from 3 to null or from null to 3 counts as a change, while null to
                    // null does not. A null is simply not written, because of EmitDefaultValue
                    // false.
                    if (_IdAutorizacaoDePagamento == value)
                        return;

                    _IdAutorizacaoDePagamento = value;
                    OnPropertyChanged(nameof(IdAutorizacaoDePagamento));
                }
            }

            /// <summary>
            /// The wire names run from A to V and then X and Y. A new member needs a Name not
            /// already used in this contract, since a duplicate makes the contract invalid for the
            /// serializer.
            /// </summary>
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public string NomeDaContaContabil
            {
                get => _NomeDaContaContabil;
                set
                {
                    if (_NomeDaContaContabil == value)
                        return;

                    _NomeDaContaContabil = value;
                    OnPropertyChanged(nameof(NomeDaContaContabil));
                }
            }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public string NomeDoCentroDeCustos
            {
                get => _NomeDoCentroDeCustos;
                set
                {
                    if (_NomeDoCentroDeCustos == value)
                        return;

                    _NomeDoCentroDeCustos = value;
                    OnPropertyChanged(nameof(NomeDoCentroDeCustos));
                }
            }

            /// <summary>
            /// IgnoreDataMember keeps IdOrigem out of the data in both directions, so after a round
            /// trip it is null. It still raises PropertyChanged like the other properties.
            /// </summary>
            [IgnoreDataMember]
            public Int32? IdOrigem
            {
                get => _IdOrigem;
                set
                {
                    if (_IdOrigem == value)
                        return;

                    _IdOrigem = value;
                    OnPropertyChanged(nameof(IdOrigem));
                }
            }

            /// <summary>
            /// The method is protected, so a derived class can raise notifications. The
            /// null-conditional invoke reads the delegate once and does nothing when there are no
            /// subscribers. Handlers run synchronously on the thread that called the setter, after
            /// the field already holds the new value.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
