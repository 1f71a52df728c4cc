/*
 * Lists purchase requisitions for data transfer, each with its id, date, title, company and
 * requester name.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RequisicoesDeComprasProxyDTO
    {
        public List<RequisicaoDTO> Requisicoes { get; set; }

        public class RequisicaoDTO
        {
            public int IdRequisicao { get; set; }

            /// <summary>
            /// Backing field for Data; the setter stores every value only after the ToUtc extension
            /// has converted it.
            /// </summary>
            private DateTime data;
            public DateTime Data { get => data; set => data = value.ToUtc(); }

            public string Titulo { get; set; }

            public int IdEmpresa { get; set; }

            public string NomeDaEmpresa { get; set; }

            public string NomeDoSolicitante { get; set; }
        }
    }
}
