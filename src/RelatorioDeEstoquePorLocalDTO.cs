/*
 * Carries a report as a list of rows. Each row is a DataContract object with short member names
 * and a derived CustoMedio equal to Valor divided by Quantidade. The outer class also exposes a
 * PropertyChanged event with a protected method that raises it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class RelatorioDeEstoquePorLocalDTO: INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target puts NonSerialized on the event's compiler-generated backing field, so
        /// serializers that honour it skip the attached handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes the handlers only when at least one is attached. With none attached, the call
        /// does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }



        /// <summary>
        /// A public field initialised to an empty list, so a new instance can take rows at once
        /// without a null check.
        /// </summary>
        public List<Item> Itens = new List<Item>();

        /// <summary>
        /// Under DataContract, only the DataMember members are serialized. CustoMedio is therefore
        /// left out and recomputed from Quantidade and Valor after reading. EmitDefaultValue =
        /// false drops zero numbers and nulls.
        /// </summary>
        [DataContract]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdGrupoDeEstoque { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdLocalDeArmazenagem { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoGrupoDeEstoque { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDoItemDeEstoque { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidade { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomeDoLocalDeArmazenagem { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdLote { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDoLote { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public DateTime? ValidadeDoLote { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string Secao { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Prateleira { get; set; }
            
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal? EstoqueMinimo { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal Valor { get; set; }

            public decimal CustoMedio
            {
                get
                {
                    // A zero quantity returns 0 instead of dividing, because decimal division by
                    // zero throws DivideByZeroException.
                    if (Quantidade == 0)
                        return 0;

                    // Rounds to 4 places using decimal.Round's default round-half-to-even rule.
                    // For example, Valor 10 over Quantidade 3 gives 3.3333. For a midpoint, Valor
                    // 1.00005 over Quantidade 1 gives 1.0000, while 1.00015 gives 1.0002.
                    return decimal.Round(Valor / Quantidade, 4);
                }
            }
        }
    }
}
