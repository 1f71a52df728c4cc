/*
 * Holds one EmpenhoDTO record, with values split into parts and services, notifying listeners of
 * each real change through ofp. SaldoPecas and SaldoServicos are read-only and computed from the
 * value and orders fields. For that reason the setters of ValorPecas, ValorOrdensPecas,
 * ValorServicos and ValorOrdensServicos also notify the matching balance. The note values are
 * stored and notified but take no part in either balance.
 */
using System;

namespace DataTransfer.DTO
{
    public class EmpenhoDTO : DTOBase
    {
        /// <summary>
        /// Backing fields keep their defaults until set; the DateTime fields start at
        /// DateTime.MinValue and the decimals at 0.
        /// </summary>
        private int _id;        private byte[] _timeStamp;        private int _idEmpresa;        private string _numeroEmpenho;        private string _numeroDotacao;        private DateTime _dataInicioVigencia;        private DateTime _dataTerminoVigencia;        private decimal _valorPecas;        private decimal _valorServicos;        private string _nomeDaEmpresa;        private decimal _valorOrdensPecas;        private decimal _valorOrdensServicos;        private decimal _valorNotasPecas;        private decimal _valorNotasServicos;
        /// <summary>
        /// Chave primária
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                ofp(ks.Id);
            }
        }

        /// <summary>
        /// Controle otimista de concorrência
        /// </summary>
        public byte[] TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                // == on byte arrays compares references, so only assigning the very same instance
                // is skipped; an equal copy still notifies.
                if (this.TimeStamp == value) return;
                _timeStamp = value;
                ofp(ks.TimeStamp);
            }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                if (_idEmpresa == value) return;
                _idEmpresa = value;
                ofp(ks.IdEmpresa);
            }
        }

        public string NumeroEmpenho
        {
            get { return _numeroEmpenho; }
            set
            {
                if (_numeroEmpenho == value) return;
                _numeroEmpenho = value;
                ofp(ks.NumeroEmpenho);
            }
        }

        public string NumeroDotacao
        {
            get { return _numeroDotacao; }
            set
            {
                if (_numeroDotacao == value) return;
                _numeroDotacao = value;
                ofp(ks.NumeroDotacao);
            }
        }

        public DateTime DataInicioVigencia
        {
            get { return _dataInicioVigencia; }
            set
            {
                // DateTime equality compares ticks only, so two values for the same ticks but a
                // different Kind count as equal and do not notify.
                if (_dataInicioVigencia == value) return;
                _dataInicioVigencia = value;
                ofp(ks.DataInicioVigencia);
            }
        }

        public DateTime DataTerminoVigencia
        {
            get { return _dataTerminoVigencia; }
            set
            {
                if (_dataTerminoVigencia == value) return;
                _dataTerminoVigencia = value;
                ofp(ks.DataTerminoVigencia);
            }
        }

        public decimal ValorPecas
        {
            get { return _valorPecas; }
            set
            {
                if (_valorPecas == value) return;
                _valorPecas = value;
                // SaldoPecas depends on this value, so its notification goes out first, then
                // ValorPecas; both follow the field write, so handlers read the new balance.
                ofp(ks.SaldoPecas);
                ofp(ks.ValorPecas);
            }
        }

        public decimal ValorServicos
        {
            get { return _valorServicos; }
            set
            {
                if (_valorServicos == value) return;
                _valorServicos = value;
                ofp(ks.SaldoServicos);
                ofp(ks.ValorServicos);
            }
        }

        public string NomeDaEmpresa
        {
            get
            {
                return _nomeDaEmpresa;
            }
            set
            {
                if (_nomeDaEmpresa == value) return;
                _nomeDaEmpresa = value;
                ofp(ks.NomeDaEmpresa);
            }
        }

        public decimal ValorOrdensPecas
        {
            get { return _valorOrdensPecas; }
            set
            {
                if (_valorOrdensPecas == value) return;
                _valorOrdensPecas = value;
                // Orders reduce the parts balance: with ValorPecas 1000 and ValorOrdensPecas
                // raised from 200 to 250, SaldoPecas goes from 800 to 750 and listeners are told.
                ofp(ks.SaldoPecas);
                ofp(ks.ValorOrdensPecas);
            }
        }

        public decimal ValorOrdensServicos
        {
            get { return _valorOrdensServicos; }
            set
            {
                if (_valorOrdensServicos == value) return;
                _valorOrdensServicos = value;
                ofp(ks.SaldoServicos);
                ofp(ks.ValorOrdensServicos);
            }
        }

        public decimal ValorNotasPecas
        {
            get { return _valorNotasPecas; }
            set
            {
                if (_valorNotasPecas == value) return;
                _valorNotasPecas = value;
                // Notes do not enter SaldoPecas, so only this property is notified.
                ofp(ks.ValorNotasPecas);
            }
        }

        public decimal ValorNotasServicos
        {
            get { return _valorNotasServicos; }
            set
            {
                if (_valorNotasServicos == value) return;
                _valorNotasServicos = value;
                ofp(ks.ValorNotasServicos);
            }
        }

        public decimal SaldoPecas
        {
            // No lower bound: orders above the value give a negative balance, e.g. 100 - 150 =
            // -50.
            get { return ValorPecas - ValorOrdensPecas; }
        }

        public decimal SaldoServicos
        {
            // Same rule for services: ValorServicos 500 with ValorOrdensServicos 500 gives 0, and
            // higher orders go negative.
            get { return ValorServicos - ValorOrdensServicos;  }
        }

        /// <summary>
        /// Single path through which the setters raise notifications; protected, so derived types
        /// can reuse it.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
