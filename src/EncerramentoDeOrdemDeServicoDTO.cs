/*
 * Pairs the id of the service order being closed with its measurement, which is held as a nested
 * DTO.
 */
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class EncerramentoDeOrdemDeServicoDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdOrdemDeServico { get; set; }

        public MedicaoDeServicoDTO Medicao { get; set; }
    }
}
