/*
 * Holds a list of quotation-map summaries for data transfer, each with an id, creation date,
 * requisition id, requester name and title; the outer class gets change notification from the
 * PropertyChanged weaver.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PropertyChanged;
using System.Diagnostics.Contracts;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class MapasDeCotacoesDTO
    {
        public List<MapaDTO> Mapas { get; set; }

        public class MapaDTO
        {
            /// <summary>
            /// Each DataMember sets a one-letter name and EmitDefaultValue false, so a serializer
            /// that honors these attributes leaves out members still at 0, null or the default
            /// date.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            private DateTime dataDeCriacao;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeCriacao { get => dataDeCriacao; set => dataDeCriacao = value.ToUtc(); }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdRequisicao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoSolicitante { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Titulo { get; set; }
        }

    }
}
