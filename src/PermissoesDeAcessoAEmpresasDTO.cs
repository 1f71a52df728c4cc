/*
 * Holds one user's IdUsuario with a list of Empresa rows, each pairing an IsAcessoPermitido flag
 * with the company's id and name. Both classes use the PropertyChanged.Fody attribute, so their
 * setters raise PropertyChanged for a bound view.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using PropertyChanged;

    [AddINotifyPropertyChangedInterface]
    public class PermissoesDeAcessoAEmpresasDTO
    {
        private int idUsuario;
        private List<Empresa> empresas;

        public int IdUsuario
        {
            get { return this.idUsuario; }
            set { this.idUsuario = value; }
        }

        /// <summary>
        /// Only replacing the list raises a change for Empresas. Edits inside the List&lt;T&gt; are
        /// not announced, while flag changes on each Empresa are.
        /// </summary>
        public List<Empresa> Empresas
        {
            get { return this.empresas; }
            set { this.empresas = value; }
        }

        [AddINotifyPropertyChangedInterface]
        public class Empresa
        {
            private bool isAcessoPermitido;
            /// <summary>
            /// Nullable, so a row may carry no permission id whether or not access is allowed.
            /// </summary>
            private int? idPermissao;
            private int idEmpresa;
            private string nome;

            public bool IsAcessoPermitido
            {
                get { return this.isAcessoPermitido; }
                set { this.isAcessoPermitido = value; }
            }

            public int? IdPermissao
            {
                get { return this.idPermissao; }
                set { this.idPermissao = value; }
            }

            public int IdEmpresa
            {
                get { return this.idEmpresa; }
                set { this.idEmpresa = value; }
            }

            public string Nome
            {
                get { return this.nome; }
                set { this.nome = value; }
            }
        }
    }
}
