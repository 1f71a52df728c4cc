/*
 * Holds an id, name, size text and URL for one file as plain settable properties.
 */
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ArquivoDeOrdemDeServicoFrotasDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Tamanho { get; set; }
        public string Url { get; set; }
    }
}
