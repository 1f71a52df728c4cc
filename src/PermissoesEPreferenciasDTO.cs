/*
 * Bundles permission, preference and interface-element lists into one object for transfer; it has
 * no change notification, and each list stays null until assigned.
 */
using System.Collections.Generic;


namespace DataTransfer.DTO
{
    public class PermissoesEPreferenciasDTO
    {
        public List<PermissaoPorFuncionalidadeDTO> Permissoes
        {
            get;
            set;
        }

        public List<PreferenciaDeUsuarioDTO> Preferencias
        {
            get;
            set;
        }

        public List<PermissoesPorPerfilDTO.ElementoDTO> ElementosDeInterface
        {
            get;
            set;
        }

    }
}
