/*
 * Holds a flat set of balance indicators as non-nullable decimals that default to zero, from
 * EBITDA and revenues through liquidity and debt-service coverage. The woven attribute makes every
 * setter raise a property-change notification.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class IndicadoresDeBalancoDTO
    {
        #region Propriedades Públicas

        public decimal Ebitda { get; set; }
        public decimal Receitas { get; set; }
        public decimal PercEbitdaSobreReceitas { get; set; }
        public decimal AtivoCirculante { get; set; }
        public decimal PassivoTotal { get; set; }
        public decimal DividaLiquida { get; set; }
        public decimal AlavancagemOperacional { get; set; }
        public decimal PassivoCirculante { get; set; }
        public decimal Liquidez { get; set; }
        public decimal ServicoDaDivida { get; set; }
        public decimal IndiceDeCoberturaDoServicoDaDivida { get; set; }

        #endregion
    }
}
