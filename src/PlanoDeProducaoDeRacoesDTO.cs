/*
 * Carries a feed production plan's batches together with the ids of batches marked for deletion.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class PlanoDeProducaoDeRacoesDTO
    {
        public List<BateladasDeRacaoDTO.BateladaDTO> Bateladas { get; set; }
        public List<int> IdsBateladasExcluidas { get; set; }
        public PlanoDeProducaoDeRacoesDTO() { }
    }
}
