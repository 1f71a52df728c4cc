namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Constants;
    using Infra.TypeExtension;

    /// <summary>
    /// Filtro usado na tela de adiantamentos de clientes
    /// </summary>
    public class FiltroDeAdiantamentosDeClientesDTO : INotifyPropertyChanged
    {
        #region Propriedades

        private DateTime dataDeReferencia;
        /// <summary>
        /// Gets or sets the data de referencia.
        /// </summary>
        /// <value>
        /// The data de referencia.
        /// </value>
        public DateTime DataDeReferencia 
        { 
            get { return dataDeReferencia; }
            set 
            {
                // DateTime.Equals compares ticks and not Kind. The incoming value is compared
                // before it is converted by ToUtc.
                if (DateTime.Equals(dataDeReferencia, value))
                    return;
                // What is stored is the ToUtc result, not the instance the caller passed in.
                dataDeReferencia = value.ToUtc();
                RaisePropertyChanged(ks.DataDeReferencia);
            }
        }

        private DateTime? dataLimiteDeAdiantamento;
        /// <summary>
        /// Gets or sets the data limite de adiantamento.
        /// </summary>
        /// <value>
        /// The data limite de adiantamento.
        /// </value>
        public DateTime? DataLimiteDeAdiantamento 
        { 
            get { return dataLimiteDeAdiantamento; }
            set
            {
                // Nullable.Equals returns true for two nulls, so setting null on an already-null
                // limit is ignored.
                if (Nullable.Equals(dataLimiteDeAdiantamento, value))
                    return;
                // The nullable date is passed through ToUtc before it is stored. The notification
                // follows the store, so handlers read the new value.
                dataLimiteDeAdiantamento = value.ToUtc();
                RaisePropertyChanged(ks.DataLimiteDeAdiantamento);
            }
        }

        private DateTime? dataLimiteDeBaixa;
        /// <summary>
        /// Gets or sets the data limite de baixa.
        /// </summary>
        /// <value>
        /// The data limite de baixa.
        /// </value>
        public DateTime? DataLimiteDeBaixa 
        { 
            get { return dataLimiteDeBaixa; }
            set
            {
                if (Nullable.Equals(dataLimiteDeBaixa, value))
                    return;
                // Normalised like the advance limit before the change is raised.
                dataLimiteDeBaixa = value.ToUtc();
                RaisePropertyChanged(ks.DataLimiteDeBaixa);
            }
        }

        private bool isOmitirClientesSemSaldo;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is omitir clientes sem saldo.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is omitir clientes sem saldo; otherwise, <c>false</c>.
        /// </value>
        public bool IsOmitirClientesSemSaldo 
        { 
            get { return isOmitirClientesSemSaldo; }
            set
            {
                // PropertyChanged is raised only when the flag actually flips.
                if (isOmitirClientesSemSaldo == value)
                    return;
                isOmitirClientesSemSaldo = value;
                RaisePropertyChanged(ks.IsOmitirClientesSemSaldo);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Copies DataDeReferencia, both limit dates and IsOmitirClientesSemSaldo.
        /// Each copied value goes through its setter and raises
        /// PropertyChanged on destino when it differs.
        /// </summary>
        public static void Copia(FiltroDeAdiantamentosDeClientesDTO origem, FiltroDeAdiantamentosDeClientesDTO destino)
        {
            destino.DataDeReferencia = origem.DataDeReferencia;            
            destino.DataLimiteDeAdiantamento = origem.DataLimiteDeAdiantamento;
            destino.DataLimiteDeBaixa = origem.DataLimiteDeBaixa;
            destino.IsOmitirClientesSemSaldo = origem.IsOmitirClientesSemSaldo;            
        }

        /// <summary>
        /// Returns a copy built through Copia, so only the fields that Copia copies carry over.
        /// </summary>
        public FiltroDeAdiantamentosDeClientesDTO Clona()
        {
            FiltroDeAdiantamentosDeClientesDTO destino = new FiltroDeAdiantamentosDeClientesDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion

        #region Notificação

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is taken into a local so a concurrent unsubscribe cannot null it between
            // the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
