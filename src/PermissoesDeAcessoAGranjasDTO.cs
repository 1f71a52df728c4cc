/*
 * Holds one user's IdUsuario with a list of Granja rows, each pairing an IsAcessoPermitido flag
 * with the farm's id and name. Both classes derive from DTOBase and do not carry the
 * PropertyChanged attribute that the sibling permission DTOs use.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using PropertyChanged;

    public class PermissoesDeAcessoAGranjasDTO : DTOBase
    {
        private int idUsuario;
        private List<Granja> granjas;

        public int IdUsuario
        {
            get { return this.idUsuario; }
            set { this.idUsuario = value; }
        }

        /// <summary>
        /// The setter only stores the reference, so callers that share the list see each other's
        /// row edits.
        /// </summary>
        public List<Granja> Granjas
        {
            get { return this.granjas; }
            set { this.granjas = value; }
        }

        public class Granja : DTOBase
        {
            private bool isAcessoPermitido;
            private int? idPermissao;
            private int idGranja;
            private string nome;

            public bool IsAcessoPermitido
            {
                get { return this.isAcessoPermitido; }
                set { this.isAcessoPermitido = value; }
            }

            /// <summary>
            /// Nullable, so a Granja row can have no permission id independently of its
            /// IsAcessoPermitido flag.
            /// </summary>
            public int? IdPermissao
            {
                get { return this.idPermissao; }
                set { this.idPermissao = value; }
            }

            public int IdGranja
            {
                get { return this.idGranja; }
                set { this.idGranja = value; }
            }

            public string Nome
            {
                get { return this.nome; }
                set { this.nome = value; }
            }
        }
    }
}
