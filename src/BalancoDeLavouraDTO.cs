/*
 * Holds one crop-area balance row: season, plot, farm and business-unit identifiers, production
 * counts, and cost, revenue and margin figures. Every member is a plain auto-property, so derived
 * figures such as CustoTotal or MargemLiquida are neither computed nor checked here and keep
 * whatever is assigned.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class BalancoDeLavouraDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string AnoAgricola { get; set; }

        public string Safra { get; set; }

        public decimal AreaDaLavoura { get; set; }

        /// <summary>
        /// Both planting dates are nullable, so a row may have no planting range, or only one end
        /// of it.
        /// </summary>
        public DateTime? DataDePlantioInicial { get; set; }

        public DateTime? DataDePlantioFinal { get; set; }

        public string CodigoDoTalhao { get; set; }

        public int IdFazenda { get; set; }

        public string NomeDaFazenda { get; set; }

        public int IdUnidadeDeNegocio { get; set; }

        public string NomeDaCultura { get; set; }

        public string NomeDaVariedade { get; set; }

        /// <summary>
        /// Production counts are ints while area and productivity are decimals, so a fractional
        /// production cannot be stored.
        /// </summary>
        public int ProducaoDaLavoura { get; set; }

        public int ProducaoDaFazenda { get; set; }

        public decimal CustosVariaveis { get; set; }

        public decimal CustosFixos { get; set; }

        /// <summary>
        /// The business-unit revenue and deductions are kept apart from ReceitaBruta and
        /// DeducoesDasReceitas below, and nothing links the two pairs.
        /// </summary>
        public decimal ReceitaBrutaDaUnidadeDeNegocio { get; set; }

        public decimal DeducoesDasReceitasDaUnidadeDeNegocio { get; set; }

        public decimal Produtividade { get; set; }

        public decimal CustoTotal { get; set; }

        public decimal ReceitaLiquida { get; set; }

        public decimal MargemDeContribuicao { get; set; }

        public decimal MargemLiquida { get; set; }

        public decimal RentabilidadeDaReceita { get; set; }

        public decimal ReceitaBruta { get; set; }

        public decimal DeducoesDasReceitas { get; set; }
    }
}
