/*
 * Holds purchase totals for one IdEmpenho: four decimal amounts covering orders and notes, each
 * split into parts and services. Each setter writes its field and calls the inherited
 * OnPropertyChanged with the matching ks entry only when the new value differs, so repeating the
 * same value is silent.
 */
namespace DataTransfer.DTO
{
    /// <summary>
    /// Mapeado
    /// </summary>
    public class SumarioDeComprasPorEmpenhoDTO : DTOBase
    {
        #region Atributos

        /// <summary>
        /// The four amounts are independent fields; none is derived from another and none is
        /// checked for sign or range.
        /// </summary>
        private int _IdEmpenho;
        private decimal _ValorOrdensPecas;
        private decimal _ValorOrdensServicos;
        private decimal _ValorNotasPecas;
        private decimal _ValorNotasServicos;

        #endregion Atributos

        #region Propriedades

        public int IdEmpenho
        {
            get { return _IdEmpenho; }
            set
            {
                if (_IdEmpenho != value)
                {
                    _IdEmpenho = value;
                    this.OnPropertyChanged(ks.IdEmpenho);
                }
            }
        }

        public decimal ValorOrdensPecas
        {
            get { return _ValorOrdensPecas; }
            set
            {
                // decimal.Equals compares by value, so 10.5m and 10.50m are equal: assigning the
                // second over the first raises nothing and the field keeps 10.5m as stored.
                if (!decimal.Equals(_ValorOrdensPecas, value))
                {
                    _ValorOrdensPecas = value;
                    this.OnPropertyChanged(ks.ValorOrdensPecas);
                }
            }
        }

        public decimal ValorOrdensServicos
        {
            get { return _ValorOrdensServicos; }
            set
            {
                if (!decimal.Equals(_ValorOrdensServicos, value))
                {
                    _ValorOrdensServicos = value;
                    this.OnPropertyChanged(ks.ValorOrdensServicos);
                }
            }
        }

        public decimal ValorNotasPecas
        {
            get { return _ValorNotasPecas; }
            set
            {
                if (!decimal.Equals(_ValorNotasPecas, value))
                {
                    _ValorNotasPecas = value;
                    this.OnPropertyChanged(ks.ValorNotasPecas);
                }
            }
        }

        public decimal ValorNotasServicos
        {
            get { return _ValorNotasServicos; }
            set
            {
                if (!decimal.Equals(_ValorNotasServicos, value))
                {
                    _ValorNotasServicos = value;
                    this.OnPropertyChanged(ks.ValorNotasServicos);
                }
            }
        }

        #endregion Propriedades


    }
}
