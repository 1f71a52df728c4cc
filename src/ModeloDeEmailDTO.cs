/*
 * Holds an email template's type, company and account ids, subject and body; its setters raise
 * change notifications through the weaver attribute.
 */
using Constants;
using PropertyChanged;
using System.Data.Linq.Mapping;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ModeloDeEmailDTO
    {
        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public string Tipo { get; set; }
        public int IdEmpresa { get; set; }
        public int IdConta { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
    }
}
