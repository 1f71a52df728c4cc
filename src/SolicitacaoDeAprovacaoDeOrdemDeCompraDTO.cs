/*
 * Carries a request for approval of one purchase order by id, addressed to the listed user ids.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class SolicitacaoDeAprovacaoDeOrdemDeCompraDTO
    {
        public int IdOrdem { get; set; }

        public List<int> IdsUsuariosDeDestino { get; set; }
    }
}
