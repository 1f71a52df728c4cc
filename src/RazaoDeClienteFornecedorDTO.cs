/*
 * Describes rows of a customer and supplier ledger, with debit, credit and balance values and
 * flags that mark opening and closing balance rows. Several read-only properties derive display
 * values from the stored fields: a cleaned document number, the entry's nature and amount, and a
 * contract label.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RazaoDeClienteFornecedorDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int IdPartida { get; set; }

            public string IdMovimentacao { get; set; }

            public DateTime? Data { get; set; }

            public int IdContaContabil { get; set; }
            
            public int CodigoReduzido { get; set; }

            public string Descricao { get; set; }

            public string Documento { get; set; }

            /// <summary>
            /// Removes dots, commas, hyphens, slashes, underscores and spaces. For example,
            /// "12.345.678/0001-90" becomes "12345678000190". A null or empty Documento is returned
            /// unchanged.
            /// </summary>
            public string DocumentoSemFormatacao => !String.IsNullOrEmpty(this.Documento)
                ? this.Documento.Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "")
                    .Replace("_", "").Replace(" ", "")
                : this.Documento;

            public int IdEmpresa { get; set; }

            public int IdClienteFornecedor { get; set; }

            public string FavorecidoSacado { get; set; }

            public decimal? ValorDebito { get; set; }

            public decimal? ValorCredito { get; set; }

            public decimal? ValorSaldo { get; set; }

            public bool IsSaldoFinal { get; set; }

            public bool IsSaldoInicial { get; set; }

            /// <summary>
            /// Any non-null, non-zero credit gives CREDITO. Otherwise the result is DEBITO, even
            /// when both values are null.
            /// </summary>
            public string Natureza => this.ValorCredito is { } && this.ValorCredito != 0 ? "CREDITO" : "DEBITO";

            /// <summary>
            /// Follows the same rule as Natureza. For example, ValorCredito 0 with ValorDebito 50
            /// gives 50, and with both null it gives null.
            /// </summary>
            public decimal? Valor => this.ValorCredito is { } && this.ValorCredito != 0 ? this.ValorCredito : this.ValorDebito;

            public int NumeroDaCorrespondencia { get; set; }

            public string TipoDeVinculo { get; set; }

            public int? IdVinculo { get; set; }

            /// <summary>
            /// The label is built only when both fields are present and the link type matches that
            /// exact text. For example, IdVinculo 42 gives "Contrato 42". In every other case the
            /// result is an empty string.
            /// </summary>
            public string TextoVinculo =>
                this.TipoDeVinculo is { } && this.IdVinculo is { } && this.TipoDeVinculo == "Contrato de venda de grãos" ?
                $"Contrato {this.IdVinculo}" : String.Empty;
        }
    }
}
