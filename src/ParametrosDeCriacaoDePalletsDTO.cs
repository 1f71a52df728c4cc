/*
 * Holds the values used to create pallets for a production order: a nullable technical-sheet id, a
 * nullable pallet count, the order id, and the sheet's description and weight. It notifies
 * PropertyChanged subscribers when a setter changes a value, and each setter stores the field
 * before raising the event. The two nullable ints keep an unset value (null) distinct from zero.
 * Subscriptions go through a lock-free compare-and-swap loop on a shared delegate, and Copia
 * transfers all five values into another instance via its setters.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Constants;
    using Infra;
    
    public class ParametrosDeCriacaoDePalletsDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so null stays apart from 0. The setter compares with Nullable.Equals, so
        /// moving between null and a number is always seen as a change.
        /// </summary>
        private int? idFichaTecnica;

        private int? numeroDePallets;

        private int idOrdemDeProducao;

        private string descricaoDaFichaTecnica;

        private decimal pesoDaFichaTecnica;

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
                    // If another thread changed propertyChanged after it was read, the exchange
                    // fails and the loop combines again from the value now in the field.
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
                    initialValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, comparand);
                } while ((object)initialValue != comparand);
            }
        }

        public int? IdFichaTecnica 
        { 
            get
            {
                return idFichaTecnica;
            }
            set
            {
                var self = this;
                // Nullable.Equals treats two nulls as equal, and null versus any number, 0
                // included, as different. So null to 0 raises the event, null to null does not,
                // and 3 to 3 does not.
                if (Nullable.Equals(idFichaTecnica, value))
                    return;
                
                idFichaTecnica = value;
                self.OnPropertyChanged(ks.IdFichaTecnica);
            }
        }

        public int? NumeroDePallets 
        { 
            get
            {
                return numeroDePallets;
            }
            set
            {
                var self = this;
                if (Nullable.Equals(numeroDePallets, value))
                    return;
                
                numeroDePallets = value;
                self.OnPropertyChanged(ks.NumeroDePallets);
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

        public string DescricaoDaFichaTecnica 
        { 
            get
            {
                return descricaoDaFichaTecnica;
            }
            set
            {
                var self = this;
                // Ordinal comparison, so a change in letter case alone counts as a new
                // description.
                if (string.Equals(descricaoDaFichaTecnica, value, StringComparison.Ordinal))
                    return;
                
                descricaoDaFichaTecnica = value;
                self.OnPropertyChanged(ks.DescricaoDaFichaTecnica);
            }
        }

        public decimal PesoDaFichaTecnica 
        { 
            get
            {
                return pesoDaFichaTecnica;
            }
            set
            {
                var self = this;
                // decimal.Equals ignores trailing zeros, so replacing 12.5m with 12.500m raises
                // nothing.
                if (decimal.Equals(pesoDaFichaTecnica, value))
                    return;
                
                pesoDaFichaTecnica = value;
                self.OnPropertyChanged(ks.PesoDaFichaTecnica);
            }
        }

        /// <summary>
        /// Runs destino's setters, so destino fires PropertyChanged only for the values that
        /// differ, in this order. A null argument throws NullReferenceException.
        /// </summary>
        public static void Copia(ParametrosDeCriacaoDePalletsDTO origem, ParametrosDeCriacaoDePalletsDTO destino)
        {
            destino.IdFichaTecnica = origem.IdFichaTecnica;
            destino.NumeroDePallets = origem.NumeroDePallets;
            destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
            destino.DescricaoDaFichaTecnica = origem.DescricaoDaFichaTecnica;
            destino.PesoDaFichaTecnica = origem.PesoDaFichaTecnica;
        }



        public ParametrosDeCriacaoDePalletsDTO()
        {

        }




        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the delegate once into a local, so a handler removed concurrently cannot leave
            // a null between the test and the call.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

    }
}
