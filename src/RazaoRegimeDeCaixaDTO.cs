/*
 * Carries header strings (account description, names of companies, business units and cost
 * centers, period) and a list of nested Detalhe rows held in an ExtendedBindingList. The
 * constructor assigns an empty list, so SaldoInicial can be read at once and yields null until a
 * row is flagged. Setters skip equal values and notify only on real changes; the outer class
 * forwards to the inherited OnPropertyChanged while Detalhe raises its own event. Detalhe computes
 * Natureza and Valor from its credit and debit amounts, so those amount setters also announce the
 * derived names. No serialization attributes are applied here.
 */
using Infra.Type;
using System;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Header strings and row list, with change notification inherited from DTOBase.
    /// </summary>
    public class RazaoRegimeDeCaixaDTO : DTOBase
    {
        private string _DescricaoDaContaContabil;
        private string _NomesDasEmpresas;
        private string _NomesDasUnidadesDeNegocios;
        private string _NomesDosCentrosDeCustos;
        private string _Periodo;
        /// <summary>
        /// Set by the constructor, so it is non-null unless a caller later assigns null.
        /// </summary>
        private ExtendedBindingList<Detalhe> _Detalhes;

        public string DescricaoDaContaContabil
        {
            get
            {
                return _DescricaoDaContaContabil;
            }
            set
            {
                // Ordinal, null-accepting comparison; unchanged text raises nothing, and the same
                // guard repeats in each string setter below.
                if (string.Equals(_DescricaoDaContaContabil, value))
                {
                    return;
                }

                _DescricaoDaContaContabil = value;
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

        public ExtendedBindingList<Detalhe> Detalhes
        {
            get
            {
                return _Detalhes;
            }
            set
            {
                // Assigning the instance already held raises nothing, so listeners see changes of
                // contents only through the list itself.
                if (Equals(_Detalhes, value))
                {
                    return;
                }

                _Detalhes = value;
                // SaldoInicial depends on the list, so it is announced together with Detalhes on
                // each new list.
                RaiseOnPropertyChanged(ks.SaldoInicial);
                RaiseOnPropertyChanged(ks.Detalhes);
            }
        }

        public Detalhe SaldoInicial
        {
            get
            {
                // Scans in list order and returns the first row flagged IsSaldoInicial, or null
                // when none is; throws if Detalhes has been set to null.
                return Detalhes.FirstOrDefault(c => c.IsSaldoInicial);
            }
        }

        public RazaoRegimeDeCaixaDTO()
        {
            // Goes through the setter rather than the field, so even construction raises the
            // SaldoInicial and Detalhes notifications.
            Detalhes = new ExtendedBindingList<Detalhe>();
        }

        /// <summary>
        /// Row type with its own PropertyChanged event; unlike the IRPF Partida it has no
        /// data-contract attributes and derives Natureza instead of storing it.
        /// </summary>
        public class Detalhe : INotifyPropertyChanged
        {
            private DateTime? _Data;
            private int _IdLancamento;
            private string _Historico;
            private decimal? _ValorDebito;
            private decimal? _ValorCredito;
            private decimal? _ValorSaldo;
            private bool _IsSaldoInicial;
            private bool _IsSaldoFinal;

            public DateTime? Data
            {
                get
                {
                    return _Data;
                }
                set
                {
                    // Object.Equals on boxed nullables compares values, and null equals null, so
                    // clearing an already-empty date raises nothing.
                    if (Equals(_Data, value))
                    {
                        return;
                    }

                    _Data = value;
                    RaiseOnPropertyChanged(ks.Data);
                }
            }

            public int IdLancamento
            {
                get
                {
                    return _IdLancamento;
                }
                set
                {
                    if (_IdLancamento == value)
                    {
                        return;
                    }

                    _IdLancamento = value;
                    RaiseOnPropertyChanged(ks.IdLancamento);
                }
            }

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
                    // Valor is derived from both amounts; Natureza is not announced here because
                    // it reads only the credit.
                    RaiseOnPropertyChanged(ks.Valor);
                    RaiseOnPropertyChanged(ks.ValorDebito);
                }
            }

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
                    // Natureza and Valor both read ValorCredito, so a credit change announces both
                    // before ValorCredito itself.
                    RaiseOnPropertyChanged(ks.Natureza);
                    RaiseOnPropertyChanged(ks.Valor);
                    RaiseOnPropertyChanged(ks.ValorCredito);
                }
            }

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
            /// SaldoInicial on the outer class picks the first row with this flag set.
            /// </summary>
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

            public string Natureza
            {
                get
                {
                    // Only the credit decides: null or 0 gives "DEBITO", any other value, negative
                    // included, gives "CREDITO"; a credit of -5 yields "CREDITO" and a debit-only
                    // row yields "DEBITO".
                    return ValorCredito == null || ValorCredito == decimal.Zero ? "DEBITO" : "CREDITO";
                }
            }

            public decimal Valor
            {
                get
                {
                    // Credit is preferred whenever it has a value, even zero: credit null and
                    // debit 80 gives 80, credit 0 and debit 80 gives 0, both null gives 0.
                    return ValorCredito.HasValue ? ValorCredito.Value : ValorDebito.HasValue ? ValorDebito.Value : decimal.Zero;
                }
            }

            /// <summary>
            /// The field-targeted attribute keeps the compiler-generated delegate field, and with
            /// it the subscribers, out of formatter-based serialization.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaiseOnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // Reading the delegate into a local once means a handler removed on another thread
                // after the null check cannot cause a null invocation.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Forwards to the inherited OnPropertyChanged so the outer setters read like those of the
        /// nested class.
        /// </summary>
        protected void RaiseOnPropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
