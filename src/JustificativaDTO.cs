using PropertyChanged;

namespace DataTransfer.DTO
{
    /// <summary>
    ///     Qualquer justificativa deve descrever as restrições para
    ///     o preenchimento da mesma.
    /// </summary>
    /// <remarks>
    ///     Para remover a restrição de algum item, faça com que ele
    ///     assuma o valor nulo ou false.
    /// </remarks>
    [AddINotifyPropertyChangedInterface]
    public class JustificativaDTO
    {
        public string Titulo { get; set; }

        public string Texto { get; set; }

        /// <summary>
        /// Both length limits are optional; null turns a limit off, as the class remarks state.
        /// </summary>
        public int? ComprimentoMinimo { get; set; }

        public int? ComprimentoMaximo { get; set; }

        /// <summary>
        /// Each flag only adds a restriction when true; false leaves that check off.
        /// </summary>
        public bool IsTextoObrigatorio { get; set; }

        public bool IsValidarAsciiReceitaFederal { get; set; }

        public bool IsAceitarReturn { get; set; }
    }
}
