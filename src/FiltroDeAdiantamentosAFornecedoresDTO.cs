namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Constants;
    using Infra.TypeExtension;

    /// <summary>
    /// Filtro usado na tela de adiantamentos de fornecedores
    /// </summary>
    public class FiltroDeAdiantamentosAFornecedoresDTO : INotifyPropertyChanged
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
            // The stored value is whatever ToUtc returned for the last value set.
            get { return dataDeReferencia; }
            set 
            {
                // DateTime.Equals compares ticks only and ignores Kind. The check runs against the
                // incoming value before ToUtc is applied, so it compares the stored value with the
                // raw input.
                if (DateTime.Equals(dataDeReferencia, value))
                    return;
                // The value is normalised by ToUtc before it is stored, so readers of this
                // property get the converted value and not the instance that was assigned.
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
                // Nullable.Equals treats two nulls as equal, so clearing an already-empty limit
                // raises no notification.
                if (Nullable.Equals(dataLimiteDeAdiantamento, value))
                    return;
                // ToUtc is applied to the nullable value. Notification is raised after the field
                // is updated, so handlers that read the property see the new value.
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
                // Normalised the same way as the advance limit before it is stored and the change
                // is raised.
                dataLimiteDeBaixa = value.ToUtc();
                RaisePropertyChanged(ks.DataLimiteDeBaixa);
            }
        }

        private bool isOmitirFornecedoresSemSaldo;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is omitir fornecedores sem saldo.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is omitir fornecedores sem saldo; otherwise, <c>false</c>.
        /// </value>
        public bool IsOmitirFornecedoresSemSaldo 
        { 
            get { return isOmitirFornecedoresSemSaldo; }
            set
            {
                // Notification is raised only when the flag actually changes, so a screen bound to
                // it does not re-filter when the same value is set again.
                if (isOmitirFornecedoresSemSaldo == value)
                    return;
                isOmitirFornecedoresSemSaldo = value;
                RaisePropertyChanged(ks.IsOmitirFornecedoresSemSaldo);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Copies DataDeReferencia, both limit dates and IsOmitirFornecedoresSemSaldo. Assigning
        /// through the setters raises PropertyChanged on destino for each value that differs.
        /// </summary>
        public static void Copia(FiltroDeAdiantamentosAFornecedoresDTO origem, FiltroDeAdiantamentosAFornecedoresDTO destino)
        {
            // The source value has already been through ToUtc, and the setter applies ToUtc to it
            // again.
            destino.DataDeReferencia = origem.DataDeReferencia;            
            destino.DataLimiteDeAdiantamento = origem.DataLimiteDeAdiantamento;
            destino.DataLimiteDeBaixa = origem.DataLimiteDeBaixa;
            destino.IsOmitirFornecedoresSemSaldo = origem.IsOmitirFornecedoresSemSaldo;            
        }

        /// <summary>
        /// Returns a copy built through Copia, so only the fields that Copia copies carry over.
        /// </summary>
        public FiltroDeAdiantamentosAFornecedoresDTO Clona()
        {
            FiltroDeAdiantamentosAFornecedoresDTO destino = new FiltroDeAdiantamentosAFornecedoresDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion

        #region Notificação

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied into a local before it is checked and called, so an
            // unsubscribe on another thread cannot null it in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
