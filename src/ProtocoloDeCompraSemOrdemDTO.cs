/*
 * Describes a purchase note protocolled without an order: the note's id and number, supplier,
 * issue date, net total, a justification text and its line items. Only the issue date is
 * transformed, passing through ToUtc whenever it is set.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ProtocoloDeCompraSemOrdemDTO : INotifyPropertyChanged
    {
        private DateTime dataDeEmissao;

        public event PropertyChangedEventHandler PropertyChanged;

        public int IdNota { get; set; }

        public int NumeroDaNota { get; set; }

        public string NomeDoFornecedor { get; set; }

        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            set
            {
                // Converted on assignment, so reading DataDeEmissao gives the ToUtc result, not
                // the raw value.
                dataDeEmissao = value.ToUtc();
            }
        }

        public decimal ValorTotalLiquido { get; set; }

        public string Justificativa { get; set; }

        public List<ItemDeNotaDTO> Itens { get; set; }

        /// <summary>
        /// Each line item holds its description, destination, quantity, unit and total; nothing
        /// here ties ValorTotal to Quantidade.
        /// </summary>
        public class ItemDeNotaDTO
        {
            public string Discriminacao { get; set; }

            public string Destino { get; set; }

            public decimal Quantidade { get; set; }

            public string UnidadeDeMedida { get; set; }

            public decimal ValorTotal { get; set; }
        }
    }
}
