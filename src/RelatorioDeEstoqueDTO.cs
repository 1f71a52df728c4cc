/*
 * Carries a stock report made of an optional storage-location id, which notifies listeners when it
 * changes, and a plain list of Detalhe rows serialized through data contracts with short member
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RelatorioDeEstoqueDTO : INotifyPropertyChanged
    {
        private int? idLocalDeArmazenagem;

        public int? IdLocalDeArmazenagem
        {
            get { return idLocalDeArmazenagem; }

            set
            {
                // Nullable comparison: null equals null and differs from any number, so clearing
                // an already empty id raises nothing.
                if (idLocalDeArmazenagem == value) return;

                idLocalDeArmazenagem = value;

                OnPropertyChanged(ks.IdLocalDeArmazenagem);
            }
        }

        /// <summary>
        /// Public field with no setter logic: replacing or filling the list never raises
        /// PropertyChanged. It starts as an empty list.
        /// </summary>
        public List<Detalhe> Detalhes = new List<Detalhe>();

        /// <summary>
        /// The attribute targets the event's backing delegate field, keeping subscribers out of
        /// field-based serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// The contract name and the member names A through L define the serialized form, so both
        /// ends must use the same names.
        /// </summary>
        [DataContract(Name = "DC099")]
        public class Detalhe
        {
            [DataMember(Name = "A")]
            public int IdItemDeEstoque { get; set; }
            [DataMember(Name = "B")]
            public decimal Quantidade { get; set; }
            [DataMember(Name = "C")]
            public decimal Valor { get; set; }
            [DataMember(Name = "D")]
            public decimal CustoMedio { get; set; }
            [DataMember(Name = "E")]
            public decimal QuantidadeAReceber { get; set; }
            [DataMember(Name = "F")]
            public string NomeDoItemDeEstoque { get; set; }
            [DataMember(Name = "G")]
            public int IdGrupoDeEstoque { get; set; }
            [DataMember(Name = "H")]
            public string NomeDoGrupoDeEstoque { get; set; }
            [DataMember(Name = "I")]
            public string Unidade { get; set; }
            [DataMember(Name = "J")]
            public int IdTipo { get; set; }
            /// <summary>
            /// Nullable, unlike the other amounts, so a row can have no minimum stock value.
            /// </summary>
            [DataMember(Name = "K")]
            public decimal? EstoqueMinimo { get; set; }
            [DataMember(Name = "L")]
            public string Aplicacao { get; set; }
        }
    }
}
