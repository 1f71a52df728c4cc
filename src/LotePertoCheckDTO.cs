/*
 * Serializable batch of cheques to issue, with the serial port name, the baud rate as text, the
 * locality and the bank code.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
  [Serializable()]
  public class LotePertoCheckDTO
  {
    public string NomeDaPortaSerial { get; set; }
    public string TaxaDeTransmissaoNaPortaSerial { get; set; }
    public string Localidade { get; set; }
    public string CodigoDoBanco { get; set; }
    public List<ChequeAEmitirDTO> Cheques { get; set; }
  }
}
