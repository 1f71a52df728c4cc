/*
 * Holds a flag and a list of integer ids; Clona returns a new instance filled by Copia, whose
 * ToList gives the copy its own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDoResumoDeContasAPagarDTO
    {
        #region Propriedades

        public Boolean IsFiltrarEmpresas { get; set; }

        public List<Int32> IdsEmpresas { get; set; }

        #endregion Propriedades

        #region Métodos públicos

        public static void Copia(FiltroDoResumoDeContasAPagarDTO origem, FiltroDoResumoDeContasAPagarDTO destino)
        {
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            // ToList throws ArgumentNullException when IdsEmpresas is null, after the flag has
            // already been copied.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
        }

        public FiltroDoResumoDeContasAPagarDTO Clona()
        {
            var out_filtro = new FiltroDoResumoDeContasAPagarDTO();

            Copia(this, out_filtro);

            return out_filtro;
        }

        #endregion Métodos públicos
    }
}
