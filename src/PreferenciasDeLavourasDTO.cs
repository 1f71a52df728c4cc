/*
 * Holds a preference with area and productivity strings and a decimal CoeficienteDeAjuste, string
 * lists for Areas and Produtividade, and four lowercase string constants. Nothing here ties the
 * preference strings to the lists or the constants.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class PreferenciasDeLavourasDTO
    {
        public const string HA = "ha";
        public const string ALQ = "alq";
        public const string KG = "kg";
        public const string SC = "sc";

        public PreferenciaDTO Preferencia { get; set; }
        public List<string> Areas { get; set; }
        public List<string> Produtividade { get; set; }

        public class PreferenciaDTO
        {
            public string Area { get; set; }
            public string Produtividade { get; set; }
            public decimal CoeficienteDeAjuste { get; set; }
        }
    }
}
