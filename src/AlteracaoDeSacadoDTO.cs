using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de uma alteração de sacado.
    /// </summary>
    public class AlteracaoDeSacadoDTO : DTOBase
    {
        public AlteracaoDeSacadoDTO() { }

        private List<IdentificadorDTO> identificadores;
        private int idSacado;

        /// <summary>
        /// Tipo e Id dos tipos de documento ao qual será aplicada a alteração.
        /// </summary>
        public List<IdentificadorDTO> Identificadores
        {
            get { return identificadores; }
            set
            {
                // Equals on a List compares references, so adding or removing items in the current
                // list raises no notice; only assigning a different list does.
                if (Equals(identificadores, value))
                    return;

                identificadores = value;
                OnPropertyChanged(DTOSlugs.Identificadores);
            }
        }

        /// <summary>
        /// Id do novo sacado.
        /// </summary>
        public int IdSacado
        {
            get { return idSacado; }
            set
            {
                // Setting the same id again returns without notifying.
                if (idSacado == value)
                    return;

                idSacado = value;
                OnPropertyChanged(DTOSlugs.IdSacado);
            }
        }
    }
}
