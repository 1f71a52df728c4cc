/*
 * Carries the rows of financial movements for an account, exposed through one observable Itens
 * property. Each Item is a compact data contract whose dates pass through ToUtc whenever they are
 * set. IsEntrada and IsSaida derive the direction from the Natureza text.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class MovimentacoesFinanceirasDTO : INotifyPropertyChanged
    {
        #region | Classes |

        /// <summary>
        /// Single-letter member names keep the payload small; EmitDefaultValue false omits false
        /// flags, zero amounts and null ids, which deserialize back to the same defaults.
        /// </summary>
        [DataContract(Name = "DC258", Namespace = "")]
        public class Item
        {
            DateTime data;
            DateTime dataVencimento;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdTransferencia { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdConciliacaoDeSaldo { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime Data
            {
                get { return data; }
                // The DataMember sits on the property, so the deserializer also assigns through
                // this setter and incoming dates pass through ToUtc as well.
                set { data = value.ToUtc(); }
            }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set { dataVencimento = value.ToUtc(); }
            }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Situacao { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeFavorecido { get; set; }
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string NumeroDoDocumento { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string Natureza { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public bool IsSaldo { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public bool IsConciliacao { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal Valor { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal ValorSaldo { get; set; }
            
            /// <summary>
            /// These use an exact, case-sensitive match, so any other Natureza, null included,
            /// makes both false; neither is serialized because neither has a DataMember.
            /// </summary>
            public bool IsEntrada { get { return Natureza == "ENTRADA"; } }
            public bool IsSaida { get { return Natureza == "SAIDA"; } }
        }
        
        #endregion

        private List<Item> itens;

        public List<Item> Itens
        {
            get
            {
                return itens;
            }

            set
            {
                // Lists are compared by reference here, so adding to or removing from the current
                // list raises no event; only assigning a different list instance does.
                if (object.Equals(itens, value)) return;
                itens = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local guards the null check against an unsubscribe made on
            // another thread.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
