/*
 * Carries classification rows for acquired products, where each Item holds ids for the stock item,
 * unit, supplier and table along with the matching display names. The names are marked
 * IgnoreDataMember, so the Item contract carries only ids, document data, readings, discounts and
 * quantities. Normaliza turns the names present on Itens into four lookup dictionaries keyed by
 * id. Denormaliza reverses that by writing names from those dictionaries back onto each item. It
 * therefore needs dictionaries that cover every id used in Itens, while Normaliza needs items that
 * already carry their names.
 */
using Infra.TypeExtension;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ClassificacoesDeProdutosAdquiridosDTO : DTOBase
    {
        /// <summary>
        /// The wire names are the short Name values, not the property names, so renaming a C#
        /// property leaves the serialized form unchanged, while editing a Name breaks existing
        /// payloads. With EmitDefaultValue false, members holding 0, null or a default DateTime are
        /// left out, and they come back as those defaults when read.
        /// </summary>
        [DataContract(Name = "DC233", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdUnidadeDeMedida { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdTabela { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroDoDocumento { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public System.DateTime DataDeEntrada { get; set; }

            /// <summary>
            /// Leituras and Descontos are arrays with no length checked here; a null array is
            /// simply not emitted.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal[] Leituras { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal[] Descontos { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int QuantidadeBruta { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int QuantidadeLiquida { get; set; }

            /// <summary>
            /// IdClassificacao is also ignored by serialization, and neither Normaliza nor
            /// Denormaliza touches it.
            /// </summary>
            [IgnoreDataMember]
            public int IdClassificacao { get; set; }

            /// <summary>
            /// The name fields below never travel in the Item contract; Normaliza reads them to
            /// build the lookup dictionaries, and Denormaliza fills them from those dictionaries.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }

            [IgnoreDataMember]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [IgnoreDataMember]
            public string NomeDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string NomeDaTabela { get; set; }
        }

        [DataContract(Name = "DC233a", Namespace = "")]
        public class Variavel
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Sequencia { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC233b", Namespace = "")]
        public class ItemDeEstoque
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC233c", Namespace = "")]
        public class UnidadeDeMedida
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Abreviatura { get; set; }
        }

        [DataContract(Name = "DC233d", Namespace = "")]
        public class Fornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC233e", Namespace = "")]
        public class Tabela
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        private System.Collections.Generic.List<Variavel> _variaveis;
        private System.Collections.Generic.List<Item> _itens;
        private System.Collections.Generic.Dictionary<int, ItemDeEstoque> _itensDeEstoque;
        private System.Collections.Generic.Dictionary<int, UnidadeDeMedida> _unidadesDeMedida;
        private System.Collections.Generic.Dictionary<int, Fornecedor> _fornecedores;
        private System.Collections.Generic.Dictionary<int, Tabela> _tabelas;

        public System.Collections.Generic.List<Variavel> Variaveis
        {
            get { return this._variaveis; }
            set
            {
                // Object.Equals on a list compares references, so the event fires only when a
                // different instance is assigned; adding or removing elements in the current list
                // raises nothing.
                if (System.Object.Equals(this._variaveis, value)) return;
                this._variaveis = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Variaveis);
            }
        }

        public System.Collections.Generic.List<Item> Itens
        {
            get { return this._itens; }
            set
            {
                if (System.Object.Equals(this._itens, value)) return;
                this._itens = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Itens);
            }
        }

        public System.Collections.Generic.Dictionary<int, ItemDeEstoque> ItensDeEstoque
        {
            get { return this._itensDeEstoque; }
            set
            {
                if (System.Object.Equals(this._itensDeEstoque, value)) return;
                this._itensDeEstoque = value;
                this.RaisePropertyChanged(NomeDaPropriedade.ItensDeEstoque);
            }
        }

        public System.Collections.Generic.Dictionary<int, UnidadeDeMedida> UnidadesDeMedida
        {
            get { return this._unidadesDeMedida; }
            set
            {
                if (System.Object.Equals(this._unidadesDeMedida, value)) return;
                this._unidadesDeMedida = value;
                this.RaisePropertyChanged(NomeDaPropriedade.UnidadesDeMedida);
            }
        }

        public System.Collections.Generic.Dictionary<int, Fornecedor> Fornecedores
        {
            get { return this._fornecedores; }
            set
            {
                if (System.Object.Equals(this._fornecedores, value)) return;
                this._fornecedores = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Fornecedores);
            }
        }

        public System.Collections.Generic.Dictionary<int, Tabela> Tabelas
        {
            get { return this._tabelas; }
            set
            {
                if (System.Object.Equals(this._tabelas, value)) return;
                this._tabelas = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Tabelas);
            }
        }

        /// <summary>
        /// Rebuilds all four lookup dictionaries from the current Itens and replaces the previous
        /// ones. Each call creates new instances, so the setters always raise four change events.
        /// An empty Itens yields four empty dictionaries, and a null Itens makes GroupBy throw.
        /// </summary>
        public void Normaliza()
        {
            this.normalizaItensDeEstoque();
            this.normalizaUnidadesDeMedida();
            this.normalizaFornecedores();
            this.normalizaTabelas();
        }

        /// <summary>
        /// Writes the four display names onto each item by looking up its ids in the dictionaries,
        /// overwriting any names already there. The dictionaries must hold every referenced id,
        /// whether they were built by Normaliza or assigned directly.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in this.Itens)
            {
                // The indexer throws KeyNotFoundException for a missing id, which stops the loop
                // with the earlier items already updated. A zero id left by an omitted member also
                // needs an entry.
                item.NomeDoItemDeEstoque = this.ItensDeEstoque[item.IdItemDeEstoque].Nome;
                item.AbreviaturaDaUnidadeDeMedida = this.UnidadesDeMedida[item.IdUnidadeDeMedida].Abreviatura;
                item.NomeDoFornecedor = this.Fornecedores[item.IdFornecedor].Nome;
                item.NomeDaTabela = this.Tabelas[item.IdTabela].Nome;
            }
        }

        private void normalizaItensDeEstoque()
        {
            // Grouping by the id and name pair collapses repeated references: items with pairs (3,
            // "A"), (3, "A") and (8, "B") give the groups (3, A) and (8, B), and so two
            // ItemDeEstoque objects.
            System.Collections.Generic.IEnumerable<ItemDeEstoque> itensDeEstoque = System.Linq.Enumerable.Select(System.Linq.Enumerable.GroupBy(this.Itens, item => new { item.IdItemDeEstoque, item.NomeDoItemDeEstoque }), grupo => new ItemDeEstoque { Id = grupo.Key.IdItemDeEstoque, Nome = grupo.Key.NomeDoItemDeEstoque });
            // ToDictionary keys by Id alone, so one id seen with two different names gives two
            // groups with the same key, and it throws ArgumentException. Every id must carry a
            // single name across Itens, and the same holds in the three methods below.
            this.ItensDeEstoque = System.Linq.Enumerable.ToDictionary(itensDeEstoque, i => i.Id);
        }

        private void normalizaUnidadesDeMedida()
        {
            System.Collections.Generic.IEnumerable<UnidadeDeMedida> unidadesDeMedida = System.Linq.Enumerable.Select(System.Linq.Enumerable.GroupBy(this.Itens, item => new { item.IdUnidadeDeMedida, item.AbreviaturaDaUnidadeDeMedida }), grupo => new UnidadeDeMedida { Id = grupo.Key.IdUnidadeDeMedida, Abreviatura = grupo.Key.AbreviaturaDaUnidadeDeMedida });
            this.UnidadesDeMedida = System.Linq.Enumerable.ToDictionary(unidadesDeMedida, i => i.Id);
        }

        private void normalizaFornecedores()
        {
            System.Collections.Generic.IEnumerable<Fornecedor> fornecedores = System.Linq.Enumerable.Select(System.Linq.Enumerable.GroupBy(this.Itens, item => new { item.IdFornecedor, item.NomeDoFornecedor }), grupo => new Fornecedor { Id = grupo.Key.IdFornecedor, Nome = grupo.Key.NomeDoFornecedor });
            this.Fornecedores = System.Linq.Enumerable.ToDictionary(fornecedores, i => i.Id);
        }

        private void normalizaTabelas()
        {
            System.Collections.Generic.IEnumerable<Tabela> tabelas = System.Linq.Enumerable.Select(System.Linq.Enumerable.GroupBy(this.Itens, item => new { item.IdTabela, item.NomeDaTabela }), grupo => new Tabela { Id = grupo.Key.IdTabela, Nome = grupo.Key.NomeDaTabela });
            this.Tabelas = System.Linq.Enumerable.ToDictionary(tabelas, i => i.Id);
        }

        /// <summary>
        /// Passes the prebuilt event args from NomeDaPropriedade to the base OnPropertyChanged. The
        /// setters call it only after storing the new value, so handlers read the updated property.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

}
