/*
 * Carries an Id, name, active flag, optional PackingHouse and Funcionario ids with their display
 * names, and TimeStamp bytes. Copia writes every property onto an existing instance instead of
 * creating a new one.
 */
using Constants;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class EmbaladeiraDTO
    {
        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public string Nome { get; set; }

        public bool IsAtivo { get; set; }

        public int? IdPackingHouse { get; set; }

        public int? IdFuncionario { get; set; }

        public string NomeDaPackingHouse { get; set; }
        public string NomeDoFuncionario { get; set; }
        public static void Copia(EmbaladeiraDTO origem, EmbaladeiraDTO destino)
        {
            destino.Id = origem.Id;
            destino.IdPackingHouse = origem.IdPackingHouse;
            destino.IdFuncionario = origem.IdFuncionario;
            destino.IsAtivo = origem.IsAtivo;
            destino.Nome = origem.Nome;
            destino.NomeDaPackingHouse = origem.NomeDaPackingHouse;
            destino.NomeDoFuncionario = origem.NomeDoFuncionario;
            // Only the array reference is copied, so origem and destino share the same TimeStamp
            // bytes afterwards.
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}
