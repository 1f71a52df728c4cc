/*
 * Describes a stock-item registration process: its origin and optional origin id, operation,
 * status, raw original data and a list of events, each with the user who acted. The process and
 * each of its events carry a byte-array TimeStamp alongside the id.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ProcessoDeCadastroDeItemDeEstoqueDTO
    {
        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public string Origem { get; set; }

        public int? IdOrigem { get; set; }

        public string Operacao { get; set; }

        public string Situacao { get; set; }

        public List<EventoDTO> Eventos { get; set; }

        public string DadosOriginais { get; set; }

        public class EventoDTO
        {
            private DateTime dataEHora;

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }

            public int IdProcesso { get; set; }

            public int IdUsuario { get; set; }

            /// <summary>
            /// The setter routes every assigned value through ToUtc, so the getter returns that
            /// method's result rather than the value assigned; deserializers that fill the property
            /// take the same path.
            /// </summary>
            public DateTime DataEHora
            {
                get => dataEHora;
                set => dataEHora = value.ToUtc();
            }

            public string Dados { get; set; }

            public string Comentarios { get; set; }

            public UsuarioDTO Usuario { get; set; }
        }

        public class UsuarioDTO
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }
    }
}
