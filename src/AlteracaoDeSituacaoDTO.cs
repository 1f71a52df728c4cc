using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de uma alteração de situação.
    /// </summary>
    public class AlteracaoDeSituacaoDTO : DTOBase
    {
        public AlteracaoDeSituacaoDTO() { }

        private List<IdentificadorDTO> identificadores;
        private string situacao;

        /// <summary>
        /// Tipo e Id dos tipos de documento ao qual será aplicada a alteração.
        /// </summary>
        public List<IdentificadorDTO> Identificadores
        {
            get { return identificadores; }
            set
            {
                // The check compares list references, so changes made inside the current list
                // raise no notice.
                if (Equals(identificadores, value))
                    return;

                identificadores = value;
                OnPropertyChanged(DTOSlugs.Identificadores);
            }
        }

        /// <summary>
        /// Nova situação do documento.
        /// </summary>
        public string Situacao
        {
            get { return situacao; }
            set
            {
                // String Equals compares by value, so assigning an equal string raises no notice.
                if (Equals(situacao, value))
                    return;

                situacao = value;
                OnPropertyChanged(DTOSlugs.Situacao);
            }
        }
    }
}
