/*
 * Holds a rainfall report as farm groups, each with its pluviometer items, where Valor is a
 * month-indexed array and ValorAcumulado a single total. RemoveGruposVazios drops groups with no
 * items, and CalculaMediasDosGrupos then overwrites each group's monthly and accumulated values
 * with the average of its items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RelatorioDeChuvasDTO : DTOBase
    {
        [DataContract(Name = "DC142", Namespace = "")]
        public class Grupo
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdFazenda
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDaFazenda
            {
                get; set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int?[] Valor
            {
                get; set;
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? ValorAcumulado
            {
                get; set;
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public List<Item> Itens
            {
                get; set;
            }
        }


        [DataContract(Name = "DC143", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdPluviometro
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDoPluviometro
            {
                get; set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int?[] Valor
            {
                get; set;
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? ValorAcumulado
            {
                get; set;
            }
        }


        private List<Grupo> grupos;

        /// <summary>
        /// Obtém ou define os grupos do relatório.
        /// </summary>
        public List<Grupo> Grupos
        {
            get
            {
                return this.grupos;
            }

            set
            {
                // object.Equals on two lists compares references, so assigning the same list
                // instance returns early and skips OnPropertyChanged.
                if (object.Equals(this.grupos, value))
                {
                    return;
                }

                this.grupos = value;
                this.OnPropertyChanged(_.Grupos);
            }
        }

        public void RemoveGruposVazios()
        {
            // ToList copies the matches first so that removing from Grupos does not alter the
            // sequence being enumerated; every group's Itens must be non-null.
            foreach (var grupo in (from g in this.Grupos where !g.Itens.Any() select g).ToList())
            {
                this.Grupos.Remove(grupo);
            }
        }

        public void CalculaMediasDosGrupos()
        {
            foreach (Grupo grupo in this.Grupos)
            {
                // Requires grupo.Valor to be allocated and every item's Valor to be at least as
                // long as it.
                for (int mes = 0; mes < grupo.Valor.Length; mes++)
                {
                    // Average over int? ignores nulls and yields null when all values are null;
                    // the cast truncates toward zero, so 10, null and 15 give 12.5 and then 12.
                    grupo.Valor[mes] = (int?)(from i in grupo.Itens
                                              select i.Valor[mes]).Average();
                }

                // Same averaging for the accumulated value, with null items excluded.
                grupo.ValorAcumulado = (int?)(from i in grupo.Itens
                                              select i.ValorAcumulado).Average();
            }
        }
    }
}
