/*
 * Holds the inputs for one rateio as a bindable object: an organization mode, a source account and
 * cost center, decimal totals, a method name, destination cost center ids and a percentage map
 * keyed by int. Every setter works the same way. It returns early when the new value equals the
 * stored one; otherwise it stores the value and raises PropertyChanged with the matching
 * Constants.ParametrosParaRateio entry. Nothing here computes or cross-checks the values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ParametrosParaRateioDTO : INotifyPropertyChanged
    {

        /// <summary>
        /// These are the two values defined for FormaDeOrganizacao. Its setter accepts any string,
        /// and the comparison is case-sensitive, so "fazenda" is not the same value as this
        /// constant.
        /// </summary>
        public const string OrganizacaoPorFazenda = "FAZENDA";
        public const string OrganizacaoPorCultura = "CULTURA";

        string _FormaDeOrganizacao;
        ContaContabilDTO _ContaDeOrigem;
        int _IdCentroDeCustoDeOrigem;
        decimal _SaldoARatear;
        decimal _CapacidadeTotal;
        decimal _ProducaoTotal;
        decimal _ValorUnitario;
        string _Metodo;
        List<int> _IdsCentrosDeCustosDeDestino;
        Dictionary<int, decimal> _Percentagens;

        /// <summary>
        /// Applies to the generated delegate field, so subscribers are not carried along when an
        /// instance is serialized field by field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string FormaDeOrganizacao
        {
            get { return _FormaDeOrganizacao; }
            set
            {
                if (_FormaDeOrganizacao == value)
                    return;

                _FormaDeOrganizacao = value;
                
                OnPropertyChanged(Constants.ParametrosParaRateio.FormaDeOrganizacao);
            }
        }

        public ContaContabilDTO ContaDeOrigem
        {
            get { return _ContaDeOrigem; }
            set
            {
                // Static object.Equals handles a null on either side without throwing.
                if (Equals(_ContaDeOrigem, value))
                    return;

                _ContaDeOrigem = value;

                OnPropertyChanged(Constants.ParametrosParaRateio.ContaDeOrigem);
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
                
                OnPropertyChanged(Constants.ParametrosParaRateio.IdCentroDeCustoDeOrigem);
            }
        }

        public decimal SaldoARatear
        {
            get { return _SaldoARatear; }
            set
            {
                // decimal.Equals compares numeric value, not scale. Setting 10.00m over 10.0m
                // returns here, keeps the stored 10.0m and raises nothing.
                if (_SaldoARatear.Equals(value))
                    return;

                _SaldoARatear = value;
                
                OnPropertyChanged(Constants.ParametrosParaRateio.SaldoARatear);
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
                
                OnPropertyChanged(Constants.ParametrosParaRateio.CapacidadeTotal);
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
                
                OnPropertyChanged(Constants.ParametrosParaRateio.ProducaoTotal);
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
                
                OnPropertyChanged(Constants.ParametrosParaRateio.ValorUnitario);
            }
        }

        public string Metodo
        {
            get { return _Metodo; }
            set
            {
                if (_Metodo == value)
                    return;

                _Metodo = value;

                OnPropertyChanged(Constants.ParametrosParaRateio.Metodo);
            }
        }

        public List<int> IdsCentrosDeCustosDeDestino
        {
            get { return _IdsCentrosDeCustosDeDestino; }
            set
            {
                // List<int> does not override Equals, so this is a reference check. Assigning a
                // new list with the same ids still raises, while adding to or removing from the
                // current list in place raises nothing.
                if (Equals(_IdsCentrosDeCustosDeDestino, value))
                    return;

                _IdsCentrosDeCustosDeDestino = value;
                
                OnPropertyChanged(Constants.ParametrosParaRateio.IdsCentrosDeCustosDeDestino);
            }
        }

        public Dictionary<int, decimal> Percentagens
        {
            get { return _Percentagens; }
            set
            {
                // The same reference check applies here. Editing entries of the current dictionary
                // is not announced; only assigning another dictionary instance is.
                if (Equals(_Percentagens, value))
                    return;

                _Percentagens = value;
                
                OnPropertyChanged(Constants.ParametrosParaRateio.Percentagens);
            }
        }

        /// <summary>
        /// Copies the event to a local before the null check, so a handler removed between the
        /// check and the call cannot leave a null delegate to invoke. The Constants entries the
        /// setters pass must be PropertyChangedEventArgs or convert to it.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
