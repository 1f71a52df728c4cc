/*
 * Pairs a list of ids to exclude with one justification.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ExclusaoDTO
    {
        public List<int> Ids { get; set; }

        public JustificativaDTO Justificativa { get; set; }
    }
}
