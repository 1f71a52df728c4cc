/*
 * Holds integration settings: an active flag, a server address and token, a default ledger account
 * and cost center for consumption, an optional sync frequency and the date of the last
 * abastecimento. Fody weaves change notifications into the outer class's setters. The nested types
 * are small account and cost-center records.
 */
using System;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ParametrosDeIntegracaoCTASmartDTO
    {
        public bool IsIntegracaoAtiva { get; set; }
        public string EnderecoDoServidor { get; set; }
        public string Token { get; set; }
        public ContaContabilDTO ContaContabilConsumo { get; set; }
        public CentroDeCustoDTO CentroDeCustosConsumo { get; set; }
        public int? FrequenciaSincronizacao { get; set; }
        /// <summary>
        /// The value is stored as given; unlike the dates in the other DTOs here, this setter does
        /// not pass through ToUtc.
        /// </summary>
        public DateTime? DataEHoraDoUltimoAbastecimento { get; set; }

        public class ContaContabilDTO
        {
            public int Id { get; set; }
            public int CodigoReduzido { get; set; }
            public string Classificacao { get; set; }
            public string Nome { get; set; }
            public bool IsExigeCentroDeCustos { get; set; }
        }

        public class CentroDeCustoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
