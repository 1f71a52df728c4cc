/*
 * Lists the users of one company together with an access flag and an optional permission id for
 * each. Usuario derives from DTOBase too, so each row's properties pass through SetField on their
 * own, separately from replacing the list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class PermissoesDeAcessoDeUsuariosAEmpresaDTO : DTOBase
    {
        private int _idEmpresa;
        private List<Usuario> _usuarios;

        public class Usuario : DTOBase
        {
            private bool _isAcessoPermitido;
            /// <summary>
            /// Nullable and set independently of IsAcessoPermitido; nothing here keeps the two
            /// consistent.
            /// </summary>
            private int? _idPermissao;
            private int _idUsuario;
            private string _nome;

            public bool IsAcessoPermitido
            {
                get { return _isAcessoPermitido; }
                set { SetField(ref _isAcessoPermitido, value); }
            }
            
            public int? IdPermissao
            {
                get { return _idPermissao; }
                set { SetField(ref _idPermissao, value); }
            }

            public int IdUsuario
            {
                get { return _idUsuario; }
                set { SetField(ref _idUsuario, value); }
            }
            
            public string Nome
            {
                get { return _nome; }
                set { SetField(ref _nome, value); }
            }
        }
        
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { SetField(ref _idEmpresa, value); }
        }

        public List<Usuario> Usuarios
        {
            get { return _usuarios; }
            // Assigning a new list goes through SetField, but adding or removing users in place
            // does not, while edits to a user still reach that user's own SetField.
            set { SetField(ref _usuarios, value); }
        }
    }
}
