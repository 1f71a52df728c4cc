/*
 * Carries a request for approval of one purchase requisition by id, addressed to the listed user
 * ids.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class SolicitacaoDeAprovacaoDeRequisicaoDeCompraDTO
    {
        public int IdRequisicao { get; set; }

        public List<int> IdsUsuariosDeDestino { get; set; }
    }
}
