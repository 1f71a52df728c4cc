/*
 * Plain record of one logged transaction: id, IP, computer and user names, a timestamp, a screen,
 * an optional origin id, a description and an optional duration. It has no validation or change
 * notification.
 */
using System;

namespace DataTransfer.DTO
{
    public class TransacaoRealizadaDTO
    {
        #region Propriedades
        public int Id { get; set; }

        public string Ip { get; set; }

        public string Transacao { get; set; }

        public string NomeDoComputador { get; set; }

        public string NomeDoUsuario { get; set; }

        public DateTime DataEHora { get; set; }

        public string Tela { get; set; }

        public int? IdOrigem { get; set; }

        public string Descricao { get; set; }

        public DateTime? Duracao { get; set; }
        #endregion
    }
}
