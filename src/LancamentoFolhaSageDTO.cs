using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe de Transferencia de Dados (DTO) utilizada entre a camada WPF e Business para os Lançamentos da Folha (Sage).
    /// </summary>
    public class LancamentoFolhaSageDTO
    {
        #region Propriedades

        public int Filial { get; set; }

        private DateTime data;
        public DateTime Data { get { return data; }
            // Every assigned date is relabelled as Utc with its clock time kept, not converted.
            set { data = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public int Debito { get; set; }

        public int Credito { get; set; }

        public decimal ValorDoLancamento { get; set; }

        public int CodigoDoHistorico { get; set; }

        public string Historico { get; set; }

        public int CodigoDoCentroDeCusto { get; set; }

        public int CodigoDoHistoricoDoCentroDeCusto { get; set; }

        public bool Totalizador { get; set; }

        /// <summary>
        /// Nullable debit and credit values let a posting carry one side and leave the other empty.
        /// </summary>
        public decimal? ValorDebito { get; set; }

        public decimal? ValorCredito { get; set; }

        #endregion
    }
}
