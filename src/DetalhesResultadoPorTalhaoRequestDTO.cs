/*
 * Combines result preferences and a detail filter into one request object whose setters raise
 * property-change notifications.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class DetalhesResultadoPorTalhaoRequestDTO
    {
        #region Propriedades Públicas

        public PreferenciasDeResultadoPorTalhaoDTO Preferencias { get; set; }
        public FiltroDetalhesResultadoPorTalhaoDTO Filtro { get; set; }

        #endregion
    }
}
