/*
 * Holds one user's IdUsuario with a list of LocalDeArmazenagem rows, each pairing an
 * IsAcessoPermitido flag with the location's id and name. Like the Granja permissions, the outer
 * and nested classes both derive from DTOBase instead of carrying the PropertyChanged attribute.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using PropertyChanged;

    public class PermissoesDeAcessoALocaisDeArmazenagemDTO : DTOBase
    {
        private int idUsuario;
        private List<LocalDeArmazenagem> locaisDeArmazenagem;

        public int IdUsuario
        {
            get { return this.idUsuario; }
            set { this.idUsuario = value; }
        }

        public List<LocalDeArmazenagem> LocaisDeArmazenagem
        {
            get { return this.locaisDeArmazenagem; }
            set { this.locaisDeArmazenagem = value; }
        }

        /// <summary>
        /// One selectable row per location. IdLocalDeArmazenagem identifies the location, and
        /// IsAcessoPermitido and IdPermissao describe this user's access to it.
        /// </summary>
        public class LocalDeArmazenagem : DTOBase
        {
            private bool isAcessoPermitido;
            /// <summary>
            /// Nullable, so a row may have no permission id, apart from whatever IsAcessoPermitido
            /// holds.
            /// </summary>
            private int? idPermissao;
            private int idLocalDeArmazenagem;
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

            public int IdLocalDeArmazenagem
            {
                get { return this.idLocalDeArmazenagem; }
                set { this.idLocalDeArmazenagem = value; }
            }

            public string Nome
            {
                get { return this.nome; }
                set { this.nome = value; }
            }
        }
    }
}
