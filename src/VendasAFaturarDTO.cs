using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe que representa uma consulta de vendas a faturar.
    /// </summary>
    public class VendasAFaturarDTO : DTOBase
    {
        #region Classes Internas

        /// <summary>
        /// Classe que representa um item desta consutla.
        /// </summary>
        [DataContract(Name = "DC230", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// Tipo de Origem.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string TipoDeOrigem { get; set; }

            /// <summary>
            /// Identificador na origem.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrigem { get; set; }

            /// <summary>
            /// Ano Agrícola
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }

            /// <summary>
            /// Id de Item de estoque
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public Int32? IdItemDeEstoque { get; set; }

            /// <summary>
            /// id do cliente.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdCliente { get; set; }

            /// <summary>
            /// Id do cotnrato.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdContrato { get; set; }

            /// <summary>
            /// Id da empresa
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            /// <summary>
            /// Data da operação
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public DateTime DataDaOperacao { get; set; }

            /// <summary>
            /// Tipo de documento
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string TipoDeDocumento { get; set; }

            /// <summary>
            /// Número do documento.
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NumeroDoDocumento { get; set; }

            /// <summary>
            /// Id do local de origem
            /// </summary>
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int? IdLocalOrigem { get; set; }

            /// <summary>
            /// Unidade de Medida.
            /// </summary>
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string UnidadeDeMedida { get; set; }

            /// <summary>
            /// Quantidade
            /// </summary>
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Preco unitario
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal PrecoUnitario { get; set; }

            /// <summary>
            /// Valor Total
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }

            /// <summary>
            /// Nome do ano agrícola.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoAnoAgricola { get; set; }

            /// <summary>
            /// Nome do item de eestoque.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }

            /// <summary>
            /// Nome da empresa.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            /// <summary>
            /// Nome do cliente.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoCliente { get; set; }

            /// <summary>
            /// Númerop do conbtrato
            /// </summary>
            [IgnoreDataMember]
            public string NumeroDoContrato { get; set; }

            /// <summary>
            /// Nome do local de origem.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoLocalDeOrigem { get; set; }

        }

        /// <summary>
        /// Classe que representa um ano agrícola para a normalização.
        /// </summary>
        [DataContract(Name = "DC230a", Namespace = "")]
        public class AnoAgricola
        {
            /// <summary>
            /// Id do Ano Agrícola
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nome do ano agrícola
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Classe que representa um item de estoque para a normalização.
        /// </summary>
        [DataContract(Name = "DC230b", Namespace = "")]
        public class ItemDeEstoque
        {
            /// <summary>
            /// Id do item de estoque
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nome do item de estoque
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Classe que representa uma empresa para a normalização.
        /// </summary>
        [DataContract(Name = "DC230c", Namespace = "")]
        public class Empresa
        {
            /// <summary>
            /// Id da empresa
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Classe que representa um cliente para a normalização.
        /// </summary>
        [DataContract(Name = "DC230d", Namespace = "")]
        public class Cliente
        {
            /// <summary>
            /// Id do cliente
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nome do cliente
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Classe que representa um contrato para a normalização.
        /// </summary>
        [DataContract(Name = "DC230e", Namespace = "")]
        public class Contrato
        {
            /// <summary>
            /// Id do contrato
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Número do contrato
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }
        }

        /// <summary>
        /// Classe que representa um local de origem para a normalização.
        /// </summary>
        [DataContract(Name = "DC230f", Namespace = "")]
        public class LocalDeOrigem
        {
            /// <summary>
            /// Id do local de origem
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Nome do local de origem
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
        #endregion

        /// <summary>
        /// Itens que compõe a consulta.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// Anos Agrícola.
        /// </summary>
        public Dictionary<int, AnoAgricola> AnosAgricolas;

        /// <summary>
        /// Itens de estoque.
        /// </summary>
        public Dictionary<int, ItemDeEstoque> ItensDeEstoque;

        /// <summary>
        /// Empresas
        /// </summary>
        public Dictionary<int, Empresa> Empresas;

        /// <summary>
        /// Clintes
        /// </summary>
        public Dictionary<int, Cliente> Clientes;

        /// <summary>
        /// Contratos
        /// </summary>
        public Dictionary<int, Contrato> Contratos;

        /// <summary>
        /// Loas de origem
        /// </summary>
        public Dictionary<int, LocalDeOrigem> LocaisDeOrigem;

        /// <summary>
        /// Método que normaliza os dados para serem enviados.
        /// </summary>
        public void Normaliza()
        {
            // Each step rebuilds its table from the name fields held in Itens, so this must run on
            // the sending side while those names are still filled in. Itens must not be null, or
            // the first query throws.
            this.normalizaAnosAgricolas();
            this.normalizaItensDeEstoque();
            this.normalizaEmpresas();
            this.normalizaClientes();
            this.normalizaContratos();
            this.normalizaLocaisDeOrigem();
        }

        /// <summary>
        /// Método que denormaliza os dados recebidos.
        /// </summary>
        public void Denormaliza()
        {
            // This is the reverse of Normaliza and expects every Id on an item to have a key in
            // the matching table. A missing key throws KeyNotFoundException. A table or Itens that
            // arrives null throws NullReferenceException.
            foreach (VendasAFaturarDTO.Item item in this.Itens)
            {
                // Ano agrícola
                item.NomeDoAnoAgricola = this.AnosAgricolas[item.IdAnoAgricola].Nome;
                // Item de estoque
                item.NomeDoItemDeEstoque = item.IdItemDeEstoque == null ? null
                                         : this.ItensDeEstoque[(int)item.IdItemDeEstoque].Nome;
                // Empresa
                item.NomeDaEmpresa = this.Empresas[item.IdEmpresa].Nome;
                // Cliente
                item.NomeDoCliente = this.Clientes[item.IdCliente].Nome;
                // Contrato
                item.NumeroDoContrato = item.IdContrato == null ? null
                                      : this.Contratos[(int)item.IdContrato].Numero;
                // Local de origem
                item.NomeDoLocalDeOrigem = item.IdLocalOrigem == null ? null
                                         : this.LocaisDeOrigem[(int)item.IdLocalOrigem].Nome;
            }
        }

        /// <summary>
        /// Método que normaliza os dados dos anos agrícolas.
        /// </summary>
        private void normalizaAnosAgricolas()
        {
            // Obtém o anos agrícolas existentes na lista de itens
            IEnumerable<AnoAgricola> anosAgricolas = from Item item in this.Itens
                                                     group item by new { item.IdAnoAgricola, item.NomeDoAnoAgricola } into grupo
                                                     select new AnoAgricola
                                                     {
                                                         // The grouping key is the pair of Id and name, so
                                                         // one Id with two different names makes two groups.
                                                         // ToDictionary then throws ArgumentException on the
                                                         // repeated Id. Example: items (3,"2023") and
                                                         // (3,"23/24") give two entries with key 3.
                                                         Id = grupo.Key.IdAnoAgricola,
                                                         Nome = grupo.Key.NomeDoAnoAgricola
                                                     };
            // Gera a lista de anos agrícolas
            this.AnosAgricolas = anosAgricolas.ToDictionary(c => c.Id);
        }
        /// <summary>
        /// Método que normaliza os dados dos itens de estoque.
        /// </summary>
        private void normalizaItensDeEstoque()
        {
            // Obtém o itens de estoque da lista de itens
            IEnumerable<ItemDeEstoque> itensDeEstoque = from Item item in this.Itens
                                                        where item.IdItemDeEstoque.HasValue
                                                        group item by new
                                                        {
                                                            // Items with no stock item are filtered out first,
                                                            // so Value is always present here. Denormaliza maps
                                                            // a null Id back to a null name without a lookup.
                                                            Id = item.IdItemDeEstoque.Value,
                                                            Nome = item.NomeDoItemDeEstoque
                                                        } into grupo
                                                        select new ItemDeEstoque
                                                        {
                                                            // As with the agricultural years, the same Id paired
                                                            // with two names makes ToDictionary throw.
                                                            Id = grupo.Key.Id,
                                                            Nome = grupo.Key.Nome
                                                        };
            // Gera a lista de itens de estoque
            this.ItensDeEstoque = itensDeEstoque.ToDictionary(c => c.Id);
        }
        /// <summary>
        /// Método que normaliza os dados das empresas.
        /// </summary>
        private void normalizaEmpresas()
        {
            // Gera a lista das empresas existentes na lista de itens
            IEnumerable<Empresa> empresas = from Item item in this.Itens
                                            group item by new { item.IdEmpresa, item.NomeDaEmpresa } into grupo
                                            select new Empresa
                                            {
                                                // The company Id is not nullable, so every item adds
                                                // an entry. A default Id of 0 becomes a real key.
                                                // Because of EmitDefaultValue = false, that 0 is
                                                // left out on the wire and read back as 0, so the
                                                // lookup still works.
                                                Id = grupo.Key.IdEmpresa,
                                                Nome = grupo.Key.NomeDaEmpresa
                                            };
            // Gera a lista de empresas
            this.Empresas = empresas.ToDictionary(c => c.Id);
        }
        /// <summary>
        /// Método que normaliza os dados dos clientes
        /// </summary>
        private void normalizaClientes()
        {
            // Obtém os clientes existentes na lista de itens
            IEnumerable<Cliente> clientes = from Item item in this.Itens
                                            group item by new { item.IdCliente, item.NomeDoCliente } into grupo
                                            select new Cliente
                                            {
                                                // Same rule as for companies: each item's client Id
                                                // is always included, and one Id seen with two
                                                // different names throws when the dictionary is
                                                // built.
                                                Id = grupo.Key.IdCliente,
                                                Nome = grupo.Key.NomeDoCliente
                                            };
            // Gera a lista de clientes
            this.Clientes = clientes.ToDictionary(c => c.Id);
        }
        /// <summary>
        /// Método que normaliza os dados dos Contratos.
        /// </summary>
        private void normalizaContratos()
        {
            // Gera a lista de IdContrato existentes na lista de itens
            IEnumerable<Contrato> contratos = from Item item in this.Itens
                                              where item.IdContrato.HasValue
                                              group item by new
                                              {
                                                  // Only items with a contract are grouped. Here the
                                                  // key pairs the Id with the contract number rather
                                                  // than with a name.
                                                  Id = item.IdContrato.Value,
                                                  Numero = item.NumeroDoContrato
                                              } into grupo
                                              select new Contrato
                                              {
                                                  // The same contract Id seen with two different
                                                  // numbers throws ArgumentException in ToDictionary.
                                                  Id = grupo.Key.Id,
                                                  Numero = grupo.Key.Numero
                                              };
            // Gera a lista de Contratos
            this.Contratos = contratos.ToDictionary(c => c.Id);
        }
        /// <summary>
        /// Método que normaliza os dados dos locais de origem.
        /// </summary>
        private void normalizaLocaisDeOrigem()
        {
            // Gera a lista dos locais de origens existentes na lista de itens
            IEnumerable<LocalDeOrigem> locaisDeOrigem = from Item item in this.Itens
                                                        where item.IdLocalOrigem.HasValue
                                                        group item by new
                                                        {
                                                            // Only items with an origin location are grouped, so
                                                            // a null IdLocalOrigem adds nothing. Denormaliza
                                                            // skips those items the same way.
                                                            Id = item.IdLocalOrigem.Value,
                                                            Nome = item.NomeDoLocalDeOrigem
                                                        } into grupo
                                                        select new LocalDeOrigem
                                                        {
                                                            // Duplicate Ids with different names throw here as
                                                            // in the other tables. With an empty Itens list,
                                                            // every table ends up as an empty dictionary rather
                                                            // than null.
                                                            Id = grupo.Key.Id,
                                                            Nome = grupo.Key.Nome
                                                        };
            // Gera a lista de locais de origem
            this.LocaisDeOrigem = locaisDeOrigem.ToDictionary(c => c.Id);
        }
    }
}
