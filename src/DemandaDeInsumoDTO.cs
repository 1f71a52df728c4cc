/*
 * Holds the input demand of one stock item for a given company, farm and crop, as area, quantity
 * and total cost, with PropertyChanged-generated notifications.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class DemandaDeInsumoDTO
    {
        public int IdEmpresa { get; set; }

        public int IdFazenda { get; set; }

        public int IdCultura { get; set; }

        public int IdItemDeEstoque { get; set; }

        public decimal Area { get; set; }

        public decimal Quantidade { get; set; }

        public decimal CustoTotal { get; set; }
    }
}
