/*
 * Filters a summary of fixed-asset maintenance by period, agricultural years and business units,
 * each gated by a flag. Copia fills destino from origem and Clona returns that copy in a new
 * object. Here the id lists may be null: they are copied when present and left null otherwise.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroSinteseDasManutencoesDoAtivoFixoDTO
    {
        public bool IsFiltrarPeriodo { get; set; }
        public bool IsFiltrarAnosAgricolas { get; set; }
        public bool IsFiltrarUnidadesDeNegocios { get; set; }
        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsAnosAgricolas { get; set; }
        public List<int> IdsUnidadesDeNegocios { get; set; }

        public static void Copia(FiltroSinteseDasManutencoesDoAtivoFixoDTO origem, FiltroSinteseDasManutencoesDoAtivoFixoDTO destino)
        {
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.IsFiltrarAnosAgricolas = origem.IsFiltrarAnosAgricolas;
            destino.IsFiltrarUnidadesDeNegocios = origem.IsFiltrarUnidadesDeNegocios;
            // The period goes through Clone and is not assigned by reference.
            destino.Periodo = origem.Periodo.Clone();
            // A null list stays null instead of reaching ToList, and a non-null one is copied so
            // that both objects don't share it.
            destino.IdsAnosAgricolas = origem.IdsAnosAgricolas == null ? null : origem.IdsAnosAgricolas.ToList();
            destino.IdsUnidadesDeNegocios = origem.IdsUnidadesDeNegocios == null ? null : origem.IdsUnidadesDeNegocios.ToList(); 
        }
        public FiltroSinteseDasManutencoesDoAtivoFixoDTO Clona()
        {
            var clone = new FiltroSinteseDasManutencoesDoAtivoFixoDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
