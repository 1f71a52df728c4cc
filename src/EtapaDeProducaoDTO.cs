/*
 * Carries a production stage's id, name and timestamp bytes, and implements INotifyPropertyChanged
 * for binding.
 */
using PropertyChanged;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class EtapaDeProducaoDTO: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Nome { get; set; }
    }
}
