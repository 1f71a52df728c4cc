/*
 * Holds IdAnoAgricola, IdCultura, and the IdsFazendas and IdsTalhoes lists with their IsFiltrar
 * flags. Clona produces an independent copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeResultadoPorTalhaoDTO
    {
        public bool IsFiltrarFazendas { get; set; }
        public bool IsFiltrarTalhoes { get; set; }
        public int IdAnoAgricola { get; set; }
        public int IdCultura { get; set; }
        public List<int> IdsFazendas { get; set; }
        public List<int> IdsTalhoes { get; set; }

        /// <summary>
        /// The two IsFiltrar flags are not copied, so a destination keeps its own flag values; Clona
        /// copies the flags itself.
        /// </summary>
        public static void Copia(FiltroDeResultadoPorTalhaoDTO origem, FiltroDeResultadoPorTalhaoDTO destino)
        {
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCultura = origem.IdCultura;
            // A null list stays null instead of throwing; otherwise ToList gives the destination
            // its own list.
            destino.IdsFazendas = origem.IdsFazendas == null ? null : origem.IdsFazendas.ToList();
            destino.IdsTalhoes = origem.IdsTalhoes == null ? null : origem.IdsTalhoes.ToList();
        }

        public FiltroDeResultadoPorTalhaoDTO Clona()
        {
            var filtro = new FiltroDeResultadoPorTalhaoDTO();
            Copia(this, filtro);
            filtro.IsFiltrarFazendas = IsFiltrarFazendas;
            filtro.IsFiltrarTalhoes = IsFiltrarTalhoes;
            return filtro;
        }
    }
}
