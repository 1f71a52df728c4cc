/*
 * Holds two lists of data objects, Evento and Conta, for transfer between layers. The nested types
 * carry data contract attributes with short contract names, single-letter member names and an
 * empty namespace, while the outer holder has no contract attributes of its own.
 * PropertyChanged.Fody weaves change notification into both nested types, so bindings see every
 * setter change without hand-written events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PropertyChanged;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Not a data contract itself: Eventos and Contas are plain auto-properties that start null
    /// until a caller sets them.
    /// </summary>
    public class EventosDeFolhaDePagamentoDTO
    {
        public List<Evento> Eventos { get; set; }
        public List<Conta> Contas { get; set; }

        /// <summary>
        /// Members are written under the letters A to Y, so the serialized form depends on these
        /// Name values, not on the property names; renaming a property is harmless, but changing or
        /// reusing a letter stops older serialized data from matching.
        /// </summary>
        [DataContract(Name = "DC276a", Namespace = "")]
        [AddINotifyPropertyChangedInterface]
        public class Evento
        {
            /// <summary>
            /// With EmitDefaultValue false, an Id of 0 is left out when writing and reads back as
            /// 0, so zero and absent cannot be told apart.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Codigo { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Tipo { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Categoria { get; set; }

            /// <summary>
            /// False is the default, so an inactive item writes no F element at all; on reading, a
            /// missing F leaves IsAtivo false.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public bool IsAtivo { get; set; }

            /// <summary>
            /// These nullable ids are omitted only when null and come back null when absent; a
            /// value of 0 is still written, because null, not 0, is the default of
            /// Nullable&lt;int&gt;.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoLiquidoAPagar { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoSalarioMensal { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoDecimoTerceiro { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoProLabore { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoAdtoSalario { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoAdtoDecimoTerceiro { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoFerias { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoRescisao { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoAutonomos { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public Nullable<int> IdContaDebitoTributo { get; set; }

            /// <summary>
            /// Q to Y repeat the suffixes of H to P, but each property is set on its own and
            /// nothing here keeps a pair consistent.
            /// </summary>
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoSalarioMensal { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoDecimoTerceiro { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoProLabore { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoAdtoSalario { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoAdtoDecimoTerceiro { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoFerias { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoRescisao { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoAutonomos { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public Nullable<int> IdContaCreditoTributo { get; set; }
        }

        /// <summary>
        /// Reuses the letters A to D from Evento, which is allowed because member names only need
        /// to be unique within one contract.
        /// </summary>
        [DataContract(Name = "DC276b", Namespace = "")]
        [AddINotifyPropertyChangedInterface]
        public class Conta
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int CodigoReduzido { get; set; }

            /// <summary>
            /// Strings are omitted only when null; an empty string is not the default, so it is
            /// still written.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Classificacao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
