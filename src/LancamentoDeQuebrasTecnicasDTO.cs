/*
 * Data carrier for recording technical losses of one stock item: a header with the date, item,
 * percentage, accounting account and crop year, plus per-location lines holding batch, cost
 * centre, stock quantity and loss figures. Each class is woven to raise property-change
 * notifications from its setters. The batch class converts its expiry date with ToUtc on
 * assignment and can copy its fields into another batch or clone itself.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// PropertyChanged.Fody adds INotifyPropertyChanged at build time, so plain auto-properties
    /// still notify bound views.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class LancamentoDeQuebrasTecnicasDTO
    {
        public DateTime Data { get; set; }
        public int IdItemDeEstoque { get; set; }
        public decimal Percentagem { get; set; }
        public int IdContaContabil { get; set; }
        public string DescricaoDaContaContabil { get; set; }
        public int IdAnoAgricola { get; set; }
        /// <summary>
        /// Never initialized here, so the list is null until a caller assigns one.
        /// </summary>
        public List<Item> Itens { get; set; }

        [AddINotifyPropertyChangedInterface]
        public class Item
        {
            public int Id { get; set; }
            public int IdLocalDeArmazenagem { get; set; }
            public string NomeDoLocalDeArmazenagem { get; set; }
            public LoteDTO Lote { get; set; }
            public int IdCentroDeCusto { get; set; }
            public int? IdUnidadeDeNegocio { get; set; }
            public string NomeDoCentroDeCusto { get; set; }
            public decimal QuantidadeEmEstoque { get; set; }
            public decimal PercentagemQuebra { get; set; }
            public decimal QuantidadeQuebra { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class LoteDTO
        {
            /// <summary>
            /// A backing field lets the setter convert the value before storing it.
            /// </summary>
            private DateTime? dataDeValidade;
            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public string Numero { get; set; }
            public DateTime? DataDeValidade
            {
                get
                {
                    return dataDeValidade;
                }
                set
                {
                    // The getter returns the converted value, not the one assigned.
                    dataDeValidade = value.ToUtc();
                }
            }

            /// <summary>
            /// Both arguments must be non-null; the destination's fields are overwritten in place,
            /// so the same instance keeps its identity.
            /// </summary>
            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                // Goes through the setter, so ToUtc runs again on the already converted source
                // value.
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray gives the destination its own copy of the concurrency stamp, so changing
                // one batch's bytes never alters the other; a null source stamp stays null.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }
            /// <summary>
            /// Builds a new batch with the same values through Copia, so the clone does not share
            /// the source's stamp array.
            /// </summary>
            public LoteDTO Clona()
            {
                LoteDTO novoLote = new LoteDTO();
                Copia(this, novoLote);
                return novoLote;
            }
        }
    }
}
