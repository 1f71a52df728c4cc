/*
 * Plain record of one billed service: receipt and invoice ids, billing and due dates, client,
 * service description and value, invoice total and amount received. Dates are stored as given,
 * with no UTC relabelling.
 */
using System;

namespace DataTransfer.DTO
{
    public class ServicoFaturadoDTO
    {
        public Int32 IdRecibo { get; set; }

        public Int32 IdFatura { get; set; }

        public DateTime DataDeFaturamento { get; set; }

        public DateTime DataDeVencimento { get; set; }

        public String NomeDoCliente { get; set; }

        public String DescricaoDoServico { get; set; }

        public Decimal ValorDoServico { get; set; }

        public Decimal ValorTotalDaFatura { get; set; }

        public Decimal ValorRecebido { get; set; }

    }
}
