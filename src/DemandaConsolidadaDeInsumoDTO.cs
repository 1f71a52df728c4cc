/*
 * Carries one stock item's summed area, quantity and total cost, with change notifications added
 * by PropertyChanged.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class DemandaConsolidadaDeInsumoDTO
    {
        public int IdItemDeEstoque { get; set; }

        public decimal Area { get; set; }
        
        public decimal Quantidade { get; set; }
        
        public decimal CustoTotal { get; set; }
    }
}
