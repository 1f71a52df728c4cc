/*
 * Request to email one service invoice to a client. It holds the recipients, flags for updating
 * the client record and for sending a bank slip, and the file names of the invoices, debit notes,
 * service receipts and slip to attach.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class SolicitacaoDeEnvioDeFaturaDeServicosPorEmailDTO
    {
        public Int32 IdFatura { get; set; }
        public Int32 IdCliente { get; set; }
        public String NomeDoCliente { get; set; }
        public String Destinatarios { get; set; }
        public Boolean AtualizarCadastroDoCliente { get; set; }
        public Boolean EnviarBoletoBancario { get; set; }
        public List<String> NomesDosArquivoDeNotasFiscais { get; set; }
        public List<String> NomesDosArquivoDeNotasDeDebito { get; set; }
        public List<String> NomesDosArquivoDeRecibosDeServicos { get; set; }
        public String NomeDoArquivoDeBoleto { get; set; }

        /// <summary>
        /// Left out of data-contract serialization, so a serialized request carries
        /// NomeDoArquivoDeBoleto but not this object.
        /// </summary>
        [IgnoreDataMember]
        public BoletoBancarioDTO boleto { get; set; }
    }
}
