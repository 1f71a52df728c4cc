/*
 * Carries a rateio by cost center, with change notification on each property. It holds an
 * IdAnoAgricola, a reference date, amount totals, a method string, a list of Origem entries,
 * destination cost center ids and a percentage map keyed by int. Each setter returns early on an
 * equal value; otherwise it stores the value and notifies with a
 * Constants.RateioPorCentroDeCustoDTO entry. Origem is a plain holder without notification, so
 * only replacing the whole Origens list is announced.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RateioPorCentroDeCustoDTO : DTOBase
    {
        private int _IdAnoAgricola;
        private DateTime _DataReferencia;
        private decimal _ValorTotalARatear;
        private int _IdCentroDeCustoDeOrigem;
        private decimal _SaldoARatear;
        private decimal _CapacidadeTotal;
        private decimal _ProducaoTotal;
        private decimal _ValorUnitario;
        private string _Metodo;
        private List<Origem> _Origens;
        private List<int> _IdsCentrosDeCustosDeDestino;
        private Dictionary<int, decimal> _Percentagens;

        public int IdAnoAgricola
        {
            get { return _IdAnoAgricola; }
            set
            {
                if (_IdAnoAgricola == value)
                    return;

                _IdAnoAgricola = value;

                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.IdAnoAgricola);
            }
        }

        public DateTime DataReferencia
        {
            get { return _DataReferencia; }
            set
            {
                if (_DataReferencia.Equals(value))
                    return;

                // Relabels the date as UTC without converting it. The Equals check above ignores
                // Kind, so a value with the same ticks but another Kind returns early.
                _DataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.DataReferencia);
            }
        }

        public decimal ValorTotalARatear
        {
            get { return _ValorTotalARatear; }
            set
            {
                // decimal.Equals compares value, not scale, so 5.00m over 5.0m returns early and
                // leaves the stored scale unchanged.
                if (_ValorTotalARatear.Equals(value))
                    return;

                _ValorTotalARatear = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.ValorTotalARatear);
            }
        }

        public int IdCentroDeCustoDeOrigem
        {
            get { return _IdCentroDeCustoDeOrigem; }
            set
            {
                if (_IdCentroDeCustoDeOrigem == value)
                    return;

                _IdCentroDeCustoDeOrigem = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.IdCentroDeCustoDeOrigem);
            }
        }

        public decimal SaldoARatear
        {
            get { return _SaldoARatear; }
            set
            {
                if (_SaldoARatear.Equals(value))
                    return;

                _SaldoARatear = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.SaldoARatear);
            }
        }

        public decimal CapacidadeTotal
        {
            get { return _CapacidadeTotal; }
            set
            {
                if (_CapacidadeTotal.Equals(value))
                    return;

                _CapacidadeTotal = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.CapacidadeTotal);
            }
        }

        public decimal ProducaoTotal
        {
            get { return _ProducaoTotal; }
            set
            {
                if (_ProducaoTotal.Equals(value))
                    return;

                _ProducaoTotal = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.ProducaoTotal);
            }
        }

        public decimal ValorUnitario
        {
            get { return _ValorUnitario; }
            set
            {
                if (_ValorUnitario.Equals(value))
                    return;

                _ValorUnitario = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.ValorUnitario);
            }
        }

        public string Metodo
        {
            get { return _Metodo; }
            set
            {
                // Uses ordinal, case-sensitive string comparison. Null and empty are different
                // values, so switching between them raises.
                if (_Metodo == value)
                    return;

                _Metodo = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.Metodo);
            }
        }

        public List<Origem> Origens
        {
            get { return _Origens; }
            set
            {
                // This is a reference check. A new list with equal entries still raises, while
                // adding, removing or editing Origem entries in the existing list raises nothing.
                if (Equals(_Origens, value))
                    return;

                _Origens = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.Origens);
            }
        }

        public List<int> IdsCentrosDeCustosDeDestino
        {
            get { return _IdsCentrosDeCustosDeDestino; }
            set
            {
                // Same reference check as Origens: in-place edits to the id list are not
                // announced.
                if (Equals(_IdsCentrosDeCustosDeDestino, value))
                    return;

                _IdsCentrosDeCustosDeDestino = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.IdsCentrosDeCustosDeDestino);
            }
        }

        public Dictionary<int, decimal> Percentagens
        {
            get { return _Percentagens; }
            set
            {
                // No check ties these keys to IdsCentrosDeCustosDeDestino or requires the values
                // to sum to any total. Only replacing the dictionary raises a notification.
                if (Equals(_Percentagens, value))
                    return;

                _Percentagens = value;
                
                OnPropertyChanged(Constants.RateioPorCentroDeCustoDTO.Percentagens);
            }
        }

        /// <summary>
        /// Uses auto-properties without notification, so changes to an entry's ids or ValorARatear
        /// are invisible to listeners of the owning object. Nothing here relates the ValorARatear
        /// values to ValorTotalARatear.
        /// </summary>
        public class Origem
        {
            public int IdEmpresa { get; set; }
            public int IdCentroDeCusto { get; set; }
            public int IdConta { get; set; }
            public decimal ValorARatear { get; set; }
        }
    }
}
