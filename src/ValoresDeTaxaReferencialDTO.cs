/*
 * Holds one reference rate's dated values for a given year, with each value repeating the rate id.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ValoresDeTaxaReferencialDTO
    {
        // IdTaxa
        public int IdTaxa { get; set; }

        // Ano
        public int Ano { get; set; }

        // Valores
        public List<ValoresDeTaxaReferencialDTO.ValorDTO> Valores { get; set; }

        public class ValorDTO
        {
            // Id
            public int Id { get; set; }

            // IdTaxa
            public int IdTaxa { get; set; }

            // Data de referência
            private DateTime _dataDeReferencia;
            /// <summary>
            /// The setter stores the result of ToUtc, not the assigned instance, so a value read
            /// back can differ from the one written.
            /// </summary>
            public DateTime DataDeReferencia { get { return _dataDeReferencia; } set { _dataDeReferencia = value.ToUtc(); } }

            // Valor
            public decimal Valor { get; set; }
        }
    }
}
