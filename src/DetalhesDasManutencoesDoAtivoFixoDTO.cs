/*
 * Defines the transfer shape for a list of maintenance records on fixed assets. Each Item is
 * serialized under one-letter member names, and members left null or at their default are left out
 * of the payload. Every date passes through the ToUtc extension as it is stored. Two company and
 * year identifiers are kept only in memory and never serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class DetalhesDasManutencoesDoAtivoFixoDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            /// <summary>
            /// EmitDefaultValue is false on every data member, so a null nullable or a default
            /// DateTime is omitted instead of being written as an empty entry.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int? IdItemDeImobilizado { get; set; }

            /// <summary>
            /// Backing field for Data, so that each assignment is normalized before it is stored.
            /// </summary>
            private DateTime data;

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime Data
            {
                get => data;
                // Every assignment, including one made by the deserializer, goes through ToUtc, so
                // the getter returns the normalized value and not the raw input.
                set => data = value.ToUtc();
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Documento { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroDoDocumento { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string TipoDeManutencao { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoFornecedor { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Especialidade { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Especificacoes { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorLiquido { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? Quantidade { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal? LeituraHorimetro { get; set; }

            /// <summary>
            /// IdEmpresa and IdAnoAgricola are excluded from the contract, so they are not sent and
            /// come back as 0 after deserialization.
            /// </summary>
            [IgnoreDataMember]
            public int IdEmpresa { get; set; }

            [IgnoreDataMember]
            public int IdAnoAgricola { get; set; }
        }
    }
}
