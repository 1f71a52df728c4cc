/*
 * Carries invoiced totals for one order and stock item, and raises change notifications. Each
 * setter compares the new value with its field and returns early when they are equal, so repeated
 * assignments stay silent. Otherwise it stores the value and passes the matching ks entry to
 * LogPro, which forwards it to OnPropertyChanged. The three totals are set independently, and
 * nothing here recomputes the net value from gross and discounts.
 */
using System;

namespace DataTransfer.DTO
{
    public class FaturamentoPorOrdemDeCompraDTO : DTOBase
    {
        #region Private Fields

        private int _pIdOrdem;
        private int _pIdItemDeestoque;

        private decimal _pValorTotalBruto;
        private decimal _pValorTotalDosDescontos;
        private decimal _pValorTotalLiquido;


        #endregion

        public int IdOrdem

        {
            get { return _pIdOrdem; }
            set
            {
                // Returning before the assignment prevents a notification when the value does not
                // change.
                if (_pIdOrdem == value)
                {
                    return;
                }

                _pIdOrdem = value;

                this.LogPro(ks.IdOrdem);
            }
        }

        public int IdItemDeEstoque

        {
            get { return _pIdItemDeestoque; }
            set
            {
                if (_pIdItemDeestoque == value)
                {
                    return;
                }

                _pIdItemDeestoque = value;

                this.LogPro(ks.IdItemDeEstoque);
            }
        }

        public decimal ValorTotalBruto

        {
            get { return _pValorTotalBruto; }
            set
            {
                // Decimal equality ignores scale, so changing 1.0 to 1.00 counts as no change and
                // raises nothing.
                if (decimal.Equals(_pValorTotalBruto, value))
                {
                    return;
                }

                _pValorTotalBruto = value;

                this.LogPro(ks.ValorTotalBruto);
            }
        }

        public decimal ValorTotalDosDescontos

        {
            get { return _pValorTotalDosDescontos; }
            set
            {
                if (decimal.Equals(_pValorTotalDosDescontos, value))
                {
                    return;
                }

                _pValorTotalDosDescontos = value;

                this.LogPro(ks.ValorTotalDosDescontos);
            }
        }

        public decimal ValorTotalLiquido

        {
            get { return _pValorTotalLiquido; }
            set
            {
                // Assigning the net total does not touch ValorTotalBruto or
                // ValorTotalDosDescontos, and those setters do not touch it.
                if (decimal.Equals(_pValorTotalLiquido, value))
                {
                    return;
                }

                _pValorTotalLiquido = value;

                this.LogPro(ks.ValorTotalLiquido);
            }
        }

        /// <summary>
        /// A single point that every setter passes through to reach OnPropertyChanged.
        /// </summary>
        protected void LogPro(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
