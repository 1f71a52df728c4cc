/*
 * Models a stock report as a four-level tree: business units hold groups, groups hold locations,
 * and locations hold stock items with quantities and values. Short data contract names and
 * one-letter member names keep the serialized form compact, and the dictionary properties are left
 * out of it. Money values are stored only on items. Each higher level computes its initial,
 * incoming and outgoing totals by summing its children, and its final value as initial plus
 * incoming minus outgoing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// A ser enviado em "/Mensagens/#Ok_47AAC28A_C968_4773_ABF5_0ED414DCBAE5/StorageDC/BancaRecebe%DC096/DataContractDC096"
    /// </summary>
    [DataContract(Name = "DC096", Namespace = "")]
    public class EstoquePorUnidadeDeNegocioDTO
    {
        //================================================
        [DataContract(Name = "DC096a", Namespace = "")]
        public class Unidade // Unidade De Negócio
        {
            /// <summary>
            /// Unidade is the top level of the tree. The names A, B and C are the serialized keys,
            /// so changing them changes the wire format, while renaming the C# properties does not.
            /// </summary>
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public string Nome { get; set; }

            [DataMember(Name = "C")]
            public List<Grupo> Grupos { get; set; }

            /// <summary>
            /// Not serialized and not initialized, so after deserialization it stays null until a
            /// caller fills it.
            /// </summary>
            [IgnoreDataMember]
            public Dictionary<int, Grupo> GruposDic { get; set; }

            public decimal ValorInicial
            {
                get
                {
                    try
                    {
                        // Any exception from the sum yields 0: a null Grupos list, a null entry
                        // inside it, or decimal overflow. An empty list also gives 0, because the
                        // sum of nothing is zero.
                        return Grupos.Sum(i => i.ValorInicial);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorEntradas
            {
                get
                {
                    try
                    {
                        return Grupos.Sum(i => i.ValorEntradas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorSaidas
            {
                get
                {
                    try
                    {
                        return Grupos.Sum(i => i.ValorSaidas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Built from the three totals rather than from the children's final values. Each read
            /// walks the whole subtree three times. For example, initial 150, entries 20 and exits
            /// 30 give 140.
            /// </summary>
            public decimal ValorFinal => ValorInicial + ValorEntradas - ValorSaidas;
        }

        //================================================
        [DataContract(Name = "DC096b", Namespace = "")]
        public class Grupo
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public string Nome { get; set; }

            [DataMember(Name = "C")]
            public List<Local> Locais { get; set; }

            [IgnoreDataMember]
            public Dictionary<int, Local> LocaisDic { get; set; }

            public decimal ValorInicial
            {
                get
                {
                    try
                    {
                        // Sums its locations the same way Unidade sums its groups, with the same
                        // fallback to 0 on any failure.
                        return Locais.Sum(i => i.ValorInicial);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorEntradas
            {
                get
                {
                    try
                    {
                        return Locais.Sum(i => i.ValorEntradas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorSaidas
            {
                get
                {
                    try
                    {
                        return Locais.Sum(i => i.ValorSaidas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorFinal => ValorInicial + ValorEntradas - ValorSaidas;
        }

        //================================================
        [DataContract(Name = "DC096c", Namespace = "")]
        public class Local
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public string Nome { get; set; }

            /// <summary>
            /// Items are held only as a list; unlike Unidade and Grupo, Local has no dictionary for
            /// them.
            /// </summary>
            [DataMember(Name = "C")]
            public List<Item> Itens { get; set; }


            public decimal ValorInicial
            {
                get
                {
                    try
                    {
                        // This is where item values enter the tree. For example, items with
                        // initial values 100 and 50 give 150 here, and that figure rises unchanged
                        // into the group and unit totals when each level has a single child.
                        return Itens.Sum(i => i.ValorInicial);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorEntradas
            {
                get
                {
                    try
                    {
                        return Itens.Sum(i => i.ValorEntradas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            public decimal ValorSaidas
            {
                get
                {
                    try
                    {
                        return Itens.Sum(i => i.ValorSaidas);
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Uses the summed totals, not the items' stored ValorFinal, so a stored item final
            /// that differs from its own initial plus entries minus exits has no effect here.
            /// </summary>
            public decimal ValorFinal => ValorInicial + ValorEntradas - ValorSaidas;
        }

        [DataContract(Name = "DC096d", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public string Nome { get; set; }

            /// <summary>
            /// Repeats the owning location's id. Nothing in this class checks that it matches the
            /// Local whose list holds the item.
            /// </summary>
            [DataMember(Name = "C")]
            public int IdLocal { get; set; }

            [DataMember(Name = "D")]
            public string NumeroDoLote { get; set; }

            /// <summary>
            /// Quantities exist only on items and are never summed upward; only the value fields
            /// feed the location totals.
            /// </summary>
            [DataMember(Name = "E")]
            public decimal QuantidadeInicial { get; set; }

            [DataMember(Name = "F")]
            public decimal QuantidadeEntradas { get; set; }

            [DataMember(Name = "G")]
            public decimal QuantidadeSaidas { get; set; }

            [DataMember(Name = "H")]
            public decimal QuantidadeFinal { get; set; }

            [DataMember(Name = "I")]
            public decimal ValorInicial { get; set; }

            [DataMember(Name = "J")]
            public decimal ValorEntradas { get; set; }

            [DataMember(Name = "K")]
            public decimal ValorSaidas { get; set; }

            /// <summary>
            /// Stored as received, unlike the computed final values of the upper levels.
            /// </summary>
            [DataMember(Name = "L")]
            public decimal ValorFinal { get; set; }
        }

        //================================================
        [DataMember(Name = "A")]
        public List<Unidade> Unidades { get; set; }

        /// <summary>
        /// Like the other dictionaries, it is ignored by serialization and stays null until a
        /// caller fills it.
        /// </summary>
        [IgnoreDataMember]
        public Dictionary<int, Unidade> UnidadesDic { get; set; }
    }
}
