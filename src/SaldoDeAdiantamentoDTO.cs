/*
 * Carries one advance balance for an account, tying a company id and a client-supplier id to a
 * balance, a cash-flow balance and the date of the last advance. The date setter tags values as
 * UTC, and a read-only key joins the two ids.
 */
using System;

namespace DataTransfer.DTO
{
    public class SaldoDeAdiantamentoDTO {

        private DateTime? dataDoUltimoAdiantamento;

        public int		IdContaAdiantamento    { get; set; }
        public string   NomeDaConta            { get; set; }
        public string   NomeDaEmpresa          { get; set; }
        public decimal  Saldo                  { get; set; }
        
        public DateTime? DataDoUltimoAdiantamento {
            get { return dataDoUltimoAdiantamento; }
            // Marks a non-null value as UTC without shifting its clock time; null stays null.
            set
            {
                dataDoUltimoAdiantamento =  value.HasValue
                                                ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc)
                                                : (DateTime?)null;
            }
        }

        public string   Situacao               { get; set; }
        public string   CaptionDaContaContabil { get; set; }

        public string ChaveEmpresaClienteFornecedor {
            // Pads the company id to four digits and the client-supplier id to six, so 12 and 345
            // give "0012000345"; ids longer than their padding simply widen the string.
            get
            {
                string chave = IdEmpresa.ToString("0000");
                chave = chave + IdClienteFornecedor.ToString("000000");

                return chave;
            }
        }

        public int      IdEmpresa {get;set;}

        public int      IdClienteFornecedor {get;set;}

        public decimal  SaldoFluxoDeCaixa   { get; set; }
    }
}
