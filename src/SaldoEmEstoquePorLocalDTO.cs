/*
 * Bindable stock-balance row per location and lot, with location name, lot number, stock address,
 * quantity, value and average cost. Each setter compares the new value with the stored one and
 * returns early when they are equal. Only a real change reaches NotifyPropertyChanged, with the
 * matching argument for that property.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class SaldoEmEstoquePorLocalDTO : INotifyPropertyChanged {

        private int idLocal;
        public int IdLocal {
            get { return idLocal; }
            set {
                if( idLocal == value )
                    return;

                idLocal = value;
                NotifyPropertyChanged( ks.IdLocal );
            }
        }

        private string nomeDoLocal;
        public string NomeDoLocal {
            get { return nomeDoLocal; }
            set {
                // string.Equals is null-safe, so setting null over null raises nothing.
                if( string.Equals( nomeDoLocal , value ) )
                    return;

                nomeDoLocal = value;
                NotifyPropertyChanged( ks.NomeDoLocal );
            }
        }

        private int? idLote;
        public int? IdLote {
            get { return idLote; }
            set {
                // object.Equals compares the boxed nullable ints, so null over null and an equal
                // number both count as no change.
                if( object.Equals( idLote , value ) )
                    return;

                idLote = value;
                NotifyPropertyChanged( ks.IdLote );
            }
        }

        private string numeroDoLote;
        public string NumeroDoLote {
            get { return numeroDoLote; }
            set {
                if( string.Equals( numeroDoLote , value ) )
                    return;

                numeroDoLote = value;
                NotifyPropertyChanged( ks.NumeroDoLote );
            }
        }

        private string enderecoDeEstoque;
        public string EnderecoDeEstoque {
            get { return enderecoDeEstoque; }
            set {
                if( string.Equals( enderecoDeEstoque , value ) )
                    return;

                enderecoDeEstoque = value;
                NotifyPropertyChanged( ks.EnderecoDeEstoque );
            }
        }

        private decimal quantidade;
        public decimal Quantidade {
            get { return quantidade; }
            set {
                // decimal.Equals compares numeric value, so setting 1.0 over 1.00 is skipped and
                // the old scale is kept.
                if( decimal.Equals( quantidade , value ) )
                    return;

                quantidade = value;
                NotifyPropertyChanged( ks.Quantidade );
            }
        }

        private decimal valor;
        public decimal Valor {
            get { return valor; }
            set {
                if( decimal.Equals( valor , value ) )
                    return;

                valor = value;
                NotifyPropertyChanged( ks.Valor );
            }
        }

        private decimal custoMedio;
        public decimal CustoMedio {
            get { return custoMedio; }
            set {
                if( decimal.Equals( custoMedio , value ) )
                    return;

                custoMedio = value;
                NotifyPropertyChanged( ks.CustoMedio );
            }
        }

        /// <summary>
        /// The attribute targets the event's backing field, so subscribers are left out when the
        /// object is serialized by formatters that honour NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged( PropertyChangedEventArgs eventArgs ) {
            // Copying the delegate first means an unsubscribe on another thread between the check
            // and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if( handler != null )
                handler( this , eventArgs );
        }
    }
}
