/*
 * Holds one user's IdUsuario with a list of ContaCorrente rows. Each row pairs an
 * IsAcessoPermitido flag with the account's id, holder name, name and Situacao. Both classes carry
 * the PropertyChanged.Fody attribute, which adds INotifyPropertyChanged and makes these plain
 * setters raise PropertyChanged. A bound view therefore sees edits such as ticking a row's flag.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using PropertyChanged;

    [AddINotifyPropertyChangedInterface]
    public class PermissoesDeAcessoAContasCorrentesDTO
    {
        private int idUsuario;
        private List<ContaCorrente> contasCorrentes;

        public int IdUsuario
        {
            get { return this.idUsuario; }
            set { this.idUsuario = value; }
        }

        /// <summary>
        /// Assigning a new list raises a change for ContasCorrentes. Adding or removing rows inside
        /// the list raises nothing, because List&lt;T&gt; sends no collection notifications.
        /// </summary>
        public List<ContaCorrente> ContasCorrentes
        {
            get { return this.contasCorrentes; }
            set { this.contasCorrentes = value; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ContaCorrente
        {
            private bool isAcessoPermitido;
            /// <summary>
            /// Nullable, so a row can exist without any permission id, separately from the value of
            /// IsAcessoPermitido.
            /// </summary>
            private int? idPermissao;
            private int idContaCorrente;
            private string nomeDoTitular;
            private string nome;
            private string situacao;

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

            public int IdContaCorrente
            {
                get { return this.idContaCorrente; }
                set { this.idContaCorrente = value; }
            }

            public string NomeDoTitular
            {
                get { return this.nomeDoTitular; }
                set { this.nomeDoTitular = value; }
            }

            public string Nome
            {
                get { return this.nome; }
                set { this.nome = value; }
            }

            public string Situacao
            {
                get { return this.situacao; }
                set { this.situacao = value; }
            }
        }
    }
}
