/*
 * Carries a period, three integer id lists and three boolean flags, and duplicates them: Clona
 * makes a new instance and passes it to Copia, which fills every property from the source. The
 * lists are rebuilt rather than shared, so editing a clone's ids leaves the source untouched.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDeNotasFiscaisDeSaidaDTO
    {
        #region Propriedades

        public BasicPeriodoDTO Periodo { get; set; }

        public List<Int32> IdsEmpresas { get; set; }

        public List<Int32> IdsInscricoesEstaduais { get; set; }

        public List<Int32> IdsClientes { get; set; }

        public Boolean IsFiltrarEmpresas { get; set; }

        public Boolean IsFiltrarInscricoesEstaduais { get; set; }

        public Boolean IsFiltrarClientes { get; set; }

        #endregion Propriedades

        #region Métodos públicos

        public static void Copia(FiltroDeNotasFiscaisDeSaidaDTO origem, FiltroDeNotasFiscaisDeSaidaDTO destino)
        {
            // Every source reference must be non-null: a null Periodo throws
            // NullReferenceException and a null list makes the List constructor throw
            // ArgumentNullException, possibly leaving destino partly overwritten.
            destino.Periodo = origem.Periodo.Clone();
            destino.IdsEmpresas = new List<Int32>(origem.IdsEmpresas);
            destino.IdsInscricoesEstaduais= new List<Int32>(origem.IdsInscricoesEstaduais);
            destino.IdsClientes = new List<Int32>(origem.IdsClientes);
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarInscricoesEstaduais = origem.IsFiltrarInscricoesEstaduais;
            destino.IsFiltrarClientes = origem.IsFiltrarClientes;
        }

        public FiltroDeNotasFiscaisDeSaidaDTO Clona()
        {
            var out_filtro = new FiltroDeNotasFiscaisDeSaidaDTO();

            Copia(this, out_filtro);

            return out_filtro;
        }

        #endregion Métodos públicos
    }
}
