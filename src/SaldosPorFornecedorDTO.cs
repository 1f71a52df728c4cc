/*
 * Wraps a list of per-supplier balance items, each with company and supplier identifiers, a
 * category and three balance amounts. It raises a change notification when the list is replaced by
 * another instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class SaldosPorFornecedorDTO : INotifyPropertyChanged {

        private List<Item> itens;

        /// <summary>
        /// The data contract serializes each member under its single-letter element name, so
        /// renaming a property keeps the serialized form while changing a Name value alters it.
        /// </summary>
        [DataContract( Name = "DC168" , Namespace = "" ) ]
        public class Item {
            [DataMember( Name = "A" )]
            public int      IdEmpresa               { get; set; }

            [DataMember( Name = "B" )]
            public int      IdFornecedor            { get; set; }

            [DataMember( Name = "C" )]
            public string   NomeDoFornecedor        { get; set; }

            [DataMember( Name = "D" )]
            public string   CnpjDoFornecedor        { get; set; }

            [DataMember( Name = "E" )]
            public string   CpfDoFornecedor         { get; set; }

            [DataMember( Name = "F" )]
            public string   Categoria               { get; set; }

            [DataMember( Name = "G" )]
            public decimal  SaldoAPagar             { get; set; }

            [DataMember( Name = "H" )]
            public decimal  SaldoVencido            { get; set; }

            [DataMember( Name = "I" )]
            public decimal  SaldoAVencer            { get; set; }
        }

        public List<Item> Itens {
            get { return itens; }
            set {
                // object.Equals on lists compares references, so assigning the same list or adding
                // items to it raises no event; only a different instance does.
                if( object.Equals( itens , value ) )
                    return;

                itens = value;
                NotifyPropertyChanged( ks.Itens );
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged( PropertyChangedEventArgs eventArgs ) {
            // Reads the delegate once so a concurrent unsubscribe cannot null it between the check
            // and the call.
            var handler = PropertyChanged;
            if( handler != null )
                handler( this , eventArgs );
        }
    }
}
