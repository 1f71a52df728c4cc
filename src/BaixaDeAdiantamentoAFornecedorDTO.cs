/*
 * Holds a record's values as plain settable properties, including a nested accounting
 * classification and a list of debit entries, and only Data alters what it is given.
 */
using System;
using System.Collections.Generic;
using Constants;

namespace DataTransfer.DTO
{
    public class BaixaDeAdiantamentoAFornecedorDTO
    {
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdContaDeAdiantamento { get; set; }
        DateTime data;
        public DateTime Data
        {
            get
            {
                return data;
            }
            set
            {
                // SpecifyKind only relabels the value as Utc and does not shift its clock time, so
                // a Local 10:00 is stored as 10:00 Utc; DataEHora gets no such relabelling.
                data = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }
        public int IdAnoAgricola { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorMaximo { get; set; }
        public int IdContaContabilCredito { get; set; }
        public int IdContaContabilDebito { get; set; }
        public int IdUsuario { get; set; }
        public DateTime DataEHora { get; set; }
        public string Historico { get; set; }
        public string NomeDoUsuario { get; set; }
        public ClassificacaoContabilDTO ClassificacaoContabil { get; set; }
        public List<LancamentoContabilDTO.Partida> Debitos { get; set; }
    }
}
