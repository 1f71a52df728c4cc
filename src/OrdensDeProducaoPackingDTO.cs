/*
 * Carries a list of packing production orders, each with its date, client and packing house,
 * serialized under short member names.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The PropertyChanged weaver adds change notification to this class's properties at build
    /// time.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class OrdensDeProducaoPackingDTO
    {
        // Ordens
        public List<OrdensDeProducaoPackingDTO.OrdemDTO> Ordens { get; set; }

        public class OrdemDTO
        {
            // Id
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            // Data
            private DateTime _data;
            /// <summary>
            /// Every assigned date passes through ToUtc before it is stored, so reads return the
            /// converted value; with EmitDefaultValue false, a default date, like a zero Id, is
            /// left out of the output.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime Data { get { return _data; } set { _data = value.ToUtc(); } }

            // IdCliente
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdCliente { get; set; }

            // NomeDoCliente
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoCliente { get; set; }

            // IdPackingHouse
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdPackingHouse { get; set; }
        }
    }
}
