/*
 * Describes one fixed-asset maintenance entry with its asset, supplier and line items held as
 * small nested classes. The reference date is normalized on every assignment, and the
 * PropertyChanged attribute weaves change notification into the outer class only.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;
using System.Data.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ManutencaoDeAtivoFixoDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Tipo { get; set; }
        DateTime dataReferencia;
        public DateTime DataReferencia {
            get { return dataReferencia; }
            // Stores the result of the ToUtc extension rather than the value passed in, so reading
            // the property back can differ from what was assigned.
            set { dataReferencia = value.ToUtc(); } 
        }
        public string Notas { get; set; }
        public decimal? HorimetroOdometro { get; set; }
        public int IdAnoAgricola { get; set; }
        public ItemDeImobilizadoDTO ItemDeImobilizado { get; set; }
        public FornecedorDTO Fornecedor { get; set; }
        /// <summary>
        /// Starts out null, because nothing here creates the list, so a list must be assigned
        /// before items are added.
        /// </summary>
        public List<ItemDeManutencaoDTO> Itens { get; set; }

        public class ItemDeImobilizadoDTO
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Descricao { get; set; }
        }

        public class FornecedorDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class ItemDeManutencaoDTO
        {
            public int Id { get; set; }
            public int IdManutencao { get; set; }
            public string Descricao { get; set; }
            public decimal Quantidade { get; set; }
            public string Unidade { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
