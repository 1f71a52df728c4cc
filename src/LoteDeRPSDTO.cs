/*
 * Carries one RPS batch for a company: ids, a TimeStamp byte array, batch and protocol numbers, a
 * numeric Situacao with a text label derived from it, and the batch's service invoices in Notas.
 * DataRecebimento is always stored marked as UTC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class LoteDeRPSDTO : INotifyPropertyChanged
    {
        private DateTime? dataRecebimento;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdEmpresa { get; set; }
        public int NumeroDoLote { get; set; }

        public DateTime? DataRecebimento
        {
            get { return dataRecebimento; }
            // SpecifyKind only relabels Kind without converting, so an assigned local 10:00 is
            // stored as 10:00 UTC; null stays null.
            set { dataRecebimento = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
        }

        public string NumeroProtocolo { get; set; }
        public int Situacao { get; set; }
        public string NomeDaEmpresa { get; set; }

        public string DescricaoDaSituacao { 
            get
            {
                // Values 1 to 4 map to fixed labels, e.g. 3 gives "Processado com erros"; any
                // other value, including the default 0, gives an empty string.
                switch (Situacao)
                {
                    case 1:
                        return "Não recebido";
                    case 2:
                        return "Aguardando processamento";
                    case 3:
                        return "Processado com erros";
                    case 4:
                        return "Processado com sucesso";
                    default:
                        return "";
                }
            }
        }

        public List<NotaFiscalDeServicosDTO> Notas { get; set; }
    }
}
