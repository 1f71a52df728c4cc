/*
 * Gathers the data for a grape shipping note: the shipment and production order ids, the issue
 * date, the packing house, destination warehouse and customer, the issuing company with its logo,
 * the line items and a summary. Items and summary each derive a per-box weight from volume and box
 * count.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class NotaDeRemessaDeUvaDTO
    {
        private DateTime dataDeEmissao;

        public int IdExpedicao { get; set; }

        public int IdOrdemDeProducao { get; set; }

        /// <summary>
        /// Assigned dates pass through ToUtc before being stored.
        /// </summary>
        public DateTime DataDeEmissao { get => dataDeEmissao; set => dataDeEmissao = value.ToUtc(); }

        public string NomeDoPackingHouse { get; set; }

        public string NomeDoArmazemDeDestino { get; set; }

        public string NomeDoCliente { get; set; }

        public EmpresaDTO Empresa { get; set; }

        public List<ItemDTO> Itens { get; set; }

        public SumarioDTO Sumario { get; set; }

        public class ItemDTO
        {
            public int IdExpedicao { get; set; }

            public string DescricaoDoProduto { get; set; }

            public string NomeDaParcelaDeOrigem { get; set; }

            public int NumeroDeCaixas { get; set; }

            public decimal Volume { get; set; }

            /// <summary>
            /// Divides volume by box count and rounds to two places using Math.Round's default
            /// to-even midpoint rule. Zero boxes yield zero instead of a division error. Example:
            /// volume 100 over 3 boxes gives 33.33.
            /// </summary>
            public decimal PesoDaCaixa => this.NumeroDeCaixas != 0 ? Math.Round(this.Volume / this.NumeroDeCaixas, 2) : Decimal.Zero;
        }

        /// <summary>
        /// Totals are set directly and are not computed from Itens here.
        /// </summary>
        public class SumarioDTO
        {
            public int NumeroDeCaixas { get; set; }
            public decimal Volume { get; set; }
            /// <summary>
            /// Same rule as for each item: zero boxes give zero, otherwise volume over boxes
            /// rounded to two places.
            /// </summary>
            public decimal PesoDaCaixa => this.NumeroDeCaixas != 0 ? Math.Round(this.Volume / this.NumeroDeCaixas, 2) : Decimal.Zero;
        }

        public class EmpresaDTO
        {
            public string RazaoSocial { get; set; }
            public byte[] Logotipo { get; set; }
            public string NumeroGGN { get; set; }
        }
    }
}
