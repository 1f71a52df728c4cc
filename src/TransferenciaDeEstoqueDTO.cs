/*
 * Describes a stock transfer of one stock item between an origin and a destination location, with
 * an optional lot, a quantity and document data. Dates pass through the ToUtc extension in their
 * setters, and LoteDTO can copy itself field by field or make a clone.
 */
using Infra.TypeExtension;
using System.Linq;

namespace DataTransfer.DTO
{
    public class TransferenciaDeEstoqueDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }

        private System.DateTime dataDeReferencia;
        public System.DateTime DataReferencia
        {
            get => dataDeReferencia;
            // The value goes through ToUtc before it is stored, so the getter returns the
            // converted value rather than the one assigned.
            set => dataDeReferencia = value.ToUtc();
        }

        public int IdLocalDeOrigem { get; set; }
        public string NomeDoLocalDeOrigem { get; set; }

        public int IdLocalDeDestino { get; set; }
        public string NomeDoLocalDeDestino { get; set; }

        public int IdItemDeEstoque { get; set; }
        public string NomeDoItemDeEstoque { get; set; }

        public class LoteDTO
        {
            private System.DateTime? dataDeValidade;

            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public string Numero { get; set; }
            public System.DateTime? DataDeValidade
            {
                get => dataDeValidade;
                set => dataDeValidade = value.ToUtc();
            }

            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                // Assigning through the property runs ToUtc again on the value already stored in
                // the origin.
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray gives the destination its own copy of the timestamp bytes, so a change
                // to one array does not reach the other; a null timestamp stays null.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }

            public LoteDTO Clona()
            {
                LoteDTO clone = new LoteDTO();
                LoteDTO.Copia(this, clone);
                return clone;
            }
        }

        public LoteDTO Lote { get; set; }
        public string NumeroDocumento { get; set; }
        public decimal Quantidade { get; set; }
        public int? IdAnoAgricola { get; set; }
        public string Safra { get; set; }
        public string Observacoes { get; set; }
    }
}
