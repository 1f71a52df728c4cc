/*
 * Summary rows of farm operations per agricultural year, crop, farm and operation, with the list
 * exposed through a notifying property. Each row carries areas and hours, and computes its
 * progress ratios on every read instead of storing them.
 */
using System;
using System.Collections.Generic;
using Constants;

namespace DataTransfer.DTO
{
    public class OperacoesAgricolasSinteticasDTO : DTOBase
    {
        List<Item> _itens;
        public List<Item> Itens
        {
            get { return _itens; }
            set
            {
                if (Object.Equals(_itens, value))
                    return;

                _itens = value;
                OnPropertyChanged(ks.Itens);
            }
        }

        public class Item
        {
            public int IdAnoAgricola { get; set; }
            public string Safra { get; set; }
            public int IdCultura { get; set; }
            public int IdFazenda { get; set; }
            public int IdOperacaoAgricola { get; set; }

            public string NomeDoAnoAgricola { get; set; }
            public string NomeDaCultura { get; set; }
            public string NomeDaFazenda { get; set; }
            public string NomeDaOperacao { get; set; }

            public decimal AreaDePlantio { get; set; }
            public decimal AreaOrdenada { get; set; }
            public decimal AreaRealizada { get; set; }
            public decimal HorasTrabalhadas { get; set; }

            /// <summary>
            /// Realized area as a percentage of planted area, rounded to two places. For example,
            /// 30 realized over 120 planted gives 25.00. A zero or negative planted area returns 0
            /// instead of dividing.
            /// </summary>
            public decimal PercentagemDaAreaDePlantio
            {
                get
                {
                    if (AreaDePlantio <= 0) return 0;
                    // Math.Round on decimal rounds midpoints to even, so 12.345 becomes 12.34 and
                    // 12.355 becomes 12.36.
                    return Math.Round(AreaRealizada / AreaDePlantio * 100, 2);
                }
            }

            /// <summary>
            /// Same calculation against the ordered area. It can exceed 100 when more area is
            /// realized than was ordered.
            /// </summary>
            public decimal PercentagemDaAreaOrdenada
            {
                get
                {
                    if (AreaOrdenada <= 0) return 0;
                    return Math.Round(AreaRealizada / AreaOrdenada * 100, 2);
                }
            }

            /// <summary>
            /// Hours per realized hectare. For example, 45 hours over 18 hectares gives 2.50. No
            /// realized area gives 0.
            /// </summary>
            public decimal HorasTrabalhadasPorHectare
            {
                get
                {
                    if (AreaRealizada <= 0) return 0;
                    return Math.Round(HorasTrabalhadas / AreaRealizada, 2);
                }
            }

            /// <summary>
            /// Plain flag that nothing in this class sets. Rows are treated alike by the computed
            /// properties whatever its value.
            /// </summary>
            public bool IsSummary { get; set; } = false;
        }
    }
}
