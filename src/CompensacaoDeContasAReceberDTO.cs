/*
 * Carries one settlement of receivables for a company and client: balance before, total of the
 * selected titles and balance after, an optional advance identified by company and client ids, and
 * the list of receipts being settled.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class CompensacaoDeContasAReceberDTO
    {
        private DateTime dataDaBaixa;
        public DateTime DataDaBaixa
        {
            get => dataDaBaixa;
            // Every assignment passes through ToUtc, so the getter returns the converted value
            // rather than the raw input.
            set => dataDaBaixa = value.ToUtc();
        }

        public string NomeDaEmpresa { get; set; }
        public string NomeDoCliente { get; set; }
        public decimal SaldoAtual { get; set; }
        public decimal ValorTotalDosTitulos { get; set; }
        public decimal SaldoAposABaixa { get; set; }

        public AdiantamentoInfo Adiantamento { get; set; }

        public List<Recebimento> Recebimentos { get; set; }

        public class AdiantamentoInfo
        {
            public int IdEmpresa { get; set; }
            public int IdCliente { get; set; }
        }

        public class Recebimento
        {
            public int IdContaAReceber { get; set; }

            private DateTime dataVencimento;
            public DateTime DataVencimento
            {
                get => dataVencimento;
                // Same conversion as DataDaBaixa; object initializers and deserializers that set
                // this property also go through it.
                set => dataVencimento = value.ToUtc();
            }
            
            public string NumeroDocumento { get; set; }
            public string NumeroParcela { get; set; }

            public decimal ValorPrincipal { get; set; }
            public decimal ValorDoDesconto { get; set; }
            public decimal ValorParaRecebimento { get; set; }
        }
    }
}
