/*
 * Carries an account description and a cost center name together with a list of movement rows.
 * Each row derives three read-only values from its own fields: a document string with punctuation
 * removed, a nature label, and a single amount taken from its debit and credit fields.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class DetalhesResultadoPorTalhaoDTO
    {
        public string DescricaoDaContaContabil { get; set; }
        public string NomeDoCentroDeCustos { get; set; }
        public List<Detalhe> Detalhes { get; set; }

        public class Detalhe
        {
            public int IdMovimentacao { get; set; }
            public System.DateTime? Data { get; set; }
            public string Descricao { get; set; }
            public string Documento { get; set; }
            public decimal? ValorDebito { get; set; }
            public decimal? ValorCredito { get; set; }
            public decimal? ValorSaldo { get; set; }
            public bool IsSaldoInicial { get; set; }
            public bool IsSaldoFinal { get; set; }

            public string DocumentoSemFormatacao
            {
                get
                {
                    // A null or empty document is returned as it is, so null stays null instead of
                    // becoming an empty string.
                    if (string.IsNullOrEmpty(Documento)) return Documento;

                    // Example: "12.345/6-7 _8" loses dots, commas, hyphens, slashes, underscores
                    // and spaces and becomes "12345678".
                    return Documento
                        .Replace(".", "")
                        .Replace(",", "")
                        .Replace("-", "")
                        .Replace("/", "")
                        .Replace("_", "")
                        .Replace(" ", "");
                }
            }

            public string Natureza
            {
                get
                {
                    // Credit takes precedence whenever it is non-null and nonzero, so a row
                    // holding both amounts counts as CREDITO. A null or zero credit gives DEBITO
                    // even when the debit is also null.
                    if (ValorCredito != null && ValorCredito != 0) return "CREDITO";

                    return "DEBITO";
                }
            }

            public decimal? Valor
            {
                get
                {
                    // Follows the same rule as Natureza. With credit 0 and debit 50 the result is
                    // 50; with both null it is null.
                    if (ValorCredito != null && ValorCredito != 0) return ValorCredito;

                    return ValorDebito;
                }
            }
        }
    }
}
