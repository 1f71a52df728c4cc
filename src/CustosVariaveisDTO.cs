using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Esse DTO retorna o registro da tabela <see cref="T:Entities.Cadastros.OrcamentoAgricola"/> com todos os ConjuntoDeCustosVariaveis de acordo com uma versão de orçamento agrícola
    /// </summary>
    public class CustosVariaveisDTO
    {
        public Int32 IdVersao { get; set; }
        public Int32 IdContaContabil { get; set; }
        public String NomeDaContaContabil { get; set; }
        public String UnidadeDeArea { get; set; }
        public String UnidadeDeProducao { get; set; }

        /// <summary>
        /// Lista de todas as operações + itens atrelados em <see cref="T:Entities.Cadastros.ConjuntoDeCustosVariaveis"/>
        /// </summary>
        public List<ItemDTO> Itens { get; set; }

        /// <summary>
        /// Colunas de itensDeEstoque e operações agrícolas na sequência
        /// </summary>
        public List<ColunaDTO> Colunas { get; set; }

        /// <summary>
        /// Coluna da tabela de ConjuntoDeCustosVariaveis
        /// </summary>
        public class ColunaDTO
        {
            /// <summary>
            /// Position of this column in the grid, matching an index into ItemDTO.Coeficientes.
            /// </summary>
            public Int32 Index { get; set; }
            /// <summary>
            /// Either an inventory item or an operation identifies the column, so both are
            /// nullable.
            /// </summary>
            public Int32? IdItemDeEstoque { get; set; }
            public Int32? IdOperacao { get; set; }
           
            public String Descricao { get; set; }
            public String Unidade { get; set; }
            public Decimal Preco { get; set; }
        }

        /// <summary>
        /// Linhas da tabela de ConjuntoDeCustosVariaveis, espera <see cref="T:Entities.Cadastros.ConjuntoDeCustosVariaveis"/> com a lista de valores por itemDeEstoque
        /// </summary>
        public class ItemDTO
        {
            public Int32 IdLavoura { get; set; }
            public String NomeDoTalhao { get; set; }

            public String NomeDaCultura { get; set; }
            public String NomeDaVariedade { get; set; }

            public Decimal AreaDaLavoura { get; set; }

            /// <summary>
            /// Nullable per column, so a cell with no value is distinct from zero.
            /// </summary>
            public Nullable<Decimal>[] Coeficientes { get; set; }

            public Decimal CustoDaLavoura { get; set; }
            public Decimal CustoTotal { get; set; }
        }
    }
}
