/*
 * Describes a process record and its history of events, mapped for data-contract serialization
 * with single-letter member names. Every timestamp passes through the ToUtc extension on
 * assignment, so the value read back is the converted one, not the one given. The creating and
 * updating user objects are excluded from serialization. They are kept apart from the
 * IdUsuarioCriacao and IdUsuarioAtualizacao numbers, which are the members that serialization
 * carries.
 */
#region código

using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class ProcessoDTO
    {
        /// <summary>
        /// EmitDefaultValue = false leaves a member out of the output when it holds its type's
        /// default, such as 0 for Id or null for TimeStamp; a reader then finds the member absent
        /// and gets that default back.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp { get; set; }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string Origem { get; set; }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int? IdOrigem { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string Operacao { get; set; }

        private DateTime dataEHoraCriacao;
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public DateTime DataEHoraCriacao
        {
            get => dataEHoraCriacao;
            // Conversion happens in the setter, so a serializer that fills the property through it
            // also stores only converted values in the backing field.
            set => dataEHoraCriacao = value.ToUtc();
        }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int IdUsuarioCriacao { get; set; }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public int IdEventoCriacao { get; set; }

        private DateTime dataEHoraAtualizacao;
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public DateTime DataEHoraAtualizacao
        {
            get => dataEHoraAtualizacao;
            set => dataEHoraAtualizacao = value.ToUtc();
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public int IdUsuarioAtualizacao { get; set; }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int IdEventoAtualizacao { get; set; }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public string Situacao { get; set; }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public List<EventoDTO> Eventos { get; set; }

        [IgnoreDataMember] public UsuarioDTO UsuarioCriacao { get; set; }
        [IgnoreDataMember] public UsuarioDTO UsuarioAtualizacao { get; set; }

        public class EventoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdProcesso { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdUsuario { get; set; }

            private DateTime dataEHora;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataEHora
            {
                get => dataEHora;
                set => dataEHora = value.ToUtc();
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Dados { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Comentarios { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public UsuarioDTO Usuario { get; set; }
        }

        public class UsuarioDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
#endregion
