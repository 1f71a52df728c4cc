/*
 * Holds a period filter and notifies listeners when it changes. Assigning Periodo stores the value
 * and raises PropertyChanged only when the new value differs by Equals. Clona creates an empty
 * instance and fills it through Copia, which assigns the result of the source's Periodo.Clone().
 */
namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Constants;
    
    #region Filtro de adiantamentos

    /// <summary>
    /// Filtro de adiantamentos enviado da tela de adiantamentos no pagamento para a pagina de adiantamentos
    /// </summary>
    public class FiltroDeAdiantamentosAFornecedorDTO : INotifyPropertyChanged
    {
        #region Propriedades

        private BasicPeriodoDTO _periodo;

        /// <summary>
        /// Gets or sets the periodo.
        /// </summary>
        /// <value>
        /// The periodo.
        /// </value>
        public BasicPeriodoDTO Periodo 
        { 
            get { return _periodo; }
            set
            {
                // The static Equals treats two nulls as equal, so reassigning null or an equal
                // period returns early and raises no event.
                if (Equals(_periodo, value))
                    return;
                _periodo = value;
                RaisePropertyChanged(ks.Periodo);
            }
        }

        #endregion
        #region Métodos

        public static void Copia(FiltroDeAdiantamentosAFornecedorDTO origem, FiltroDeAdiantamentosAFornecedorDTO destino)
        {
            // Assigning through the setter means destino raises PropertyChanged only if the cloned
            // period differs from its current one.
            destino.Periodo = origem.Periodo.Clone();
        }

        public FiltroDeAdiantamentosAFornecedorDTO Clona()
        {
            FiltroDeAdiantamentosAFornecedorDTO destino = new FiltroDeAdiantamentosAFornecedorDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion

        #region Notificação

        /// <summary>
        /// Keeps the subscriber list out of serialization of the instance.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if
            // the last subscriber detaches in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
    #endregion
}
