using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Flat record of a fixed-asset item for integration. It covers identification, vehicle data,
    /// where the item is held, and valuation and depreciation figures.
    /// </summary>
    public class ItemDeImobilizadoIntegracaoDTO
    {
        public int Id { get; set; }

        public string CodigoDeFrota { get; set; }

        public string Categoria { get; set; }

        public string Descricao { get; set; }

        public string UnidadeDeMedida { get; set; }

        public decimal Quantidade { get; set; }

        public string Marca { get; set; }

        public string Modelo { get; set; }

        public string NumeroDeSerie { get; set; }

        public string Placa { get; set; }

        public string Chassi { get; set; }

        public int AnoDeFabricacao { get; set; }

        public string Posse { get; set; }

        public string Empresa { get; set; }

        public string UnidadeDeNegocio { get; set; }

        public string Fazenda { get; set; }

        public bool Ativo { get; set; }

        public decimal ValorDeAquisicao { get; set; }

        /// <summary>
        /// The only nullable amount here, so a market value can be absent, while acquisition value
        /// and residual rate default to zero.
        /// </summary>
        public decimal? ValorDeMercado { get; set; }

        public string FrequenciaDeDepreciacao { get; set; }

        public decimal TaxaDeValorResidual { get; set; }
        
        /// <summary>
        /// Stored as "yyyyMMdd" text, either set directly or filled through DataDeAquisicaoDate.
        /// </summary>
        public string DataDeAquisicao { get; set; }

        /// <summary>
        /// Write-only and skipped by data-contract serialization. It formats the date as year,
        /// month and day digits with no separators.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public DateTime DataDeAquisicaoDate { set { DataDeAquisicao = value.ToString("yyyyMMdd"); } }
    }
}
