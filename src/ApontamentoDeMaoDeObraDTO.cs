/*
 * Holds one labour record for an order, with per-person lines for hours, production and pay, plus
 * a target and two per-unit rates. The PropertyChanged attribute makes each class raise change
 * notifications whenever a property is set. The reference date is forced to UTC kind as it is
 * stored. No calculations happen here.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using PropertyChanged;

    [AddINotifyPropertyChangedInterface]
    public class ApontamentoDeMaoDeObraDTO
    {
        public int Id { get; set; }

        public Byte[] TimeStamp { get; set; }

        public int IdOrdemDeServico { get; set; }

        public DateTime DataDeEmissaoDaOrdemDeServico { get; set; }

        public DateTime DataDeReferencia
        {
            get => this.dataDeReferencia;

            // SpecifyKind only relabels the kind and never shifts the clock, so a Local 10:00 is
            // kept as 10:00 marked Utc.
            set => this.dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }
        /// <summary>
        /// This backing field exists because an auto-property cannot run the UTC relabelling on
        /// set.
        /// </summary>
        private DateTime dataDeReferencia;

        public string AbreviaturaDaUnidadeDeMedida { get; set; }

        public decimal Meta { get; set; }

        public decimal RemuneracaoPorUnidade { get; set; }

        public decimal RemuneracaoPorUnidadeAcimaDaMeta { get; set; }

        /// <summary>
        /// Itens is never created here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<Item> Itens { get; set; }

        #region Auxiliares

        /// <summary>
        /// The nested class has its own attribute, so its properties raise notifications too.
        /// </summary>
        [AddINotifyPropertyChangedInterface]
        public class Item
        {
            public int Id { get; set; }

            public int IdApontamento { get; set; }

            public int IdFuncionario { get; set; }

            public string NomeDoFuncionario { get; set; }

            public decimal HorasTrabalhadas { get; set; }

            public decimal Producao { get; set; }

            public decimal Remuneracao { get; set; }
        }

        #endregion
    }
}
