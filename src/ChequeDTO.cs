/*
 * Holds the data for one check as printed, with the amount, place and month also carried as text
 * next to the numeric and date fields.
 */
using System;

namespace DataTransfer.DTO
{
    public class ChequeDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdSequencia { get; set; }
        public int IdContaCorrente { get; set; }
        public string CodigoDoBanco { get; set; }
        public int Numero { get; set; }
        public string Situacao { get; set; }
        public int? IdClienteFornecedor { get; set; }
        public string NomeDoFavorecido { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public decimal Valor { get; set; }
        public string ValorPorExtenso { get; set; }
        public string Localidade { get; set; }
        public string MesPorExtenso { get; set; }
    }
}
