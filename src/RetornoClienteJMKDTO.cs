/*
 * Holds one client return record with its invoice details and its parts and services totals, and
 * classifies the order from those two totals.
 */
using System;

namespace DataTransfer.DTO
{
    public class RetornoClienteJMKDTO
    {
        #region TABELA OS_RETORNO_CLIENTE

        public int IdEmpresa { get; set; }
        public int IdCliente { get; set; }
        public int NumeroDaOS { get; set; }
        public string NumeroNotaFiscal { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public int? NumeroDoRPS { get; set; }
        public string CodigoDeVerificacao { get; set; }
        public string UrlNotaFiscal { get; set; }
        public DateTime DataRecebimento { get; set; }
        public DateTime? DataCancelamento { get; set; }
        public decimal ValorPecas { get; set; }
        public decimal ValorServicos { get; set; }

        /// <summary>
        /// The three flags are mutually exclusive; none is true when both totals are zero or one is
        /// negative, e.g. ValorPecas 10 with ValorServicos -5 gives false for all three.
        /// </summary>
        public bool IsApenasPecas { get { return ValorPecas > 0 && ValorServicos == 0; } }

        public bool IsApenasServicos { get { return ValorServicos > 0 && ValorPecas == 0; } }

        public bool IsPecasEServicos { get { return ValorPecas > 0 && ValorServicos > 0; } }

        #endregion TABELA OS_RETORNO_CLIENTE
    }
}
