/*
 * Carries one payable record for integration as flat, serializer-friendly properties. Dates are
 * held as strings, and each can be filled either directly or through a write-only DateTime
 * companion that formats it. The company document number is stripped of punctuation when set.
 * Amounts are plain decimals that are stored exactly as given, with no totals computed here.
 */
using System;

namespace DataTransfer.DTO
{
    public class ContaAPagarIntegracaoDTO
    {
        public int IdContaAPagar { get; set; }

        /// <summary>
        /// Write-only companion with no getter, and excluded from data-contract serialization, so
        /// only the string form travels. Setting it stores the date as "yyyyMMdd": a four-digit
        /// year, a two-digit month and a two-digit day with no separators.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public System.DateTime DataVencimentoAsDateTime { set { DataVencimento = value.ToString("yyyyMMdd"); } }
        public string DataVencimento { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public System.DateTime DataFluxoDeCaixaAsDateTime { set { DataFluxoDeCaixa = value.ToString("yyyyMMdd"); } }
        public string DataFluxoDeCaixa { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public System.DateTime DataEmissaoAsDateTime { set { DataEmissao = value.ToString("yyyyMMdd"); } }
        public string DataEmissao { get; set; }

        public string RazaoSocialEmpresa { get; set; }
        public string NomeFantasiaEmpresa { get; set; }
        /// <summary>
        /// The setter removes every '.', '-' and '/', so "1.2/3-4" is stored as "1234". Assigning
        /// null throws, because Replace is called on the value. CnpjCpfFornecedor, by contrast, is
        /// stored as given.
        /// </summary>
        public string CnpjCpfEmpresa { 
            get { return cnpjCpfEmpresa; } 
            set { cnpjCpfEmpresa = value.Replace(".", "").Replace("-", "").Replace("/", ""); } 
        }

        public int IdFornecedor { get; set; }
        public string RazaoSocialFornecedor { get; set; }
        public string NomeFantasiaFornecedor { get; set; }
        public string CnpjCpfFornecedor { get; set; }

        public string NomeUnidadeDeNegocio { get; set; }
        public string NumeroDocumento { get; set; }

        public string NumeroParcela { get; set; }

        public string NomeMoeda { get; set; }

        public string Observacoes { get; set; }

        public string NumeroFinanciamento { get; set; }

        public string CodigoDeBarras { get; set; }
        public string FormaDeCobranca { get; set; }
        public string CodigoBanco { get; set; }
        public string NomeBanco { get; set; }
        public string CodigoAgencia { get; set; }
        public string NumeroContaCorrente { get; set; }
        public string ChavePix { get; set; }
        public string TipoDeChavePix { get; set; }

        public decimal Valor { get; set; }
        public decimal ValorPrincipal { get; set; }
        public decimal ValorPago { get; set; }
        public decimal SaldoAdiantamentos { get; set; }
        public decimal ValorPrincipalPago { get; set; }
        public decimal ValorAutorizado { get; set; }
        public decimal ValorAcrescimosEDescontos { get; set; }
        public decimal SaldoPrincipalAPagar { get; set; }
        public decimal SaldoAPagar { get; set; }

        public decimal ValorTotalMoeda { get; set; }
        public decimal ValorPrincipalMoeda { get; set; }
        public decimal ValorOriginalJurosMoeda { get; set; }
        public decimal ValorPrincipalPagoMoeda { get; set; }
        public decimal ValorJurosPagosMoeda { get; set; }
        public decimal SaldoAPagarMoeda { get; set; }

        /// <summary>
        /// Backing field for CnpjCpfEmpresa, which holds the value without punctuation.
        /// </summary>
        private string cnpjCpfEmpresa;

    }
}
