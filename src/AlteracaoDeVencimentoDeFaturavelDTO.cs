/*
 * Pairs a list of document identifiers with one new due date, as plain properties without change
 * notification.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de uma alteração de vencimento.
    /// </summary>
    public class AlteracaoDeVencimentoDeFaturavelDTO
    {
        public List<IdentificadorDTO> Identificadores { get; set; }

        private DateTime dataDeVencimento;

        public DateTime DataDeVencimento
        {
            get
            {
                return dataDeVencimento;
            }
            set
            {
                // SpecifyKind relabels without converting: a local 14:00 is stored as 14:00 UTC.
                dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }
    }
}
