/*
 * Holds a document-type string and a list of foreign-currency document DTOs. Each setter compares
 * the new value with the stored one and calls the inherited OnPropertyChanged, through ofp, only
 * when they differ.
 */
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class FixacaoDeCambioDTO : DTOBase
    {
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        private string tipoDeDocumento;
        private List<DocumentoEmMoedaEstrangeiraDTO> documentos;
 
        public string TipoDeDocumento
        {
            get
            {
                return tipoDeDocumento;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so "ABC" replacing "abc" notifies, while
                // null replacing null does not.
                if (string.Equals(tipoDeDocumento, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                tipoDeDocumento = value;
                this.ofp(ks.TipoDeDocumento);
            }
        }
        public List<DocumentoEmMoedaEstrangeiraDTO> Documentos
        {
            get
            {
                return documentos;
            }
            set
            {
                // For List<T> this is reference equality: a new list with the same items notifies,
                // but adding to the current list does not.
                if (Equals(documentos, value))
                {
                    return;
                }
                documentos = value;
                this.ofp(ks.Documentos);
            }
        }
    }
}
