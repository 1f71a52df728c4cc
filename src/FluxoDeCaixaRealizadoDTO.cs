/*
 * Query result serialized as a data contract: a list of date intervals, per-account detail rows
 * and balance components. Contract and member names are short codes, so renaming a C# property
 * keeps the wire format while changing a Name value breaks exchange with already serialized data.
 * Intervalo relabels its dates as Utc and builds display text from the span between them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name="DC048", Namespace="")]
    public class FluxoDeCaixaRealizadoDTO
    {
        /// <summary>
        /// Values equal their names; none of them is read inside this class.
        /// </summary>
        public const string IntervaloDiario = "IntervaloDiario";
        public const string IntervaloSemanal = "IntervaloSemanal";
        public const string IntervaloQuinzenal = "IntervaloQuinzenal";
        public const string IntervaloMensal = "IntervaloMensal";
        public const string IntervaloAnual = "IntervaloAnual";

        [DataMember(Name="A")]
        public List<Intervalo> Intervalos { get; set; }
        [DataMember(Name="B")]
        public List<Detalhe> Detalhes { get; set; }
        [DataMember(Name="C")]
        public List<ComponenteDeSaldo> ComponentesDoSaldoFinal { get; set; }

                [DataContract(Name = "DC049", Namespace = "")]
        public class Intervalo
        {
            DateTime dataInicial;
            [DataMember(Name = "A")]
            public DateTime DataInicial
            {
                get { return this.dataInicial; }
                set { this.dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            DateTime dataFinal;
            [DataMember(Name = "B")]
            public DateTime DataFinal
            {
                get { return this.dataFinal; }
                set { this.dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            /// <summary>
            /// Texto has no DataMember attribute, so it is computed on each read and never
            /// serialized.
            /// </summary>
            public string Texto
            {
                get
                {
                    // Checks run in order: equal dates give day and month; a span of 27 to 30 days
                    // gives month and year; 364 to 365 days gives the year; anything else, such as
                    // 6 days or 31 days, gives a day-month range. TotalDays counts fractions, so a
                    // span of 30.5 days falls through to the range, and '/' in the patterns is the
                    // culture's date separator.
                    if (this.DataFinal.Equals(this.DataInicial))
                    {
                        return this.DataInicial.ToString("dd/MM");
                    }
                    else if ((this.DataFinal - this.DataInicial).TotalDays >= 27 && (this.DataFinal - this.DataInicial).TotalDays <= 30)
                    {
                        return this.DataInicial.ToString("MM/yyyy");
                    }
                    else if ((this.DataFinal - this.DataInicial).TotalDays >= 364 && (this.DataFinal - this.DataInicial).TotalDays <= 365)
                    {
                        return this.DataInicial.ToString("yyyy");
                    }
                    else
                    {
                        return string.Format("{0} a {1}", this.DataInicial.ToString("dd/MM"), this.DataFinal.ToString("dd/MM"));
                    }
                }
            }

            public Intervalo()
            {

            }

            /// <summary>
            /// Assigns the fields directly, bypassing SpecifyKind, so the Kind of the arguments is
            /// kept as passed.
            /// </summary>
            public Intervalo(DateTime dataInicial, DateTime dataFinal)
            {
                this.dataInicial = dataInicial;
                this.dataFinal = dataFinal;
            }

            /// <summary>
            /// Goes through the setters, so a clone always has Kind Utc even when the source was
            /// built with the two-argument constructor.
            /// </summary>
            public Intervalo Clone()
            {
                return new Intervalo()
                {
                    DataInicial = this.DataInicial,
                    DataFinal = this.DataFinal
                };
            }

        }

        [DataContract(Name = "DC050", Namespace = "")]
        public class Detalhe
        {
            [DataMember(Name = "A")]
            public Int32 IdConta { get; set; }
            [DataMember(Name = "B")]
            public Int32 Grau { get; set; }
            [DataMember(Name = "C")]
            public string NomeConta { get; set; }
            [DataMember(Name = "D")]
            public Decimal[] Valores { get; set; }
            [DataMember(Name = "E")]
            public Decimal ValorTotal { get; set; }
        }

        [DataContract(Name = "DC051", Namespace = "")]
        public class ComponenteDeSaldo
        {
            [DataMember(Name = "A")]
            public Int32 IdContaCorrente { get; set; }
            [DataMember(Name = "B")]
            public string NomeDaContaCorrente { get; set; }
            [DataMember(Name = "C")]
            public Decimal Valor { get; set; }
        }
    }
}
