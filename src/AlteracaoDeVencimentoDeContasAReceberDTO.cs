/*
 * Carries a batch of receivables whose due dates are to be changed, together with one new date and
 * the fine and interest percentages. The nested item type is a plain property bag with no change
 * notification.
 */
using System;
using Infra.Type;

namespace DataTransfer.DTO
{
    public class AlteracaoDeVencimentoDeContasAReceberDTO
    {
        public class ContaAReceberDTO
        {
            public int Id { get; set; }

            public int IdEmpresa { get; set; }

            public string NomeDoCliente { get; set; }

            public string Tipo { get; set; }
            /// <summary>
            /// Ordinal, case-sensitive match: "previsao" or a null Tipo makes both flags false, and
            /// at most one of the two can be true.
            /// </summary>
            public bool IsPrevisao { get { return Tipo == "Previsao"; } }
            public bool IsTitulo { get { return Tipo == "Titulo"; } }

            public DateTime DataVencimento { get; set; }

            public DateTime DataDeEmissao { get; set; }

            public decimal ValorPrincipal { get; set; }

            public decimal ValorDosJuros { get; set; }

            public decimal ValorDaMulta { get; set; }

            public AlteracaoDeVencimentoDTO AlteracaoDeVencimento { get; set; }
        }

        /// <summary>
        /// Title documentos contas a receber.
        /// </summary>
        public ExtendedBindingList<ContaAReceberDTO> ContasAReceber { get; set; }

        /// <summary>
        /// Nullable, so it stays null until a date is assigned; unlike the other date setters, no
        /// DateTimeKind is applied here.
        /// </summary>
        public DateTime? DataVencimento { get; set; }

        public decimal PercMulta { get; set; }

        public decimal PercJuros { get; set; }
    }
}
