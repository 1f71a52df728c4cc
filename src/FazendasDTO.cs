/*
 * Holds a bindable list of nested farm records made only of settable properties.
 */
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class FazendasDTO
    {
        /// <summary>
        /// Starts null, as the constructor creates no list; BindingList raises ListChanged on adds
        /// and removals for bound controls.
        /// </summary>
        public BindingList<FazendaDTO> Fazendas { get; set; }

        public FazendasDTO() { }

        public class FazendaDTO
        {
            public int          IdFazenda           { get; set; }
            public string       NomeDaEmpresa       { get; set; }
            public string       NomeDaUnidade       { get; set; }
            public string       NomeDaFazenda       { get; set; }
            public string       Ativa               { get; set; }
            public string       InscricaoEstadual   { get; set; }

            public FazendaDTO() { }
        }
    }
}
