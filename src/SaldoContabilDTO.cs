/*
 * Holds one accounting balance: an account id, optional company, business unit, cost center and
 * client or supplier ids, a reference date, a value and a balance year. Every setter stores the
 * value and raises a change event through DTOBase only when the new value differs from the one
 * held.
 */
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class SaldoContabilDTO : DTOBase
    {
        private int _idConta;
        private int? _idEmpresa;
        private int? _idUnidadeDeNegocio;
        private int? _idCentroDeCustos;
        private int? _idClienteFornecedor;
        private System.DateTime _dataReferencia;
        private decimal _valor;
        private int _anoDeBalanco;

        public int IdConta
        {
            get { return this._idConta; }
            set
            {
                // Plain ints compare with ==, so assigning the current value raises nothing.
                if (this._idConta == value) return;
                this._idConta = value;
                this.RaisePropertyChanged(NomeDaPropriedade.IdConta);
            }
        }
        public int? IdEmpresa
        {
            get { return this._idEmpresa; }
            set
            {
                // Object.Equals boxes the nullable values, so null compared with null counts as
                // equal and fires no event, while null against any number counts as a change.
                if (System.Object.Equals(this._idEmpresa, value)) return;
                this._idEmpresa = value;
                this.RaisePropertyChanged(NomeDaPropriedade.IdEmpresa);
            }
        }
        public int? IdUnidadeDeNegocio
        {
            get { return this._idUnidadeDeNegocio; }
            set
            {
                if (System.Object.Equals(this._idUnidadeDeNegocio, value)) return;
                this._idUnidadeDeNegocio = value;
                this.RaisePropertyChanged(NomeDaPropriedade.IdUnidadeDeNegocio);
            }
        }
        public int? IdCentroDeCustos
        {
            get { return this._idCentroDeCustos; }
            set
            {
                if (System.Object.Equals(this._idCentroDeCustos, value)) return;
                this._idCentroDeCustos = value;
                this.RaisePropertyChanged(NomeDaPropriedade.IdCentroDeCustos);
            }
        }
        public int? IdClienteFornecedor
        {
            get { return this._idClienteFornecedor; }
            set
            {
                if (System.Object.Equals(this._idClienteFornecedor, value)) return;
                this._idClienteFornecedor = value;
                this.RaisePropertyChanged(NomeDaPropriedade.IdClienteFornecedor);
            }
        }
        public System.DateTime DataReferencia
        {
            get { return this._dataReferencia; }
            set
            {
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different Kind returns early and keeps the old Kind.
                if (System.Object.Equals(this._dataReferencia, value)) return;
                this._dataReferencia = value;
                this.RaisePropertyChanged(NomeDaPropriedade.DataReferencia);
            }
        }
        public decimal Valor
        {
            get { return this._valor; }
            set
            {
                // Decimal equality ignores scale: with 1.0 held, assigning 1.00 returns early, so
                // the stored scale stays at 1.0.
                if (System.Object.Equals(this._valor, value)) return;
                this._valor = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Valor);
            }
        }

        public int AnoDeBalanco
        {
            get { return this._anoDeBalanco; }
            set
            {
                if (this._anoDeBalanco == value) return;
                this._anoDeBalanco = value;
                this.RaisePropertyChanged(NomeDaPropriedade.AnoDeBalanco);
            }
        }

        /// <summary>
        /// Forwards the property's event args to the base OnPropertyChanged after each stored
        /// change.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
