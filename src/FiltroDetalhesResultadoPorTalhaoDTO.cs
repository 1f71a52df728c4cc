/*
 * Holds two integer ids, IdContaContabil and IdCentroDeCustos, with no change notification.
 */
using System;

namespace DataTransfer.DTO
{
    public class FiltroDetalhesResultadoPorTalhaoDTO
    {
        public Int32 IdContaContabil { get; set; }
        public Int32 IdCentroDeCustos { get; set; }
    }
}
