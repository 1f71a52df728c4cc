/*
 * Holds sales rows per order and moves the descriptive company, client, stock item and unit
 * objects between each row and four shared id-keyed dictionaries. Normaliza reads the objects
 * attached to every row, keeps one new object per distinct id and name pair, and replaces
 * Empresas, Clientes, ItensDeEstoque and UnidadesDeMedida with them. Denormaliza goes the other
 * way, pointing each row at the dictionary entry whose key equals the row's own id field.
 * Denormaliza therefore needs the dictionaries filled first, by Normaliza or by assignment, and
 * the row ids must match the keys taken from the objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class VendasPorPedidoDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// One order row. Denormaliza looks up by the four id fields. The four objects marked
        /// IgnoreDataMember are left out of data-contract serialization and are filled only by the
        /// caller or by Denormaliza.
        /// </summary>
        public class PedidoDTO
        {
            #region propriedades

            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int IdPedido { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public int IdEmpresa { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public int IdCliente { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public int IdItemDeEstoque { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "E")]
            public int IdUnidadeDeMedida { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "F")]
            public DateTime DataDeEmissao { get { return dataDeEmissao; } set { dataDeEmissao = value.ToUtc(); } }
            DateTime dataDeEmissao;

            [DataMember(EmitDefaultValue = false, Name = "G")]
            public string NumeroDoPedido { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "H")]
            public decimal Quantidade { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "I")]
            public decimal PrecoUnitario { get; set; }

            /// <summary>
            /// Stored as given; nothing here derives it from Quantidade times PrecoUnitario.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "J")]
            public decimal ValorTotal { get; set; }

            /// <summary>
            /// NotaFiscal and ContaAReceber stay on each row and take no part in Normaliza or
            /// Denormaliza.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "K")]
            public NotaFiscalDTO NotaFiscal { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "M")]
            public ContaAReceberDTO ContaAReceber { get; set; }

            [IgnoreDataMember]
            public EmpresaDTO Empresa { get; set; }

            [IgnoreDataMember]
            public ClienteDTO Cliente { get; set; }

            [IgnoreDataMember]
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }

            [IgnoreDataMember]
            public UnidadeDeMedidaDTO UnidadeDeMedida { get; set; }

            #endregion
        }

        public class EmpresaDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Nome { get; set; }
        }

        public class ClienteDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Nome { get; set; }
        }

        public class ItemDeEstoqueDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Nome { get; set; }
        }

        public class UnidadeDeMedidaDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Abreviatura { get; set; }
        }

        public class NotaFiscalDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Numero { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public string Serie { get; set; }
        }

        public class ContaAReceberDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string NumeroParcela { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public decimal ValorPrincipal { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public decimal ValorPrincipalRecebido { get; set; }
        }

        #region Propriedades

        /// <summary>
        /// Object.Equals compares the list reference, so adding or removing rows raises no event;
        /// only assigning a different list does.
        /// </summary>
        public List<PedidoDTO> Pedidos { get { return pedidos; } set { if (Object.Equals(pedidos, value)) return; pedidos = value; OnPropertyChanged(new PropertyChangedEventArgs("Pedidos")); } }
        List<PedidoDTO> pedidos;

        #endregion

        /// <summary>
        /// Normaliza os dados, extraindo os objetos do resultado por pedido para
        /// propriedades individuais por tipo.
        /// </summary>
        public void Normaliza()
        {
            // Each call rebuilds one dictionary from Pedidos and drops the previous one, and the
            // calls read only the rows, so their order does not matter. A null Pedidos makes the
            // query throw ArgumentNullException. A row with a null Empresa, Cliente, ItemDeEstoque
            // or UnidadeDeMedida throws NullReferenceException.
            this.normalizaEmpresas();
            this.normalizaClientes();
            this.normalizaItensDeEstoque();
            this.normalizaUnidadesDeMedida();
        }

        public void Denormaliza()
        {
            // Rows with the same IdEmpresa receive the same EmpresaDTO instance from the
            // dictionary, so changing its Nome through one row shows in all of them. An id with no
            // matching key throws KeyNotFoundException, and a null dictionary throws
            // NullReferenceException.
            foreach (PedidoDTO pedido in this.Pedidos)
            {
                pedido.Empresa = this.Empresas[pedido.IdEmpresa];
                pedido.Cliente = this.Clientes[pedido.IdCliente];
                pedido.ItemDeEstoque = this.ItensDeEstoque[pedido.IdItemDeEstoque];
                pedido.UnidadeDeMedida = this.UnidadesDeMedida[pedido.IdUnidadeDeMedida];
            }
        }

        #region Normalizadores

        /// <summary>
        /// Normaliza as informações de empresa.
        /// </summary>
        void normalizaEmpresas()
        {
            //Obtém a lista de empresas e coloca em um dicionário por Id.
            IEnumerable<EmpresaDTO> data = (
                from pedido in this.Pedidos
                group pedido by new { pedido.Empresa.Id, pedido.Empresa.Nome } into grupos
                select new EmpresaDTO
                {
                    // Grouping on the Id and Nome pair collapses repeated objects: rows carrying
                    // (1, "A"), (1, "A") and (2, "B") give two groups and two new EmpresaDTO
                    // instances.
                    Id = grupos.Key.Id,
                    Nome = grupos.Key.Nome
                });
            // ToDictionary runs the deferred query. If one Id appears with two names, say (1, "A")
            // and (1, "B"), both groups produce key 1 and ToDictionary throws ArgumentException.
            this.Empresas = data.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Normaliza as informações de cliente.
        /// </summary>
        void normalizaClientes()
        {
            //Obtém a lista de clientes e coloca em um dicionário por Id.
            IEnumerable<ClienteDTO> data = (
                from pedido in this.Pedidos
                group pedido by new { pedido.Cliente.Id, pedido.Cliente.Nome } into grupos
                select new ClienteDTO
                {
                    Id = grupos.Key.Id,
                    Nome = grupos.Key.Nome
                });
            // Same rule as for companies: one client Id carried with two different names throws
            // ArgumentException here.
            this.Clientes = data.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Normaliza as informações de item de estoque.
        /// </summary>
        void normalizaItensDeEstoque()
        {
            //Obtém a lista de itens de estoque e coloca em um dicionário por Id.
            IEnumerable<ItemDeEstoqueDTO> data = (
                from pedido in this.Pedidos
                group pedido by new { pedido.ItemDeEstoque.Id, pedido.ItemDeEstoque.Nome } into grupos
                select new ItemDeEstoqueDTO
                {
                    Id = grupos.Key.Id,
                    Nome = grupos.Key.Nome
                });
            // Likewise, one stock item Id with two names throws ArgumentException.
            this.ItensDeEstoque = data.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Normaliza as informações de unidade de medida.
        /// </summary>
        void normalizaUnidadesDeMedida()
        {
            //Obtém a lista de unidades de medida e coloca em um dicionário por Id.
            IEnumerable<UnidadeDeMedidaDTO> data = (
                from pedido in this.Pedidos
                group pedido by new { pedido.UnidadeDeMedida.Id, pedido.UnidadeDeMedida.Abreviatura } into grupos
                select new UnidadeDeMedidaDTO
                {
                    // Units are grouped by Abreviatura in place of a name, so one Id with two
                    // abbreviations yields duplicate keys.
                    Id = grupos.Key.Id,
                    Abreviatura = grupos.Key.Abreviatura
                });
            this.UnidadesDeMedida = data.ToDictionary(e => e.Id);
        }

        #endregion

        /// <summary>
        /// Public fields with no change notification. They stay null until Normaliza runs or a
        /// caller assigns them, and Normaliza replaces them rather than merging into them.
        /// </summary>
        public Dictionary<int, EmpresaDTO> Empresas;
        public Dictionary<int, ClienteDTO> Clientes;
        public Dictionary<int, ItemDeEstoqueDTO> ItensDeEstoque;
        public Dictionary<int, UnidadeDeMedidaDTO> UnidadesDeMedida;

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps the event's delegate field out of binary serialization, so subscribers are not
        /// serialized with the report.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate once avoids a null call if the last handler unsubscribes after
            // the check.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
