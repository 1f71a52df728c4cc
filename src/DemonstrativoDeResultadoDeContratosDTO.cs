/*
 * Defines the serialized shape of a contract result statement: a list of month labels and a flat
 * list of account rows. Each row has an identifier, a degree, a name, twelve numbered values and a
 * total. Contract and member names are short codes in an empty namespace, so the serialized form
 * depends on those codes rather than on the C# property names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    #region V	1	-	-	-	-	-	DC059	Demonstrativo de Resultado de Contratos
    [DataContract(Name = "DC059", Namespace = "")]
    public class DemonstrativoDeResultadoDeContratosDTO
    {
        /// <summary>
        /// With no Order set, members serialize in alphabetical order of these codes, so the
        /// letters A through P also fix the element order; renaming a property is harmless, but
        /// changing a code alters the format.
        /// </summary>
        [DataMember(Name = "A")]
        public List<string> Meses { get; set; }

        [DataMember(Name = "B")]
        public List<Detalhe> Detalhes { get; set; }

        #region W	1	-	-	-	-	-	DC060	Demonstrativo do Resultado de Contratos (As linhas trazem os dados do Detalhe)
        [DataContract(Name = "DC060", Namespace = "")]
        public class Detalhe
        {
            [DataMember(Name = "A")]
            public int IdConta { get; set; }

            [DataMember(Name = "B")]
            public int Grau { get; set; }

            [DataMember(Name = "C")]
            public string NomeConta { get; set; }

            [DataMember(Name = "D")]
            public decimal Valor01 { get; set; }

            [DataMember(Name = "E")]
            public decimal Valor02 { get; set; }

            [DataMember(Name = "F")]
            public decimal Valor03 { get; set; }

            [DataMember(Name = "G")]
            public decimal Valor04 { get; set; }

            [DataMember(Name = "H")]
            public decimal Valor05 { get; set; }

            [DataMember(Name = "I")]
            public decimal Valor06 { get; set; }

            [DataMember(Name = "J")]
            public decimal Valor07 { get; set; }

            [DataMember(Name = "K")]
            public decimal Valor08 { get; set; }

            [DataMember(Name = "L")]
            public decimal Valor09 { get; set; }

            [DataMember(Name = "M")]
            public decimal Valor10 { get; set; }

            [DataMember(Name = "N")]
            public decimal Valor11 { get; set; }

            [DataMember(Name = "O")]
            public decimal Valor12 { get; set; }

            [DataMember(Name = "P")]
            public decimal ValorTotal { get; set; }

            /// <summary>
            /// Natureza is left out of the serialized form, so it exists only in memory on the side
            /// that sets it.
            /// </summary>
            [IgnoreDataMember]
            public string Natureza { get; set; }
        }
        #endregion
    }
    #endregion
}
