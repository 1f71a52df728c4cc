/*
 * Holds one email account's SMTP server, port, domain, login, SSL flag, token and reply address as
 * a plain property bag; the PropertyChanged weaver attribute makes its setters raise change
 * notifications.
 */
using Constants;
using PropertyChanged;
using System.Data.Linq.Mapping;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ContaDeEmailDTO
    {
        public int Id { get; set; }

        /// <summary>
        /// Carried alongside Id as an opaque byte array; nothing in this class reads or compares
        /// it.
        /// </summary>
        public byte[] TimeStamp { get; set; }

        public string Descricao { get; set; }
        public string ServidorSMTP { get; set; }
        public int Porta { get; set; }
        public string Dominio { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public bool IsSslHabilitado { get; set; }
        public string Token { get; set; }
        public string EmailParaResposta { get; set; }
    }
}
