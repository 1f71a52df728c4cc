/*
 * Holds the start and end dates of an outgoing-invoice item report filter. Clona builds a new
 * instance and fills it through Copia. Both fields are DateTime values, so the copy shares no
 * state with the source.
 */
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDoRelatorioDeItensDeNotasFiscaisDeSaidaDTO
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }

        public static void Copia(
                FiltroDoRelatorioDeItensDeNotasFiscaisDeSaidaDTO origem,
                FiltroDoRelatorioDeItensDeNotasFiscaisDeSaidaDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
        }

        public FiltroDoRelatorioDeItensDeNotasFiscaisDeSaidaDTO Clona()
        {
            var clone = new FiltroDoRelatorioDeItensDeNotasFiscaisDeSaidaDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
