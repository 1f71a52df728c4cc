/*
 * Carries a report of stock lots: the outer object holds only the Itens list. Each nested Item
 * holds one lot's ids, entry date, product, lot number, supplier, invoice number, received
 * quantity, expiry date, first and last use dates, and entry and exit quantities. Both classes use
 * the same lock-free subscription pattern, and each Item setter stores its value before notifying.
 * QuantidadeEmEstoque is entry minus exit, computed on every read. The setters of those two
 * quantities therefore announce it as well, keeping anything bound to the balance current.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Constants;
    using Infra;
    
    public class RelatorioDeLotesIngredientesParaRacoesDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// A public field rather than a property: replacing the list raises no PropertyChanged. The
        /// constructor does not create it, so a new instance has Itens null until a caller assigns
        /// a list.
        /// </summary>
        public List<RelatorioDeLotesIngredientesParaRacoesDTO.Item> Itens;



        /// <summary>
        /// Subscribers of the outer report only. Each Item keeps its own delegate, so listening
        /// here does not observe edits inside the items.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;



        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var initialValue = propertyChanged;
                PropertyChangedEventHandler comparand;
                PropertyChangedEventHandler newValue;

                // Retries until the delegate built from the snapshot is installed over an
                // unchanged field, so concurrent subscriptions are never overwritten.
                do
                {
                    comparand = initialValue;
                    newValue = (PropertyChangedEventHandler) Delegate.Combine(comparand, value);
                    initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                } while ((object)initialValue != comparand);
            }
            remove
            {
                var initialValue = propertyChanged;
                PropertyChangedEventHandler comparand;
                PropertyChangedEventHandler newValue;

                // Same loop for removal. Removing a handler that is not subscribed leaves the
                // delegate unchanged.
                do
                {
                    comparand = initialValue;
                    newValue = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                } while ((object)initialValue != comparand);
            }
        }




        public RelatorioDeLotesIngredientesParaRacoesDTO()
        {

        }




        /// <summary>
        /// Reads the field once into a local so a concurrent removal of the last handler cannot
        /// null it between the test and the call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// One report row. It is a standalone notifier with its own handler list, and its setters
        /// compare, store, then notify.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            private int idLote;

            private int idItemDeEstoque;

            private DateTime dataDeEntrada;

            private string nomeDoProduto;

            private string numeroDoLote;

            private string nomeDoFornecedor;

            private int numeroNotaFiscal;

            private decimal quantidadeRecebida;

            private DateTime? dataDeValidade;

            private DateTime? primeiroUso;

            private DateTime? ultimoUso;

            private decimal quantidadeEntrada;

            private decimal quantidadeSaida;

            /// <summary>
            /// Per-item handler list, left out by formatters that honor NonSerialized.
            /// </summary>
            [NonSerialized]
            private PropertyChangedEventHandler propertyChanged;



            public event PropertyChangedEventHandler PropertyChanged
            {
                add
                {
                    var initialValue = propertyChanged;
                    PropertyChangedEventHandler comparand;
                    PropertyChangedEventHandler newValue;

                    do
                    {
                        comparand = initialValue;
                        newValue = (PropertyChangedEventHandler) Delegate.Combine(comparand, value);
                        // Retried when another thread replaced the delegate between the read and
                        // this exchange, so both threads' handlers end up combined.
                        initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                    } while ((object)initialValue != comparand);
                }
                remove
                {
                    var initialValue = propertyChanged;
                    PropertyChangedEventHandler comparand;
                    PropertyChangedEventHandler newValue;

                    do
                    {
                        comparand = initialValue;
                        newValue = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                        // Delegate.Remove takes out the last matching occurrence. When nothing
                        // remains it yields null, which OnPropertyChanged treats as no
                        // subscribers.
                        initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                    } while ((object)initialValue != comparand);
                }
            }

            public int IdLote 
            { 
                get
                {
                    return idLote;
                }
                set
                {
                    var self = this;
                    if (idLote == value)
                        return;
                    
                    idLote = value;
                    self.OnPropertyChanged(ks.IdLote);
                }
            }

            public int IdItemDeEstoque 
            { 
                get
                {
                    return idItemDeEstoque;
                }
                set
                {
                    var self = this;
                    if (idItemDeEstoque == value)
                        return;
                    
                    idItemDeEstoque = value;
                    self.OnPropertyChanged(ks.IdItemDeEstoque);
                }
            }

            public DateTime DataDeEntrada 
            { 
                get
                {
                    return dataDeEntrada;
                }
                set
                {
                    var self = this;
                    // DateTime.Equals compares ticks only; a value differing just in Kind is
                    // treated as unchanged.
                    if (DateTime.Equals(dataDeEntrada, value))
                        return;
                    
                    dataDeEntrada = value;
                    self.OnPropertyChanged(ks.DataDeEntrada);
                }
            }

            public string NomeDoProduto 
            { 
                get
                {
                    return nomeDoProduto;
                }
                set
                {
                    var self = this;
                    if (string.Equals(nomeDoProduto, value, StringComparison.Ordinal))
                        return;
                    
                    nomeDoProduto = value;
                    self.OnPropertyChanged(ks.NomeDoProduto);
                }
            }

            public string NumeroDoLote 
            { 
                get
                {
                    return numeroDoLote;
                }
                set
                {
                    var self = this;
                    if (string.Equals(numeroDoLote, value, StringComparison.Ordinal))
                        return;
                    
                    numeroDoLote = value;
                    self.OnPropertyChanged(ks.NumeroDoLote);
                }
            }

            public string NomeDoFornecedor 
            { 
                get
                {
                    return nomeDoFornecedor;
                }
                set
                {
                    var self = this;
                    // Ordinal, case-sensitive comparison: "abc" to "ABC" is a change.
                    if (string.Equals(nomeDoFornecedor, value, StringComparison.Ordinal))
                        return;
                    
                    nomeDoFornecedor = value;
                    self.OnPropertyChanged(ks.NomeDoFornecedor);
                }
            }

            public int NumeroNotaFiscal 
            { 
                get
                {
                    return numeroNotaFiscal;
                }
                set
                {
                    var self = this;
                    if (numeroNotaFiscal == value)
                        return;
                    
                    numeroNotaFiscal = value;
                    self.OnPropertyChanged(ks.NumeroNotaFiscal);
                }
            }

            public decimal QuantidadeRecebida 
            { 
                get
                {
                    return quantidadeRecebida;
                }
                set
                {
                    var self = this;
                    // Value equality ignores scale: 5.0m over 5.00m raises nothing.
                    if (decimal.Equals(quantidadeRecebida, value))
                        return;
                    
                    quantidadeRecebida = value;
                    self.OnPropertyChanged(ks.QuantidadeRecebida);
                }
            }

            public DateTime? DataDeValidade 
            { 
                get
                {
                    return dataDeValidade;
                }
                set
                {
                    var self = this;
                    // Two nulls are equal. Null against a date, or two dates with different ticks,
                    // count as a change.
                    if (Nullable.Equals(dataDeValidade, value))
                        return;
                    
                    dataDeValidade = value;
                    self.OnPropertyChanged(ks.DataDeValidade);
                }
            }

            public DateTime? PrimeiroUso 
            { 
                get
                {
                    return primeiroUso;
                }
                set
                {
                    var self = this;
                    if (Nullable.Equals(primeiroUso, value))
                        return;
                    
                    primeiroUso = value;
                    self.OnPropertyChanged(ks.PrimeiroUso);
                }
            }

            public DateTime? UltimoUso 
            { 
                get
                {
                    return ultimoUso;
                }
                set
                {
                    var self = this;
                    if (Nullable.Equals(ultimoUso, value))
                        return;
                    
                    ultimoUso = value;
                    self.OnPropertyChanged(ks.UltimoUso);
                }
            }

            public decimal QuantidadeEntrada 
            { 
                get
                {
                    return quantidadeEntrada;
                }
                set
                {
                    var self = this;
                    if (decimal.Equals(quantidadeEntrada, value))
                        return;
                    
                    quantidadeEntrada = value;
                    // QuantidadeEmEstoque is raised first, but the field is already updated, so a
                    // handler reading it sees the new balance. With Saida 30, changing Entrada
                    // from 100 to 120 makes it report 90.
                    self.OnPropertyChanged(ks.QuantidadeEmEstoque);
                    self.OnPropertyChanged(ks.QuantidadeEntrada);
                }
            }

            public decimal QuantidadeSaida 
            { 
                get
                {
                    return quantidadeSaida;
                }
                set
                {
                    var self = this;
                    if (decimal.Equals(quantidadeSaida, value))
                        return;
                    
                    quantidadeSaida = value;
                    // The balance depends on this field too, so it is announced as well. With
                    // Entrada 100, raising Saida from 30 to 50 drops the balance from 70 to 50.
                    self.OnPropertyChanged(ks.QuantidadeEmEstoque);
                    self.OnPropertyChanged(ks.QuantidadeSaida);
                }
            }

            /// <summary>
            /// Read-only and not stored, so it has no setter and raises nothing by itself; the two
            /// quantity setters announce it. Nothing limits the result, so Saida above Entrada
            /// gives a negative balance, e.g. 10 - 15 = -5.
            /// </summary>
            public decimal QuantidadeEmEstoque 
            { 
                get
                {
                    var self = this;
                    
                    return self.QuantidadeEntrada - self.QuantidadeSaida;
                }
            }



            public Item()
            {

            }




            /// <summary>
            /// The snapshot in a local keeps a concurrent unsubscribe from nulling the delegate
            /// after the check.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = propertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }
        }
    }
}
