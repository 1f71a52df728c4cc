/*
 * Defines the serialized shape of a result statement by unit: a list of units, each with an id and
 * a name, and a flat list of account rows. Each row holds a decimal Valores array alongside a
 * total. Contracts and members use short code names in an empty namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    #region »	1	-	-	-	-	-	DC053	Demonstrativo de Resultado por Unidade
    [DataContract(Name = "DC053", Namespace = "")]
    public class DemonstrativoDeResultadoPorUnidadeDTO
    {
        #region DC054 Unidade
        [DataContract(Name = "DC054", Namespace = "")]
        public class Unidade
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public string Nome { get; set; }

            /// <summary>
            /// The parameterless constructor sits alongside the two-argument one, so code can still
            /// create an empty Unidade and fill it through the setters.
            /// </summary>
            public Unidade() { }

            public Unidade(int id, string nome)
            {
                Id = id;
                Nome = nome;
            }
        }
        #endregion

        [DataMember(Name = "A")]
        public List<Unidade> Unidades { get; set; }

        #region W	1	-	-	-	-	-	DC055	Demonstrativo do Resultado por Unidade (As linhas trazem os dados do Detalhe)
        [DataContract(Name = "DC055", Namespace = "")]
        public class Detalhe
        {
            [DataMember(Name = "A")]
            public int IdConta { get; set; }

            [DataMember(Name = "B")]
            public int Grau { get; set; }

            /// <summary>
            /// This member is nullable, so a row without a code serializes it as nil instead of
            /// zero.
            /// </summary>
            [DataMember(Name = "C")]
            public int? CodigoConta { get; set; }

            [DataMember(Name = "D")]
            public string NomeConta { get; set; }

            [DataMember(Name = "E")]
            public decimal[] Valores { get; set; }

            [DataMember(Name = "F")]
            public decimal ValorTotal { get; set; }
        }
        #endregion

        [DataMember(Name = "B")]
        public List<Detalhe> Detalhes { get; set; }
    }
    #endregion
}
