/*
 * Holds a range of check numbers, from the initial to the final number, for one current account.
 * The registration date setter relabels every value as UTC without converting its clock time.
 */
using System;

namespace DataTransfer.DTO
{
    public class SequenciaDeChequesDTO
    {
        private DateTime dataDeRegistro;

        public Int32 IdContaCorrente { get; set; }

        public DateTime DataDeRegistro
        {
            get { return this.dataDeRegistro; }
            set { this.dataDeRegistro = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public Int32 NumeroInicial { get; set; }

        public Int32 NumeroFinal { get; set; }
    }
}
