/*
 * Holds the editable fields of a single animal, with a static field-by-field copy and an instance
 * clone built on top of it.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AnimalDTO
    {

        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Codigo { get; set; }
        public string Codigo2 { get; set; }
        public string Codigo3 { get; set; }
        public string Categoria { get; set; }
        public int IdRaca { get; set; }
        public string NomeDaRaca { get; set; }

        public string Procedencia { get; set; }
        public string CodigoAntigo { get; set; }

        /// <summary>
        /// Overwrites all ten properties of destino. TimeStamp is an array, so both objects end up
        /// referencing the same byte array rather than separate copies.
        /// </summary>
        public static void Copia(AnimalDTO origem, AnimalDTO destino)
        {
            destino.Categoria = origem.Categoria;
            destino.Codigo = origem.Codigo;
            destino.Codigo2 = origem.Codigo2;
            destino.Codigo3 = origem.Codigo3;
            destino.CodigoAntigo = origem.CodigoAntigo;
            destino.Id = origem.Id;
            destino.IdRaca = origem.IdRaca;
            destino.NomeDaRaca = origem.NomeDaRaca;
            destino.Procedencia = origem.Procedencia;
            destino.TimeStamp = origem.TimeStamp;
        }
        /// <summary>
        /// Returns a new instance filled by Copia, so it shares the TimeStamp array with the
        /// original.
        /// </summary>
        public AnimalDTO Clona()
        {
            AnimalDTO animal = new AnimalDTO();
            Copia(this, animal);
            return animal;
        }
    }
}
