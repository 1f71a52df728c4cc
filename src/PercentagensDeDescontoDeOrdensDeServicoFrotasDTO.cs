/*
 * Carries a set of service order ids with the discount percentages for parts and for services.
 * Each property's setter stores the new value and calls the inherited OnPropertyChanged with the
 * matching name from NomesDasPropriedades, but only when the value differs from the stored one.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class PercentagensDeDescontoDeOrdensDeServicoFrotasDTO : DTOBase
    {
        private List<Int32> _IdsOrdens;
        private Decimal _PercentagemPecas;
        private Decimal _PercentagemServicos;

        public List<Int32> IdsOrdens
        {
            get
            {
                return _IdsOrdens;
            }
            set
            {
                // object.Equals compares lists by reference. Assigning a new list with the same
                // ids still notifies, while adding ids to the current list in place raises no
                // notification.
                if (object.Equals(_IdsOrdens, value))
                {
                    return;
                }

                _IdsOrdens = value;

                OnPropertyChanged(NomesDasPropriedades.IdsOrdens);
            }
        }

        public Decimal PercentagemPecas
        {
            get
            {
                return _PercentagemPecas;
            }
            set
            {
                // Decimal equality ignores scale, so setting 10.00 over a stored 10.0 counts as no
                // change and raises no notification.
                if (Decimal.Equals(_PercentagemPecas, value))
                {
                    return;
                }

                _PercentagemPecas = value;

                OnPropertyChanged(NomesDasPropriedades.PercentagemPecas);
            }
        }

        public Decimal PercentagemServicos
        {
            get
            {
                return _PercentagemServicos;
            }
            set
            {
                if (Decimal.Equals(_PercentagemServicos, value))
                {
                    return;
                }

                _PercentagemServicos = value;

                OnPropertyChanged(NomesDasPropriedades.PercentagemServicos);
            }
        }
    }
}
