/*
 * Shapes a cash-generation result as a list of business units and rows of per-account values.
 * String constants name the interval options. Item is the serialized row, with short member names
 * and default values left out of the output.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class GeracaoDeCaixaDTO
    {
        /// <summary>
        /// Intervals are plain string constants rather than an enum, so code that chooses or
        /// compares an interval must use these exact values.
        /// </summary>
        public const string IntervaloDiario = "IntervaloDiario";
        public const string IntervaloSemanal = "IntervaloSemanal";
        public const string IntervaloQuinzenal = "IntervaloQuinzenal";
        public const string IntervaloMensal = "IntervaloMensal";
        public const string IntervaloAnual = "IntervaloAnual";
        public class UnidadeDeNegocio
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
        [DataContract( Name = "DC245a",Namespace = "")]
        public class Item
        {
            /// <summary>
            /// With EmitDefaultValue = false, members at their default (0 for the numbers, null for
            /// NomeConta and Valores) are not written, and a reader gets those defaults back for
            /// absent members.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdConta { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int Grau { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeConta { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal[] Valores { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }
        }
        public List<UnidadeDeNegocio> UnidadesDeNegocios { get; set; }
        public List<Item> Itens { get; set; }
    }
}
