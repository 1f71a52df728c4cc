/*
 * Holds a confirmation prompt's message and extra-option text, plus the user's chosen option and
 * whether the extra option was ticked.
 */
namespace DataTransfer.DTO
{
    public class ConfirmacaoDTO
    {
        public string TextoMensagem { get; set; }
        public string TextoOpcaoAdicional { get; set; }
        public string OpcaoSelecionada { get; set; }
        public bool Confirmou
        {
            get
            {
                // Ordinal, case-sensitive match, so "sim", null or any other value yields false.
                return OpcaoSelecionada == "Sim";
            }
        }

        public bool MarcouOpcaoAdicional { get; set; }

        public ConfirmacaoDTO(string textoMensagem, string textoOpcaoAdicional)
        {
            this.TextoMensagem = textoMensagem;
            this.TextoOpcaoAdicional = textoOpcaoAdicional;
        }
    }
}
