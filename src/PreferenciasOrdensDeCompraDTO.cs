/*
 * Plain settings holder: an email account id, footer text and email subject.
 */
using System;

namespace DataTransfer.DTO
{
    public class PreferenciasOrdensDeCompraDTO
    {
        public Int32 IdContaEmail { get; set; }
        public String TextoRodape { get; set; }
        public String AssuntoEmail { get; set; }
    }
}
