/*
 * Lists the cost centers for one user id, each with an access flag, an optional permission id and
 * display names for the center and its business unit. The outer object and each row raise
 * property-change notifications from their setters.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class PermissoesDeAcessoACentrosDeCustosDTO
    {
        #region Propriedades Públicas
        public int IdUsuario { get; set; }
        public List<CentroDeCustos> CentrosDeCustos { get; set; }
        #endregion

        #region Classes
        [AddINotifyPropertyChangedInterface]
        public class CentroDeCustos
        {
            #region Propriedades Públicas
            public bool IsAcessoPermitido { get; set; }
            /// <summary>
            /// The permission id is nullable, so a row can exist with no permission id while it
            /// still holds an access flag.
            /// </summary>
            public int? IdPermissao { get; set; }
            public int IdCentroDeCustos { get; set; }
            public string NomeDoCentroDeCustos { get; set; }
            public string NomeDaUnidadeDeNegocio { get; set; }
            #endregion
        }
        #endregion
    }
}
