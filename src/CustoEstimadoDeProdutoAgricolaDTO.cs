/*
 * Holds an estimated unit cost for a product within an agricultural year: ids, product name, a
 * harvest label and a decimal cost. It raises PropertyChanged whenever a setter stores a value
 * different from the current one. Setters assign the field before raising the event, so a handler
 * reading the property sees the new value. Handler registration is lock-free through a
 * compare-and-swap retry loop on one delegate field. Copia pushes values from one instance into
 * another through the same setters, so the destination announces each field it actually changes.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Constants;
    using Infra;

    public class CustoEstimadoDeProdutoAgricolaDTO : INotifyPropertyChanged
    {
        private int id;

        /// <summary>
        /// Its setter compares with object.Equals, which for arrays is reference identity: a
        /// freshly built array with identical bytes is treated as new and fires the event.
        /// </summary>
        private byte[] timeStamp;

        private int idAnoAgricola;

        private int idProduto;

        private string nomeProduto;

        private string safra;

        private decimal custoUnitario;

        /// <summary>
        /// Not carried by formatters that honor NonSerialized, so after such a round trip the event
        /// has no subscribers.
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
                    // Succeeds only if propertyChanged still equals comparand. Otherwise the
                    // returned current value becomes the next comparand and Combine is redone on
                    // it, so a handler added concurrently is not lost.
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
                    // Same retry as in add. Remove returns null once the last handler goes, which
                    // OnPropertyChanged then treats as having no subscribers.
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

        public int IdAnoAgricola 
        { 
            get
            {
                return idAnoAgricola;
            }
            set
            {
                var self = this;
                if (idAnoAgricola == value)
                    return;
                
                idAnoAgricola = value;
                self.OnPropertyChanged(ks.IdAnoAgricola);
            }
        }

        public int IdProduto 
        { 
            get
            {
                return idProduto;
            }
            set
            {
                var self = this;
                if (idProduto == value)
                    return;
                
                idProduto = value;
                self.OnPropertyChanged(ks.IdProduto);
            }
        }

        public string NomeProduto 
        { 
            get
            {
                return nomeProduto;
            }
            set
            {
                var self = this;
                // Ordinal, case-sensitive: changing "abc" to "ABC" raises the event, and assigning
                // null over null does not.
                if (string.Equals(nomeProduto, value, StringComparison.Ordinal))
                    return;
                
                nomeProduto = value;
                self.OnPropertyChanged(ks.NomeProduto);
            }
        }

        public string Safra 
        { 
            get
            {
                return safra;
            }
            set
            {
                var self = this;
                if (string.Equals(safra, value, StringComparison.Ordinal))
                    return;
                
                safra = value;
                self.OnPropertyChanged(ks.Safra);
            }
        }

        public decimal CustoUnitario 
        { 
            get
            {
                return custoUnitario;
            }
            set
            {
                var self = this;
                // Equality by numeric value, not scale: assigning 2.50m over 2.5m is ignored.
                if (decimal.Equals(custoUnitario, value))
                    return;
                
                custoUnitario = value;
                self.OnPropertyChanged(ks.CustoUnitario);
            }
        }

        /// <summary>
        /// Each assignment runs destino's setter, so unchanged values stay silent and changed ones
        /// fire in the order written. Passing null for either argument throws
        /// NullReferenceException on the first access.
        /// </summary>
        public static void Copia(CustoEstimadoDeProdutoAgricolaDTO origem, CustoEstimadoDeProdutoAgricolaDTO destino)
        {
            destino.Id = origem.Id;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdProduto = origem.IdProduto;
            destino.NomeProduto = origem.NomeProduto;
            destino.Safra = origem.Safra;
            destino.TimeStamp = origem.TimeStamp;
        }



        public CustoEstimadoDeProdutoAgricolaDTO()
        {

        }




        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local snapshot keeps the delegate from becoming null between the check and the
            // invocation if the last handler is removed on another thread.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

    }
}
