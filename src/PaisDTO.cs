/*
 * Holds an Id, name, ISO and RFB codes and TimeStamp bytes. Copia overwrites an existing instance,
 * and Clona returns a new instance filled through Copia.
 */
using Constants;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class PaisDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Nome { get; set; }
        public string CodigoISO { get; set; }
        public string CodigoRFB { get; set; }

        public static void Copia(PaisDTO origem, PaisDTO destino)
        {
            destino.CodigoISO = origem.CodigoISO;
            destino.CodigoRFB = origem.CodigoRFB;
            destino.Id = origem.Id;
            destino.Nome = origem.Nome;
            destino.TimeStamp = origem.TimeStamp;
        }

        public PaisDTO Clona()
        {
            // The clone shares the original's TimeStamp array, because Copia assigns the reference
            // rather than copying the bytes.
            var copia = new PaisDTO();
            Copia(this, copia);
            return copia;
        }
    }
}
