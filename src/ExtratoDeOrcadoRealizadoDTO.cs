/*
 * Carries, for one IdEmpresa and reference date, rows pairing ValorOrcado with ValorRealizado per
 * account, with an optional centre that is null when absent. Every date assigned to DataReferencia
 * passes through the ToUtc extension before it is stored.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO {
    [AddINotifyPropertyChangedInterface]
    public class ExtratoDeOrcadoRealizadoDTO {
        public int IdEmpresa { get; set; }
        public DateTime DataReferencia {
            get { return dataReferencia; }
            set { dataReferencia = value.ToUtc(); }
        } DateTime dataReferencia;
        public List<ItemDTO> Itens { get; set; }
        public class ItemDTO {
            public int IdContaContabil { get; set; }
            public int? IdCentroDeCusto { get; set; }
            public int IdUnidadeDeNegocio { get; set; }
            public decimal ValorOrcado { get; set; }
            public decimal ValorRealizado { get; set; }
        }
    }
}
