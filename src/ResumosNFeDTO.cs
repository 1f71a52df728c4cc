/*
 * Pairs a list of NF-e summaries with a maximum NSU, raising property-change notifications.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ResumosNFeDTO
    {
        public long MaxNSU { get; set; }

        public List<ResumoNFeDTO> Resumos { get; set; }
    }
}
