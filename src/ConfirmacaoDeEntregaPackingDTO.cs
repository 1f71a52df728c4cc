/*
 * Holds one delivery-confirmation record for a production pallet: order id, pallet id and number,
 * date and time, receiver name, a problem flag and notes. It notifies PropertyChanged subscribers
 * whenever a setter actually changes a value. Each setter compares the incoming value with the
 * stored field and returns early on a match. Otherwise it stores the value and only then raises
 * the event, so handlers always read the new value. Subscribing and unsubscribing share one
 * delegate field, updated by a lock-free compare-and-swap loop, and Copia moves values from one
 * instance into another through the same setters.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Constants;
    using Infra;

    public class ConfirmacaoDeEntregaPackingDTO : INotifyPropertyChanged
    {
        private int id;

        /// <summary>
        /// Its setter uses object.Equals, which for arrays means reference identity: a different
        /// array holding the same bytes still counts as a change, while null over null does not.
        /// </summary>
        private byte[] timeStamp;

        private int idOrdemDeProducao;

        private int idPalletDaProducao;

        private int numeroPalletDaProducao;

        private DateTime dataEHora;

        private string nomeDoRecebedor;

        private bool isProblema;

        private string observacoes;

        /// <summary>
        /// NonSerialized keeps subscribers out of the data written by formatters that honor the
        /// attribute, so an instance rebuilt from such output starts with no handlers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;



        /// <summary>
        /// Adds or removes a handler without a lock: each pass builds a new delegate from a
        /// snapshot and installs it only if the field still holds that snapshot.
        /// </summary>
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
                    // CompareExchange returns what the field held at that moment. If another
                    // thread swapped in a different delegate meanwhile, the loop repeats with that
                    // value instead of overwriting the other thread's change.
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
                    // Delegate.Remove drops the last matching occurrence of the handler. Removing
                    // a handler that was never added leaves the delegate as it was, and removing
                    // the only handler yields null.
                    newValue = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                } while ((object)initialValue != comparand);
            }
        }

        public int Id 
        { 
            get
            {
                return id;
            }
            set
            {
                var self = this;
                if (id == value)
                    return;
                
                id = value;
                self.OnPropertyChanged(ks.Id);
            }
        }

        public byte[] TimeStamp 
        { 
            get
            {
                return timeStamp;
            }
            set
            {
                var self = this;
                if (object.Equals(timeStamp, value))
                    return;
                
                timeStamp = value;
                self.OnPropertyChanged(ks.TimeStamp);
            }
        }

        public int IdOrdemDeProducao 
        { 
            get
            {
                return idOrdemDeProducao;
            }
            set
            {
                var self = this;
                if (idOrdemDeProducao == value)
                    return;
                
                idOrdemDeProducao = value;
                self.OnPropertyChanged(ks.IdOrdemDeProducao);
            }
        }

        public int IdPalletDaProducao 
        { 
            get
            {
                return idPalletDaProducao;
            }
            set
            {
                var self = this;
                if (idPalletDaProducao == value)
                    return;
                
                idPalletDaProducao = value;
                self.OnPropertyChanged(ks.IdPalletDaProducao);
            }
        }

        public int NumeroPalletDaProducao 
        { 
            get
            {
                return numeroPalletDaProducao;
            }
            set
            {
                var self = this;
                if (numeroPalletDaProducao == value)
                    return;
                
                numeroPalletDaProducao = value;
                self.OnPropertyChanged(ks.NumeroPalletDaProducao);
            }
        }

        public DateTime DataEHora 
        { 
            get
            {
                return dataEHora;
            }
            set
            {
                var self = this;
                // DateTime.Equals compares ticks only, so the same instant tagged with a different
                // Kind counts as equal and raises nothing.
                if (DateTime.Equals(dataEHora, value))
                    return;
                
                dataEHora = value;
                self.OnPropertyChanged(ks.DataEHora);
            }
        }

        public string NomeDoRecebedor 
        { 
            get
            {
                return nomeDoRecebedor;
            }
            set
            {
                var self = this;
                // Ordinal and case-sensitive comparison: changing "abc" to "ABC" raises the event,
                // null over null does not, and null over any string does.
                if (string.Equals(nomeDoRecebedor, value, StringComparison.Ordinal))
                    return;
                
                nomeDoRecebedor = value;
                self.OnPropertyChanged(ks.NomeDoRecebedor);
            }
        }

        public bool IsProblema 
        { 
            get
            {
                return isProblema;
            }
            set
            {
                var self = this;
                if (isProblema == value)
                    return;
                
                isProblema = value;
                self.OnPropertyChanged(ks.IsProblema);
            }
        }

        public string Observacoes 
        { 
            get
            {
                return observacoes;
            }
            set
            {
                var self = this;
                if (string.Equals(observacoes, value, StringComparison.Ordinal))
                    return;
                
                observacoes = value;
                self.OnPropertyChanged(ks.Observacoes);
            }
        }

        /// <summary>
        /// Assigns through destino's public setters, so destino raises PropertyChanged only for
        /// values that differ from its own, in the order of the assignments below. Neither argument
        /// is checked, so passing null for either throws NullReferenceException at the first
        /// access.
        /// </summary>
        public static void Copia(ConfirmacaoDeEntregaPackingDTO origem, ConfirmacaoDeEntregaPackingDTO destino)
        {
            destino.Id = origem.Id;
            destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
            destino.IdPalletDaProducao = origem.IdPalletDaProducao;
            destino.DataEHora = origem.DataEHora;
            destino.NomeDoRecebedor = origem.NomeDoRecebedor;
            destino.NumeroPalletDaProducao = origem.NumeroPalletDaProducao;
            destino.IsProblema = origem.IsProblema;
            destino.Observacoes = origem.Observacoes;
        }



        public ConfirmacaoDeEntregaPackingDTO()
        {

        }




        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the delegate into a local first, so a concurrent removal of the last handler
            // cannot turn the field to null between the check and the call.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

    }
}
