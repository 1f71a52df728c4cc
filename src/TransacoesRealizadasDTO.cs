/*
 * Wraps a list of transaction records. They serialize as a data contract with one-letter member
 * names, default values are left out, and every assigned timestamp goes through the ToUtc
 * extension before it is stored.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class TransacoesRealizadasDTO
    {
        public List<TransacaoDTO> Transacoes { get; set; }

        /// <summary>
        /// The fixed contract name and empty namespace decouple the serialized names from the class
        /// name, so renaming C# members leaves the wire format unchanged.
        /// </summary>
        [DataContract(Name = "DC292", Namespace = "")]
        public class TransacaoDTO
        {
            private DateTime dataEHora;
            /// <summary>
            /// Because EmitDefaultValue is false, an Id of 0 and any null string are omitted from
            /// the output, and a reader gets the type defaults back.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Transacao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoUsuario { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataEHora
            {
                // The conversion runs in the setter, so values assigned during deserialization
                // also pass through ToUtc. The getter returns the stored field as it is.
                get { return dataEHora; } set { dataEHora = value.ToUtc(); }
            }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Tela { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdOrigem { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Descricao { get; set; }
        }
    }
}
