using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Filter for the digital cash book report: selected companies, period and scope. Unlike the
    /// database carriers it raises no change notices.
    /// </summary>
    public class FiltroDoLCDPRDTO
    {
        /// <summary>
        /// IDs das Empresas selecionadas para consulta
        /// </summary>
        public List<int> IdsEmpresas { get; set; }

        /// <summary>
        /// Período em que serão feitas varreduras por dados relevantes
        /// </summary>
        public BasicPeriodoDTO Periodo { get; set; }

        /// <summary>
        /// Nomenclatura que diferencia a parametrização utilizada para a consulta
        /// </summary>
        public string Abrangencia { get; set; }

        /// <summary>
        /// Booleano que, quando verdadeiro, indica que a abrangência é individual
        /// </summary>
        public bool IsIndividual => Abrangencia == "Individual";

        /// <summary>
        /// Booleano que, quando verdadeiro, indica que a abrangência é de grupo
        /// (condomínio ou parceria)
        /// </summary>
        public bool IsGrupo => Abrangencia == "Grupo (condomínio ou parceria)";

        /// <summary>
        /// Copia todas as informações do objeto origem para o objeto de destino
        /// </summary>
        /// <param name="origem"></param>
        /// <param name="destino"></param>
        public static void Copia(FiltroDoLCDPRDTO origem, FiltroDoLCDPRDTO destino)
        {
            // A new list is made so the copy and the source never share the same ids list. A null
            // list stays null.
            destino.IdsEmpresas = origem.IdsEmpresas?.ToList();
            // The period is cloned rather than shared, so a null period stays null.
            destino.Periodo = origem.Periodo?.Clone();
            destino.Abrangencia = origem.Abrangencia;
        }

        public FiltroDoLCDPRDTO Clona()
        {
            var dto = new FiltroDoLCDPRDTO();
            // Builds the clone through Copia so it follows the same copy rules as copying into an
            // existing object.
            Copia(this, dto);
            return dto;
        }
    }
}
