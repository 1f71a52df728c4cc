/*
 * Holds filter switches and their criteria, and copies them so that an edited copy does not share
 * lists with its source.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeAnalisesDeMilhoDTO
    {
        public bool IsFiltrarPeriodo { get; set; }
        public bool IsFiltrarFornecedores { get; set; }
        public bool IsFiltrarTipos { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsFornecedores { get; set; }
        public List<int> Tipos { get; set; }

        /// <summary>
        /// Lists are copied with ToList, so source and destination never share a list, and a null
        /// list stays null. Periodo is cloned without a null check, so origem.Periodo must be set
        /// or this throws NullReferenceException.
        /// </summary>
        public static void Copia(FiltroDeAnalisesDeMilhoDTO origem, FiltroDeAnalisesDeMilhoDTO destino)
        {
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.IsFiltrarFornecedores = origem.IsFiltrarFornecedores;
            destino.IsFiltrarTipos = origem.IsFiltrarTipos;

            destino.IdsFornecedores = origem.IdsFornecedores?.ToList();
            destino.Tipos = origem.Tipos?.ToList();
            destino.Periodo = origem.Periodo.Clone();
        }
        public FiltroDeAnalisesDeMilhoDTO Clona()
        {
            var resultado = new FiltroDeAnalisesDeMilhoDTO();
            Copia(this, resultado);
            return resultado;
        }
    }
}
