/*
 * Carries a supplier-advance balance request. The top-level ids select the company, supplier,
 * advance account and ledger account, while Saldos holds per-row balances, each with nested
 * company and supplier summaries.
 */
using System.Collections.Generic;
using static Infra.TypeExtension.StringExtension;

namespace DataTransfer.DTO
{
    public class AdiantamentosAFornecedoresParaBaixaDTO
    {
        public int IdEmpresa { get; set; }

        public int IdFornecedor { get; set; }

        public int IdContaDeAdiantamento { get; set; }

        public int IdContaContabil { get; set; }

        /// <summary>
        /// No initializer, so Saldos is null until a caller assigns a list.
        /// </summary>
        public List<SaldoDTO> Saldos { get; set; }

        public class SaldoDTO
        {
            public int IdContaDeAdiantamento { get; set; }

            public EmpresaDTO Empresa { get; set; }

            public FornecedorDTO Fornecedor { get; set; }

            public decimal Valor { get; set; }
        }

        public class EmpresaDTO
        {
            public int Id { get; set; }

            public string NomeFantasia { get; set; }
        }

        public class FornecedorDTO
        {
            public int Id { get; set; }

            public string Cnpj { get; set; }

            public string Cpf { get; set; }

            public string NomeFantasia { get; set; }

            public string NomeDoMunicipio { get; set; }

            public string SiglaDoEstado { get; set; }

            /// <summary>
            /// Falls back to Cpf whenever Cnpj is null or empty; with Cnpj empty and Cpf null as
            /// well, the result is null.
            /// </summary>
            public string CnpjCpf => !string.IsNullOrEmpty(Cnpj) ? Cnpj : Cpf;

            public string RaizDoCnpj
            {
                get
                {
                    // Null for a missing Cnpj or for the all-zeros literal tested here; any other
                    // value is passed through Left(8).
                    if (string.IsNullOrEmpty(Cnpj) || Cnpj == "00000000000000")
                        return null;

                    return Cnpj.Left(8);
                }
            }
        }
    }
}
