/*
 * Carries a set of header strings (account description, names of companies, business units and
 * cost centers, period) and a list of entry rows of the nested type Partida. Every setter compares
 * the incoming value with the stored one and returns early when they are equal, so change
 * notifications fire only on real changes. The outer class sends its notifications through the
 * inherited OnPropertyChanged, while Partida raises its own PropertyChanged event. SaldoInicial is
 * not stored but read from the entry list, so replacing the list announces both names. Only
 * Partida carries data-contract attributes, with one-letter serialized member names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Header strings and entry list for one report, with change notification inherited from
    /// DTOBase; there is no constructor, so Partidas stays null until a caller assigns it.
    /// </summary>
    public class RazaoIRPFDTO : DTOBase
    {
        private string _DescricaoDaContaContabil;
        private string _NomesDasEmpresas;
        private string _NomesDasUnidadesDeNegocios;
        private string _NomesDosCentrosDeCustos;
        private string _Periodo;
        /// <summary>
        /// No initializer, so this is null on a fresh instance, which matters for SaldoInicial
        /// below.
        /// </summary>
        private List<Partida> _Partidas;

        public string DescricaoDaContaContabil
        {
            get
            {
                return _DescricaoDaContaContabil;
            }
            set
            {
                // string.Equals is ordinal and accepts nulls, so null-to-null or identical text
                // leaves the field and listeners untouched; the same guard pattern repeats in each
                // string setter.
                if (string.Equals(_DescricaoDaContaContabil, value))
                {
                    return;
                }

                _DescricaoDaContaContabil = value;
                // Raised only after the field is stored, so a handler that reads the property back
                // already sees the new value.
                RaiseOnPropertyChanged(ks.DescricaoDaContaContabil);
            }
        }

        public string NomesDasEmpresas
        {
            get
            {
                return _NomesDasEmpresas;
            }
            set
            {
                if (string.Equals(_NomesDasEmpresas, value))
                {
                    return;
                }

                _NomesDasEmpresas = value;
                RaiseOnPropertyChanged(ks.NomesDasEmpresas);
            }
        }

        public string NomesDasUnidadesDeNegocios
        {
            get
            {
                return _NomesDasUnidadesDeNegocios;
            }
            set
            {
                if (string.Equals(_NomesDasUnidadesDeNegocios, value))
                {
                    return;
                }

                _NomesDasUnidadesDeNegocios = value;
                RaiseOnPropertyChanged(ks.NomesDasUnidadesDeNegocios);
            }
        }

        public string NomesDosCentrosDeCustos
        {
            get
            {
                return _NomesDosCentrosDeCustos;
            }
            set
            {
                if (string.Equals(_NomesDosCentrosDeCustos, value))
                {
                    return;
                }

                _NomesDosCentrosDeCustos = value;
                RaiseOnPropertyChanged(ks.NomesDosCentrosDeCustos);
            }
        }

        public string Periodo
        {
            get
            {
                return _Periodo;
            }
            set
            {
                if (string.Equals(_Periodo, value))
                {
                    return;
                }

                _Periodo = value;
                RaiseOnPropertyChanged(ks.Periodo);
            }
        }

        public List<Partida> Partidas
        {
            get
            {
                return _Partidas;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning the
                // same list instance after changing its contents raises nothing, and in-place Add
                // or Remove on a List<T> raises nothing either.
                if (Equals(_Partidas, value))
                {
                    return;
                }

                _Partidas = value;
                // SaldoInicial is derived from the list, so it is announced along with Partidas
                // whenever the list instance changes.
                RaiseOnPropertyChanged(ks.SaldoInicial);
                RaiseOnPropertyChanged(ks.Partidas);
            }
        }

        /// <summary>
        /// Computed on each read rather than stored; Partidas must be non-null, since
        /// FirstOrDefault on a null source throws ArgumentNullException.
        /// </summary>
        public Partida SaldoInicial
        {
            get
            {
                // Returns the first entry flagged IsSaldoInicial in list order, or null when none
                // is flagged; if several are flagged, only the first is returned.
                return Partidas.FirstOrDefault(c => c.IsSaldoInicial);
            }
        }

        /// <summary>
        /// Opt-in data contract: only members marked DataMember are serialized, under the short
        /// names given in their attributes, and an empty Namespace keeps the elements unqualified.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "DC264", Namespace = "")]
        public class Partida : INotifyPropertyChanged
        {
            private DateTime? _Data;
            private int _IdLancamento;
            private int? _IdLancamentoBaixa;
            private int _IdPartida;
            private string _NumeroDocumento;
            private string _Historico;
            private decimal? _ValorDebito;
            private decimal? _ValorCredito;
            private decimal? _ValorSaldo;
            private bool _IsSaldoInicial;
            private bool _IsSaldoFinal;
            private string _Natureza;
            private string _ContraPartidas;
            private int _IdContaIRPF;

            /// <summary>
            /// EmitDefaultValue = false drops the member from the output when it holds its type
            /// default (null here, 0 for the int members, false for the bools), so a reader gets
            /// that default back for a missing element.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public DateTime? Data
            {
                get
                {
                    return _Data;
                }
                set
                {
                    // Object.Equals on two boxed nullables compares values, and two nulls count as
                    // equal, so setting null over null raises nothing.
                    if (Equals(_Data, value))
                    {
                        return;
                    }

                    _Data = value;
                    RaiseOnPropertyChanged(ks.Data);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdLancamento
            {
                get
                {
                    return _IdLancamento;
                }
                set
                {
                    // Plain value comparison; with EmitDefaultValue off, an IdLancamento of 0 is
                    // left out of the serialized form.
                    if (_IdLancamento == value)
                    {
                        return;
                    }

                    _IdLancamento = value;
                    RaiseOnPropertyChanged(ks.IdLancamento);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdLancamentoBaixa
            {
                get
                {
                    return _IdLancamentoBaixa;
                }
                set
                {
                    // Null and a stored id are distinct, so moving from 5 to null or from null to
                    // 5 both notify.
                    if (Equals(_IdLancamentoBaixa, value))
                    {
                        return;
                    }

                    _IdLancamentoBaixa = value;
                    RaiseOnPropertyChanged(ks.IdLancamentoBaixa);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdPartida
            {
                get
                {
                    return _IdPartida;
                }
                set
                {
                    if (_IdPartida == value)
                    {
                        return;
                    }

                    _IdPartida = value;
                    RaiseOnPropertyChanged(ks.IdPartida);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroDocumento
            {
                get
                {
                    return _NumeroDocumento;
                }
                set
                {
                    if (string.Equals(_NumeroDocumento, value))
                    {
                        return;
                    }

                    _NumeroDocumento = value;
                    RaiseOnPropertyChanged(ks.NumeroDocumento);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "F", EmitDefaultValue = false)]
            public string Historico
            {
                get
                {
                    return _Historico;
                }
                set
                {
                    if (string.Equals(_Historico, value))
                    {
                        return;
                    }

                    _Historico = value;
                    RaiseOnPropertyChanged(ks.Historico);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? ValorDebito
            {
                get
                {
                    return _ValorDebito;
                }
                set
                {
                    if (Equals(_ValorDebito, value))
                    {
                        return;
                    }

                    _ValorDebito = value;
                    // Valor is derived from both amounts, so a debit change also announces Valor
                    // before ValorDebito itself.
                    RaiseOnPropertyChanged(ks.Valor);
                    RaiseOnPropertyChanged(ks.ValorDebito);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? ValorCredito
            {
                get
                {
                    return _ValorCredito;
                }
                set
                {
                    if (Equals(_ValorCredito, value))
                    {
                        return;
                    }

                    _ValorCredito = value;
                    // Same reason as the debit setter; credit wins in Valor, so a credit change
                    // can alter Valor even when a debit is present.
                    RaiseOnPropertyChanged(ks.Valor);
                    RaiseOnPropertyChanged(ks.ValorCredito);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorSaldo
            {
                get
                {
                    return _ValorSaldo;
                }
                set
                {
                    if (Equals(_ValorSaldo, value))
                    {
                        return;
                    }

                    _ValorSaldo = value;
                    RaiseOnPropertyChanged(ks.ValorSaldo);
                }
            }

            /// <summary>
            /// An unflagged row (false) is omitted from the serialized form because of
            /// EmitDefaultValue, and reads back as false.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "J", EmitDefaultValue = false)]
            public bool IsSaldoInicial
            {
                get
                {
                    return _IsSaldoInicial;
                }
                set
                {
                    if (_IsSaldoInicial == value)
                    {
                        return;
                    }

                    _IsSaldoInicial = value;
                    RaiseOnPropertyChanged(ks.IsSaldoInicial);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "K", EmitDefaultValue = false)]
            public bool IsSaldoFinal
            {
                get
                {
                    return _IsSaldoFinal;
                }
                set
                {
                    if (_IsSaldoFinal == value)
                    {
                        return;
                    }

                    _IsSaldoFinal = value;
                    RaiseOnPropertyChanged(ks.IsSaldoFinal);
                }
            }

            /// <summary>
            /// Stored text here, unlike the computed Natureza on the cash-basis Detalhe, so no
            /// amount setter announces it.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "L", EmitDefaultValue = false)]
            public string Natureza
            {
                get
                {
                    return _Natureza;
                }
                set
                {
                    if (string.Equals(_Natureza, value))
                    {
                        return;
                    }

                    _Natureza = value;
                    RaiseOnPropertyChanged(ks.Natureza);
                }
            }

            [System.Runtime.Serialization.DataMember(Name = "M", EmitDefaultValue = false)]
            public string ContraPartidas
            {
                get
                {
                    return _ContraPartidas;
                }
                set
                {
                    if (string.Equals(_ContraPartidas, value))
                    {
                        return;
                    }

                    _ContraPartidas = value;
                    RaiseOnPropertyChanged(ks.ContraPartidas);
                }
            }

            /// <summary>
            /// Excluded from the data contract, so after deserialization this is 0 and must be set
            /// again by the receiver if needed.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public int IdContaIRPF
            {
                get
                {
                    return _IdContaIRPF;
                }
                set
                {
                    if (_IdContaIRPF == value)
                    {
                        return;
                    }

                    _IdContaIRPF = value;
                    RaiseOnPropertyChanged(ks.IdContaIRPF);
                }
            }

            /// <summary>
            /// Single amount for the row, with no sign applied.
            /// </summary>
            public decimal Valor
            {
                get
                {
                    // Credit is preferred whenever it has a value, even zero: credit null and
                    // debit 150 gives 150, credit 0 and debit 150 gives 0, both null gives 0.
                    return ValorCredito.HasValue ? ValorCredito.Value : ValorDebito.HasValue ? ValorDebito.Value : decimal.Zero;
                }
            }

            /// <summary>
            /// The field-targeted attribute marks the compiler-generated delegate field as
            /// NonSerialized, so formatter-based serialization does not try to write the subscribed
            /// handlers.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaiseOnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // Copying the delegate to a local first means a handler removed on another thread
                // between the null check and the call cannot leave a null to invoke.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Gives the outer setters the same call shape as the nested class, forwarding to the
        /// inherited OnPropertyChanged.
        /// </summary>
        protected void RaiseOnPropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
