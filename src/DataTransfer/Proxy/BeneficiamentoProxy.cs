/*
 * Flat record of one entry's date, storage location and stock item, each given both by id and by
 * name, plus the unit abbreviation, lot number and decimal quantity, with no logic of its own.
 */
using System;

namespace DataTransfer.Proxy
{
    public class BeneficiamentoProxy
    {
        public int Id { get; set; }
        public DateTime Data { get; set; }
        public int IdLocalDeArmazenagem { get; set; }
        public int IdItemDeEstoque { get; set; }
        public string NomeDoItemDeEstoque { get; set; }
        public string AbreviaturaDaUnidadeDeMedida { get; set; }
        public string NomeDoLocalDeArmazenagem { get; set; }
        public string NumeroDoLote { get; set; }

        public decimal Quantidade { get; set; }
    }
}
