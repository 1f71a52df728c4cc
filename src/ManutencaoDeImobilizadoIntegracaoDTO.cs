/*
 * Carries one maintenance entry for a fixed asset: the asset and its fleet code, the meter
 * reading, period, business unit, farm, maintenance type and description, quantity and values,
 * supplier and document. Most numeric fields are nullable so absent values stay null.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ManutencaoDeImobilizadoIntegracaoDTO
    {
        /// <summary>
        /// A separate settable date excluded from data-contract serialization. Setting it does not
        /// update the Data string, which is assigned on its own.
        /// </summary>
        [IgnoreDataMember]
        public DateTime DataAsDate { get; set; }
        public int IdItemDeImobilizado { get; set; }
        public string Data { get; set; }
        public string DescricaoDoBem { get; set; }
        public string CodigoDeFrota { get; set; }
        public string CategoriaDoBem { get; set; }
        public decimal? LeituraHorimetroOdometro { get; set; }
        public string AnoDeCompetencia { get; set; }
        public string UnidadeDeNegocio { get; set; }
        public string Fazenda { get; set; }
        public string TipoDeManutencao { get; set; }
        public string Discriminacao { get; set; }
        public decimal? Quantidade { get; set; }
        public string UnidadeDeMedida { get; set; }
        public decimal? ValorUnitario { get; set; }
        public decimal? ValorLiquido { get; set; }
        public string NomeDoFornecedor { get; set; }
        public string Documento { get; set; }
        public string NumeroDoDocumento { get; set; }
        public string Especialidade { get; set; }
        public int? IdItemDeEstoque { get; set; }
    }
}
