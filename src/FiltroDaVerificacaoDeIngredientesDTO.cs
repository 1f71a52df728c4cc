/*
 * Holds four independent include flags for an ingredient check; Clona returns a new instance
 * filled by Copia, which copies every flag.
 */
namespace DataTransfer.DTO
{
    /// <summary>
    /// The PropertyChanged attribute has INotifyPropertyChanged woven into the class, so each flag
    /// setter raises a change notification for bound views.
    /// </summary>
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class FiltroDaVerificacaoDeIngredientesDTO
    {
        public bool IsIncluirMacro
        {
            get;
            set;
        }

        public bool IsIncluirMeso
        {
            get;
            set;
        }

        public bool IsIncluirMicro
        {
            get;
            set;
        }

        public bool IsIncluirMedicamentos
        {
            get;
            set;
        }

        /// <summary>
        /// Copying through the setters means each assignment on destino can raise its own
        /// notification.
        /// </summary>
        public static void Copia(FiltroDaVerificacaoDeIngredientesDTO origem, FiltroDaVerificacaoDeIngredientesDTO destino)
        {
            destino.IsIncluirMicro = origem.IsIncluirMicro;
            destino.IsIncluirMacro = origem.IsIncluirMacro;
            destino.IsIncluirMeso = origem.IsIncluirMeso;
            destino.IsIncluirMedicamentos = origem.IsIncluirMedicamentos;
        }

        public FiltroDaVerificacaoDeIngredientesDTO Clona()
        {
            var clone = new FiltroDaVerificacaoDeIngredientesDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
