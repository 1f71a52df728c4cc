/*
 * Holds a filter for client advances: company id, client id, a flag for whether to filter by
 * period, and the period itself. Each setter returns early when the new value equals the stored
 * one, and otherwise stores it and raises PropertyChanged so bound views refresh. Copia writes
 * every value from one instance onto another through those setters, so the target raises an event
 * for each value that differs. Clona builds a new instance and fills it through Copia, taking
 * Periodo through its Clone call.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class FiltroDeAdiantamentosDeClienteDTO : INotifyPropertyChanged
    {
        #region Propriedades

        public int IdEmpresa { get { return idEmpresa; } set { if (idEmpresa == value) return; idEmpresa = value; OnPropertyChanged(new PropertyChangedEventArgs("IdEmpresa")); } }
        int idEmpresa;

        public int IdCliente { get { return idCliente; } set { if (idCliente == value) return; idCliente = value; OnPropertyChanged(new PropertyChangedEventArgs("IdCliente")); } }
        int idCliente;

        public bool IsFiltrarPeriodo { get { return isFiltrarPeriodo; } set { if (isFiltrarPeriodo == value) return; isFiltrarPeriodo = value; OnPropertyChanged(new PropertyChangedEventArgs("IsFiltrarPeriodo")); } }
        bool isFiltrarPeriodo;

        /// <summary>
        /// Static Object.Equals treats two nulls as equal and a null paired with a non-null as
        /// different. Otherwise it uses BasicPeriodoDTO's own Equals, which compares references
        /// unless that type overrides it.
        /// </summary>
        public BasicPeriodoDTO Periodo { get { return periodo; } set { if (Object.Equals(periodo, value)) return; periodo = value; OnPropertyChanged(new PropertyChangedEventArgs("Periodo")); } }
        BasicPeriodoDTO periodo;

        #endregion

        #region Métodos

        public static void Copia(FiltroDeAdiantamentosDeClienteDTO origem, FiltroDeAdiantamentosDeClienteDTO destino)
        {
            destino.IdCliente = origem.IdCliente;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.Periodo = origem.Periodo.Clone();
        }

        public FiltroDeAdiantamentosDeClienteDTO Clona()
        {
            FiltroDeAdiantamentosDeClienteDTO filtro = new FiltroDeAdiantamentosDeClienteDTO();
            FiltroDeAdiantamentosDeClienteDTO.Copia(this, filtro);
            return filtro;
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps the event's backing delegate field out of binary serialization, so subscribers are
        /// not serialized along with the filter.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
