/*
 * Carries one fuel-fill record for integration. Quantities and costs are decimals, and the date
 * travels as text.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class AbastecimentoDeCombustivelIntegracaoDTO
    {
        public int Id { get; set; }
        public int IdImobilizado { get; set; }
        public string Data { get; set; }
        public string CodigoDeFrota { get; set; }
        public string VeiculoMaquina { get; set; }
        public decimal HorimetroOdometro { get; set; }
        public string Combustivel { get; set; }
        public string Operacao { get; set; }
        public string Fazenda { get; set; }
        public decimal Quantidade { get; set; }
        public decimal CustoMedio { get; set; }
        public decimal ValorTotal { get; set; }

        /// <summary>
        /// This property can only be set. It writes the date into Data as year, month and day
        /// digits with no separators. IgnoreDataMember keeps it out of data-contract serialization,
        /// so only the Data string is sent.
        /// </summary>
        [IgnoreDataMember]
        public DateTime DataAsDateTime { set => this.Data = value.ToString("yyyyMMdd"); }
    }
}
