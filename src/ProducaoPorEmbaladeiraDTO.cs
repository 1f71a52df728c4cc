/*
 * Shapes production results per Embaladeira as groups. Each group has kilogram totals,
 * above-target kilograms, a total prize value and per-date items with box and kilogram output, the
 * target, and the prize per kilogram. Unlike the other DTOs here, it has no PropertyChanged
 * attribute, so changes raise no notifications.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ProducaoPorEmbaladeiraDTO
    {
        public List<GrupoDTO> Grupos { get; set; }
        public class GrupoDTO
        {
            public int IdEmbaladeira { get; set; }
            public string NomeDaEmbaladeira { get; set; }
            public decimal ProducaoKg { get; set; }
            public decimal ProducaoAcimaDaMetaKg { get; set; }
            public decimal ValorPremioTotal { get; set; }
            public List<ItemDTO> Itens { get; set; }
        }
        public class ItemDTO
        {
            private DateTime dataDeReferencia;
            public DateTime DataDeReferencia
            {
                get { return this.dataDeReferencia; }
                // Every assigned date passes through the ToUtc extension before it is stored, so
                // the getter returns the converted value.
                set { this.dataDeReferencia = value.ToUtc(); }
            }
            public decimal ProducaoCaixas { get; set; }
            public decimal ProducaoKg { get; set; }
            public decimal MetaProducaoKg { get; set; }
            public decimal ProducaoAcimaDaMetaKg { get; set; }
            public decimal ValorPremioPorKg { get; set; }
            public decimal ValorPremioTotal { get; set; }
        }
    }
}
