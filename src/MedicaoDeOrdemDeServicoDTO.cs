/*
 * Holds one service order's measurement: unit abbreviation, unit price, measured quantity and
 * total value.
 */
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class MedicaoDeOrdemDeServicoDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdOrdemDeServico { get; set; }

        public string AbreviaturaDaUnidadeDeMedida { get; set; }

        public decimal PrecoUnitario { get; set; }

        public decimal Medicao { get; set; }

        /// <summary>
        /// Nothing here derives ValorTotal from PrecoUnitario times Medicao; it keeps whatever
        /// value is assigned.
        /// </summary>
        public decimal ValorTotal { get; set; }
    }
}
