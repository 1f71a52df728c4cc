/*
 * Holds eight values (several ids, a reduced account code, two names, a grouping flag and a
 * byte-array row version) and raises PropertyChanged whenever a setter receives a value different
 * from the stored one. Copia moves every property from one instance to another through the
 * setters, so listeners on the destination hear only about the properties that actually changed.
 * Every setter notifies through the single OnPropertyChanged method.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;

    public class ParametroDeFolhaDePagamentoDTO : INotifyPropertyChanged
    {
        private int id;

        private byte[] timeStamp;

        private int idContaContabil;

        private int codigoReduzidoDaContaContabil;

        private int idFornecedor;

        private string nomeDaContaContabil;

        private string nomeDoFornecedor;

        private bool isAgruparPorCEI;

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of any serialization of the
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged(ks.Id);
            }
        }

        /// <summary>
        /// object.Equals compares arrays by reference. A new array with identical bytes still
        /// counts as a change, while editing the stored array in place raises nothing.
        /// </summary>
        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }

            set
            {
                if (object.Equals(this.timeStamp, value))
                {
                    return;
                }

                this.timeStamp = value;
                this.OnPropertyChanged(ks.TimeStamp);
            }
        }

        public int IdContaContabil
        {
            get
            {
                return this.idContaContabil;
            }

            set
            {
                if (this.idContaContabil == value)
                {
                    return;
                }

                this.idContaContabil = value;
                this.OnPropertyChanged(ks.IdContaContabil);
            }
        }

        public int CodigoReduzidoDaContaContabil
        {
            get
            {
                return this.codigoReduzidoDaContaContabil;
            }

            set
            {
                if (this.codigoReduzidoDaContaContabil == value)
                {
                    return;
                }

                this.codigoReduzidoDaContaContabil = value;
                this.OnPropertyChanged(ks.CodigoReduzidoDaContaContabil);
            }
        }

        public int IdFornecedor
        {
            get
            {
                return this.idFornecedor;
            }

            set
            {
                if (this.idFornecedor == value)
                {
                    return;
                }

                this.idFornecedor = value;
                this.OnPropertyChanged(ks.IdFornecedor);
            }
        }

        /// <summary>
        /// Ordinal comparison is case-sensitive: changing "abc" to "ABC" notifies, while null to
        /// null does not.
        /// </summary>
        public string NomeDaContaContabil
        {
            get
            {
                return this.nomeDaContaContabil;
            }

            set
            {
                if (string.Equals(this.nomeDaContaContabil, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeDaContaContabil = value;
                this.OnPropertyChanged(ks.NomeDaContaContabil);
            }
        }

        public string NomeDoFornecedor
        {
            get
            {
                return this.nomeDoFornecedor;
            }

            set
            {
                if (string.Equals(this.nomeDoFornecedor, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeDoFornecedor = value;
                this.OnPropertyChanged(ks.NomeDoFornecedor);
            }
        }

        public bool IsAgruparPorCEI
        {
            get
            {
                return this.isAgruparPorCEI;
            }

            set
            {
                if (this.isAgruparPorCEI == value)
                {
                    return;
                }

                this.isAgruparPorCEI = value;
                this.OnPropertyChanged(ks.IsAgruparPorCEI);
            }
        }

        /// <summary>
        /// Both arguments must be non-null. The assignments run one at a time, so a listener
        /// reacting to an early property sees later ones still holding their old values. TimeStamp
        /// is copied last, and the destination ends up sharing the same array reference as the
        /// source.
        /// </summary>
        public static void Copia(ParametroDeFolhaDePagamentoDTO origem, ParametroDeFolhaDePagamentoDTO destino)
        {
            destino.CodigoReduzidoDaContaContabil = origem.CodigoReduzidoDaContaContabil;
            destino.Id = origem.Id;
            destino.IdContaContabil = origem.IdContaContabil;
            destino.IdFornecedor = origem.IdFornecedor;
            destino.IsAgruparPorCEI = origem.IsAgruparPorCEI;
            destino.NomeDaContaContabil = origem.NomeDaContaContabil;
            destino.NomeDoFornecedor = origem.NomeDoFornecedor;
            destino.TimeStamp = origem.TimeStamp;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
