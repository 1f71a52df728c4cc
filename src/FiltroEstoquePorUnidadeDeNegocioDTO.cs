/*
 * Holds three flags, a Grau string, a period and three integer id lists, and copies them into a
 * new instance through Clona or into an existing one through Copia. Flags and Grau are assigned
 * directly, Periodo through its Clone, and each list through ToList, so the copy's lists are
 * independent of the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroEstoquePorUnidadeDeNegocioDTO
    {
        #region Propriedades

        public Boolean IsFiltrarEmpresas { get; set; }

        public Boolean IsFiltrarUnidadesDeNegocio { get; set; }

        public Boolean IsFiltrarLocaisDeArmazenagem { get; set; }

        public String Grau { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }

        public List<Int32> IdsEmpresas { get; set; }

        public List<Int32> IdsUnidadesDeNegocio { get; set; }

        public List<Int32> IdsLocaisDeArmazenagem { get; set; }

        #endregion Propriedades

        #region Métodos públicos

        public static void Copia(FiltroEstoquePorUnidadeDeNegocioDTO origem, FiltroEstoquePorUnidadeDeNegocioDTO destino)
        {
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            destino.IsFiltrarLocaisDeArmazenagem = origem.IsFiltrarLocaisDeArmazenagem;
            destino.Grau = origem.Grau;
            // Copia assumes nothing is null: a null Periodo throws NullReferenceException and a
            // null list makes ToList throw ArgumentNullException, leaving destino with only the
            // assignments made so far.
            destino.Periodo = origem.Periodo.Clone();
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio.ToList();
            destino.IdsLocaisDeArmazenagem = origem.IdsLocaisDeArmazenagem.ToList();
        }

        public FiltroEstoquePorUnidadeDeNegocioDTO Clona()
        {
            var out_filtro = new FiltroEstoquePorUnidadeDeNegocioDTO();

            Copia(this, out_filtro);

            return out_filtro;
        }

        #endregion Métodos públicos
    }
}
