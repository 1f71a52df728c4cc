/*
 * Carries a request for pre-approval of one purchase requisition by id, addressed to the listed
 * user ids.
 */
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class SolicitacaoDePreAprovacaoDeRequisicaoDeCompraDTO
    {
        public int IdRequisicao { get; set; }

        public List<int> IdsUsuariosDeDestino { get; set; }
    }
}
