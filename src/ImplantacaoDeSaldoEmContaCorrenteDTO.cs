/*
 * Holds one opening balance for a current account: movement and account ids, date, Natureza text
 * and decimal Valor.
 */
using System;


namespace DataTransfer.DTO
{
    public class ImplantacaoDeSaldoEmContaCorrenteDTO
    {
        public int IdMovimentacao { get; set; }
        public int IdContaCorrente { get; set; }

        private DateTime data;
        public DateTime Data
        {
            get { return data; }
            // SpecifyKind only relabels the Kind without converting the time, so a local 09:00 is
            // stored as 09:00 UTC.
            set { data = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }
        public String Natureza { get; set; }
        public decimal Valor { get; set; }
    }
}
