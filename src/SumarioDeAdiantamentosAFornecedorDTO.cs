using DataTransfer.DTO;

namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Não Mapeado
    /// </summary>
    [DataContract(Name = "DC251", Namespace = "")]
    public class SumarioDeAdiantamentosAFornecedorDTO
    {
        /// <summary>
        /// Id da Empresa - Alias = "A"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "A")]
        public int IdEmpresa { get; set; }

        /// <summary>
        /// Id do Fornecedor - Alias = "B"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "B")]
        public int IdFornecedor { get; set; }

        /// <summary>
        /// Id da Conta Contabil de Adiantamento - Alias = "C"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "C")]
        public int IdContaDeAdiantamento { get; set; }

        /// <summary>
        /// Id da Conta Contabil de Tributo - Alias = "D"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "D")]
        public int IdContaContabil { get; set; }

        /// <summary>
        /// Valor de Adiantamentos ao Fornecedor - Alias = "E"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "E")]
        public decimal ValorAdiantamentosAoFornecedor { get; set; }

        /// <summary>
        /// Valor de Adiantamentos a Outros CNPJs (mesma raiz de CNPJ, filial) - Alias = "F"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "F")]
        public decimal ValorAdiantamentosAOutrosCnpjs { get; set; }

        /// <summary>
        /// Valor de Adiantamentos de Outras Empresas do CNPJ - Alias = "G"
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "G")]
        public decimal ValorAdiantamentosDeOutrasEmpresas { get; set; }

        /// <summary>
        /// Lista de Detalhamento de Adiantamentos a outros CNPJs (mesma raiz de CNPJ, filial)
        /// </summary>
        [IgnoreDataMember]
        public List<Item> AdiantamentosAOutrosCnpjs { get; set; }

        /// <summary>
        /// Lista de Detalhamento de adiantamentos de Outras Empresas do CNPJ
        /// </summary>
        [IgnoreDataMember]
        public List<Item> AdiantamentosDeOutrasEmpresas { get; set; }

        /// <summary>
        /// Item carries no DataContract and both lists that hold it are marked IgnoreDataMember.
        /// The per-CNPJ detail therefore never crosses the contract, and only the totals E, F and G
        /// are sent.
        /// </summary>
        public class Item
        {
            public int IdEmpresa { get; set; }
            public int IdFornecedor { get; set; }
            public int IdContaDeAdiantamento { get; set; }
            /// <summary>
            /// RaizDoCnpj groups rows that share the same CNPJ root, which covers branches and
            /// other companies of that root.
            /// </summary>
            public string RaizDoCnpj { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
