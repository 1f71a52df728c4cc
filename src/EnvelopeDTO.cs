/*
 * Wraps a payload as a raw byte array.
 */
namespace DataTransfer.DTO
{
    public class EnvelopeDTO
    {
        public byte[] DadosAsByteArray { get; set; }
    }
}
