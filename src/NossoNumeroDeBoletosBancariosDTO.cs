using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Carries a list of boleto ids paired with their full nosso número.
    /// </summary>
    public class NossoNumeroDeBoletosBancariosDTO
    {
        public List<Boleto> Boletos { get; set; }

        public class Boleto
        {
            public int Id { get; set; }

            /// <summary>
            /// Nosso número sem truncar para que permaneça com o formado que será usado
            ///  na geração do código de barras do banco.
            /// </summary>
            public string NossoNumeroCompleto { get; set; }
        }
    }
}
