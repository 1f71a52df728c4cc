/*
 * Holds company ids, account ids and a period for filtering a balance; the attribute weaves
 * property-change notification into the setters.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDoBalancoFinanceiroDTO
    {
        public List<int> IdsEmpresas { get; set; }

        public List<int> IdsContasCorrentes { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }
    }
}
