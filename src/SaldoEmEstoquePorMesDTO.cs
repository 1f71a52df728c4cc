/*
 * Records one month's stock movement for an item at a location, unit and ledger account: the
 * quantities and values of entries, exits and balance.
 */
namespace DataTransfer.DTO
{
    public class SaldoEmEstoquePorMesDTO
    {
        public int Ano { get; set; }

        public int Mes { get; set; }

        public int IdLocal { get; set; }

        public int IdItem { get; set; }

        public int IdUnidadeDeMedida { get; set; }

        public int IdContaContabil { get; set; }

        public decimal QuantidadeEntradas { get; set; }

        public decimal QuantidadeSaidas { get; set; }

        /// <summary>
        /// Stored as given; nothing here computes the balance from the entries and exits.
        /// </summary>
        public decimal QuantidadeSaldo { get; set; }

        public decimal ValorEntradas { get; set; }

        public decimal ValorSaidas { get; set; }

        public decimal ValorSaldo { get; set; }
    }
}
