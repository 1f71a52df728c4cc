/*
 * Holds, with no logic of its own, one header record (account, sequence, name, import date and
 * user) and its list of Detalhe records, each with an occurrence code, a description and the
 * amounts involved.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ArquivoDeRetornoDeCobrancaDTO
    {
        /// <summary>
        /// One entry of the list; its dates are kept as strings, while the header's import date is
        /// a DateTime.
        /// </summary>
        public class Detalhe
        {
            public string NossoNumero { get; set; }
            public string DataDaOcorrencia { get; set; }
            public string DataDoCredito { get; set; }
            public bool IsPagamento { get; set; }
            public decimal ValorPrincipal { get; set; }
            public decimal ValorAbatimento { get; set; }
            public decimal ValorDesconto { get; set; }
            public decimal ValorMulta { get; set; }
            public decimal ValorJuros { get; set; }
            public decimal ValorOutrosAcrescimos { get; set; }
            public decimal ValorRecebido { get; set; }
            public string CodigoDaOcorrencia { get; set; }
            public string Descricao { get; set; }
            public int? IdTipo { get; set; }
            public string DescricaoDaOcorrencia { get; set; }
            public string Mensagem { get; set; }
            public string TipoDeOcorrenciaAcbr { get; set; }
        }

        public string Mensagem { get; set; }
        public int Id { get; set; }
        public int IdContaCorrente { get; set; }
        public int Sequencia { get; set; }
        public string Nome { get; set; }
        public string DataDaGravacao { get; set; }
        public DateTime DataDaImportacao { get; set; }
        public int IdUsuario { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<Detalhe> Detalhes { get; set; }
    }
}
