/*
 * Wraps a list of flattened maintenance summaries in which each entry repeats the asset's fleet
 * code, its description and the supplier's name as plain fields instead of nested objects. The
 * supplier Id, the hour-meter or odometer reading and the total are nullable, so an entry can
 * leave them empty.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;
using System.Data.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ManutencoesDeAtivoFixoDTO
    {
        public List<ManutencaoDTO> Manutencoes { get; set; }

        public class ManutencaoDTO
        {
            public int IdManutencao { get; set; }
            public int IdEmpresa { get; set; }
            DateTime dataReferencia;
            public DateTime DataReferencia { 
                get { return dataReferencia; }
                // Applies the same ToUtc normalization on set, so a stored date always comes back
                // as that extension's result.
                set { dataReferencia = value.ToUtc(); }
            }
            public string Tipo { get; set; }
            public int IdItemDeImobilizado { get; set; }
            public string CodigoDeFrota { get; set; }
            public string DescricaoDoItemDeImobilizado { get; set; }
            public decimal? HorimetroOdometro { get; set; }
            public int? IdFornecedor { get; set; }
            public string NomeDoFornecedor { get; set; }
            public decimal? ValorTotal { get; set; }
        }
    }
}
