/*
 * Holds one period and copies it into a new or existing instance; the PropertyChanged library
 * attribute makes the class raise PropertyChanged on assignment, so Copia notifies the
 * destination's listeners.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroAbastecimentosDeCombustiveisDTO
    {
        #region Propriedades

        public BasicPeriodoDTO Periodo { get; set; }

        #endregion Propriedades

        #region Métodos públicos

        public static void Copia(FiltroAbastecimentosDeCombustiveisDTO origem, FiltroAbastecimentosDeCombustiveisDTO destino)
        {
            // A null origem.Periodo throws NullReferenceException here, before destino changes.
            destino.Periodo = origem.Periodo.Clone();
        }

        public FiltroAbastecimentosDeCombustiveisDTO Clona()
        {
            var out_filtro = new FiltroAbastecimentosDeCombustiveisDTO();

            Copia(this, out_filtro);

            return out_filtro;
        }

        #endregion Métodos públicos
    }
}
