/*
 * Holds a company-filter switch and its id list; Copia and Clona copy them into an existing or a
 * new instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoResumoDeContasAReceberDTO
    {
        public bool IsFiltrarEmpresas { get; set; }
        public List<int> IdsEmpresas { get; set; }

        public static void Copia(
            FiltroDoResumoDeContasAReceberDTO origem,
            FiltroDoResumoDeContasAReceberDTO destino)
        {
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            // A new list is made so the copy and the source can change their ids independently;
            // null stays null.
            destino.IdsEmpresas = origem.IdsEmpresas?.ToList();
        }

        /// <summary>
        /// The instance is created empty and filled through Copia.
        /// </summary>
        public FiltroDoResumoDeContasAReceberDTO Clona()
        {
            var clone = new FiltroDoResumoDeContasAReceberDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
