/*
 * Carries a company id, an accounting-account id and a decimal amount. Each setter stores a
 * changed value and reports it through ofp, which hands the argument to the OnPropertyChanged
 * inherited from DTOBase.
 */
namespace DataTransfer.DTO
{
    public class CustoAAtivarDTO : DTOBase
    {
        /// <summary>
        /// Thin forwarder so the setters below report changes through the base class's
        /// OnPropertyChanged.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        private int idEmpresa;

        private int idContaContabil;

        private decimal valor;

        public int IdEmpresa 
        { 
            get
            {
                return idEmpresa;
            }
            set
            {
                var self = this;
                if (idEmpresa == value)
                    return;
                
                idEmpresa = value;
                self.ofp(ks.IdEmpresa);
            }
        }

        public int IdContaContabil 
        { 
            get
            {
                return idContaContabil;
            }
            set
            {
                var self = this;
                if (idContaContabil == value)
                    return;
                
                idContaContabil = value;
                self.ofp(ks.IdContaContabil);
            }
        }

        public decimal Valor 
        { 
            get
            {
                return valor;
            }
            set
            {
                var self = this;
                // decimal.Equals ignores scale, so setting 10.00m over 10.0m counts as no change
                // and raises nothing.
                if (decimal.Equals(valor, value))
                    return;
                
                valor = value;
                self.ofp(ks.Valor);
            }
        }



        public CustoAAtivarDTO()
        {

        }
    }
}
