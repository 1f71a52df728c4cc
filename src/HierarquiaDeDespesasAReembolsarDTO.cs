/*
 * Carries a two-level hierarchy in which each Empresa owns a list of Cliente entries with id and
 * name, and only the top-level Empresas list raises change notifications.
 */
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class HierarquiaDeDespesasAReembolsarDTO : DTOBase
    {
        public class Empresa
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public System.Collections.Generic.List<Cliente> Clientes { get; set; }
        }

        public class Cliente
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        private System.Collections.Generic.List<Empresa> _empresas;

        public System.Collections.Generic.List<Empresa> Empresas
        {
            get { return this._empresas; }
            set
            {
                // The check compares list references, so only assigning a new list fires the
                // event; changes inside Empresas or any Clientes list raise nothing.
                if (System.Object.Equals(this._empresas, value)) return;
                this._empresas = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Empresas);
            }
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
