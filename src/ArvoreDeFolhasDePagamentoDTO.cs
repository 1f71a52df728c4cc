/*
 * Holds a three-level tree of years, each with its months, each with category strings; the
 * attribute raises change notifications when a property is reassigned, but not when list contents
 * change.
 */
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ArvoreDeFolhasDePagamentoDTO
    {
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        public List<AnoDTO> Anos { get; set; }
        [AddINotifyPropertyChangedInterface]
        public class AnoDTO
        {
            public int Ano { get; set; }
            public List<MesDTO> Meses { get; set; }
        }
        [AddINotifyPropertyChangedInterface]
        public class MesDTO
        {
            public int Mes { get; set; }
            public List<string> Categorias { get; set; }
        }
    }
}
