/*
 * Holds the input for posting depreciation entries: a frequency string, an optional
 * agricultural-year id, a reference month and year, a posting date and a list of Item rows. Each
 * setter returns early when the value is unchanged, stores it, and then calls OnPropertyChanged.
 * The calls also name the computed properties that read the changed field, so IsFrequenciaAnual,
 * IsFrequenciaMensal and DataDeReferencia are announced whenever the frequency, month or year
 * changes. Only the nested Item carries data contract attributes.
 */
using Constants;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe de Transferencia de Dados (DTO) utilizada entre a camada WPF e Business para a Contabilização de Depreciações.
    /// </summary>
    public class ContabilizacaoDeDepreciacoesDTO : DTOBase
    {
        #region Propriedades

        /// <summary>
        /// Starts at DateTime.MinValue, so an unset posting date reads as that value rather than as
        /// null.
        /// </summary>
        private DateTime dataDoLancamento = DateTime.MinValue;
        private string frequenciaDeDepreciacao;
        private int? idAnoAgricola;
        private int mesDeReferencia;
        private int anoDeReferencia;
        private List<Item> itens;

        public string FrequenciaDeDepreciacao
        {
            get { return frequenciaDeDepreciacao; }
            set
            {
                // The comparison is ordinal, so values that differ only in case count as a change,
                // and null equals null, so assigning null twice raises nothing.
                if (string.Equals(this.frequenciaDeDepreciacao, value, StringComparison.Ordinal)) { return; }
                this.frequenciaDeDepreciacao = value;
                // The computed properties below depend on this string, so they are announced
                // before the property itself.
                this.OnPropertyChanged(Propriedade.IsFrequenciaAnual);
                this.OnPropertyChanged(Propriedade.IsFrequenciaMensal);
                this.OnPropertyChanged(Propriedade.DataDeReferencia);
                this.OnPropertyChanged(Propriedade.FrequenciaDeDepreciacao);
            }
        }

        public int? IdAnoAgricola
        {
            get { return idAnoAgricola; }
            set
            {
                // This is a lifted comparison on int?: null to null is no change, while null to a
                // number is one.
                if (this.idAnoAgricola == value) { return; }
                this.idAnoAgricola = value;
                this.OnPropertyChanged(Propriedade.IdAnoAgricola);
            }
        }

        public int MesDeReferencia
        {
            get { return mesDeReferencia; }
            set
            {
                if (mesDeReferencia == value) { return; }
                this.mesDeReferencia = value;
                // DataDeReferencia is built from month and year, so it is announced on each change
                // of either.
                this.OnPropertyChanged(Propriedade.DataDeReferencia);
                this.OnPropertyChanged(Propriedade.MesDeReferencia);
            }
        }

        public int AnoDeReferencia
        {
            get { return anoDeReferencia; }
            set
            {
                if (anoDeReferencia == value) { return; }
                this.anoDeReferencia = value;
                this.OnPropertyChanged(Propriedade.DataDeReferencia);
                this.OnPropertyChanged(Propriedade.AnoDeReferencia);
            }
        }

        public DateTime DataDoLancamento
        {
            get { return dataDoLancamento; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so the same clock value
                // with a different Kind is treated as unchanged and is not relabelled.
                if (DateTime.Equals(this.dataDoLancamento, value)) { return; }
                // SpecifyKind relabels the value as UTC without shifting it, so 10:00 local is
                // stored as 10:00 UTC.
                this.dataDoLancamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(Propriedade.DataDoLancamento);
            }
        }

        public List<Item> Itens
        {
            get
            {
                return this.itens;
            }
            set
            {
                // List does not override Equals, so this is a reference check: assigning the same
                // list instance is ignored, and changes made inside the list raise no notification
                // here.
                if (Object.Equals(this.itens, value)) { return; }
                this.itens = value;
                this.OnPropertyChanged(Propriedade.Itens);
            }
        }

        public bool IsFrequenciaAnual
        {
            // This is a case-sensitive match on the exact text; a null or any other frequency
            // makes both this and IsFrequenciaMensal false.
            get { return this.FrequenciaDeDepreciacao == "Anual"; }
        }

        public bool IsFrequenciaMensal
        {
            get { return this.FrequenciaDeDepreciacao == "Mensal"; }
        }

        public DateTime? DataDeReferencia
        {
            get
            {
                if (!this.IsFrequenciaMensal)
                {
                    return null;
                }
                // The first day of the chosen month, e.g. year 2020 and month 3 give 1 March 2020.
                // While the month or the year is still 0, the defaults, no date exists and null is
                // returned.
                if (this.MesDeReferencia == 0 || this.AnoDeReferencia == 0)
                {
                    return null;
                }
                // A month outside 1 to 12 or a year outside 1 to 9999 makes the DateTime
                // constructor throw ArgumentOutOfRangeException.
                return new DateTime(this.AnoDeReferencia, this.MesDeReferencia, 1);
            }
        }
        #endregion

        #region WCF

        /// <summary>
        /// This row type is serialized with data contract names, and the single-letter member names
        /// are the wire names. With EmitDefaultValue false, a zero, null or 0m value is left out of
        /// the message.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Namespace = "", Name = "DC149")]
        public class Item
        {
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdItem
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdContaContabilImobilizado
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdContaContabilDepreciacao
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdCentroDeCustoDepreciacao
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdUnidadeDeNegocioDaDepreciacao
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "G", EmitDefaultValue = false)]
            public string CodigoDeFrota
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "H", EmitDefaultValue = false)]
            public string Descricao
            {
                get;
                set;
            }
            [System.Runtime.Serialization.DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ValorDaDepreciacao
            {
                get;
                set;
            }
            /// <summary>
            /// Excluded from serialization, so its value never travels with the row.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public int IdMovimento
            {
                get;
                set;
            }
        }

        #endregion
    }

}
