/*
 * Lists the business units for one user id, each with an access flag, an optional permission id
 * and a unit name. The outer object and each row raise property-change notifications from their
 * setters.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class PermissoesDeAcessoAUnidadesDeNegociosDTO
    {
        #region Propriedades Públicas
        public int IdUsuario { get; set; }
        public List<Unidade> Unidades { get; set; }
        #endregion

        #region Classes
        [AddINotifyPropertyChangedInterface]
        public class Unidade
        {
            #region Propriedades Públicas
            public bool IsAcessoPermitido { get; set; }
            /// <summary>
            /// The permission id is nullable, so a row can have no permission id and still carry an
            /// access flag.
            /// </summary>
            public int? IdPermissao { get; set; }
            public int IdUnidadeDeNegocio { get; set; }
            public string NomeDaUnidade { get; set; }
            #endregion
        }
        #endregion
    }
}
