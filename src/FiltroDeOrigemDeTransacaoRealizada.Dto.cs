/*
 * Pairs a screen name with a list of origin Ids, both set through the constructor; the list
 * reference is stored as given.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDeOrigemDeTransacaoRealizadaDTO
    {
        public string Tela { get; set; }
        public List<int> IdsOrigens { get; set; }

        public FiltroDeOrigemDeTransacaoRealizadaDTO(string tela, List<int> idsOrigens)
        {
            Tela = tela;
            IdsOrigens = idsOrigens;
        }
    }
}
