/*
 * Holds client advance balances per company and client. Each row normalizes its two nullable dates
 * through ToUtc and builds a combined company-client key string.
 */
using System;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class AdiantamentosDeClientesDTO
    {
        public List<Item> Itens { get; set; }

        public class Item
        {
            public int IdEmpresa { get; set; }

            public int IdCliente { get; set; }

            public string NomeDoCliente { get; set; }


            public string CnpjDoCliente { get; set; }

            public string CpfDoCliente { get; set; }

            public string NomeDaEmpresa { get; set; }

            public decimal Saldo { get; set; }

            public decimal SaldoFluxoDeCaixa { get; set; }

            DateTime? dataDoUltimoAdiantamento;
            
            public DateTime? DataDoUltimoAdiantamento
            {
                get { return dataDoUltimoAdiantamento; }
                // Every assignment passes through ToUtc, so the stored value is whatever ToUtc
                // returns for the assigned value.
                set { dataDoUltimoAdiantamento = value.ToUtc(); }
            }

            DateTime? dataDaUltimaBaixa;

            public DateTime? DataDaUltimaBaixa
            {
                get { return dataDaUltimaBaixa; }
                set { dataDaUltimaBaixa = value.ToUtc(); }
            }

            public string ChaveEmpresaCliente
            {
                get
                {
                    // The company id is zero-padded to four digits and the client id to six. For
                    // example, IdEmpresa 12 and IdCliente 345 give "0012000345". Values wider than
                    // the padding print in full, which makes the key longer.
                    var idEmpresa = IdEmpresa.ToString("0000");
                    var idCliente = IdCliente.ToString("000000");

                    return $"{idEmpresa}{idCliente}";
                }
            }
        }
    }
}
