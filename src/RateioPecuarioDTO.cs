/*
 * Groups the figures of an allocation: a year id and reference date, the total and remaining
 * amounts, capacity and production totals, a unit value and method name. It also holds source
 * lines (company, cost center, account, amount), destination lines (location, optional lot and
 * business unit, cost center, percentage) and an int-to-decimal percentage map. Fody weaves change
 * notifications into the outer class's setters.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class RateioPecuarioDTO
    {
        public int IdAnoAgricola { get; set; }

        private DateTime dataReferencia;
        /// <summary>
        /// The property has an explicit backing field so that every assignment, including one made
        /// during deserialization, is passed through ToUtc before it is stored.
        /// </summary>
        public DateTime DataReferencia
        {
            get => dataReferencia;
            set => dataReferencia = value.ToUtc();
        }

        public decimal ValorTotalARatear { get; set; }

        public int IdCentroDeCustoDeOrigem { get; set; }

        public decimal SaldoARatear { get; set; }

        public decimal CapacidadeTotal { get; set; }

        public decimal ProducaoTotal { get; set; }

        public decimal ValorUnitario { get; set; }

        public string Metodo { get; set; }

        public List<OrigemDTO> Origens { get; set; }

        public List<DestinoDTO> Destinos { get; set; }

        public Dictionary<int, decimal> Percentagens { get; set; }

        public class OrigemDTO
        {
            public int IdEmpresa { get; set; }

            public int IdCentroDeCusto { get; set; }

            public int IdConta { get; set; }

            public decimal ValorARatear { get; set; }
        }

        public class DestinoDTO
        {
            public int IdLocal { get; set; }

            /// <summary>
            /// IdLote and IdUnidadeDeNegocio are nullable, so a destination may have no lot or
            /// business unit; the other ids read as 0 when unset.
            /// </summary>
            public int? IdLote { get; set; }

            public int IdCentroDeCusto { get; set; }

            public int? IdUnidadeDeNegocio { get; set; }

            public decimal Percentagem { get; set; }
        }
    }
}
