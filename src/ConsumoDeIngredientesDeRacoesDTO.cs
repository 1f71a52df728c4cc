/*
 * Holds a flat list of feed ingredient consumption rows, plus five lookup tables keyed by id:
 * farms, products, ingredients, and the two kinds of unit. Normaliza builds the lookup tables from
 * the names and abbreviations carried on each row. Denormaliza copies those texts back onto the
 * rows from the tables. The rows' own text fields are excluded from their data contract, so a
 * serialized row holds only ids, and the tables must be filled before Denormaliza runs. Every
 * property setter raises PropertyChanged only when a different instance is assigned.
 */
using Infra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Subscribers are notified when a whole collection is swapped. Edits inside an existing list
    /// or dictionary raise nothing, because the setters compare references.
    /// </summary>
    public class ConsumoDeIngredientesDeRacoesDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The flat rows. Normaliza and Denormaliza both iterate this list and throw if it is null.
        /// </summary>
        private List<Item> itens;
        /// <summary>
        /// Keyed by Id. Normaliza fills it, and Denormaliza reads it through each row's IdGranja.
        /// </summary>
        private Dictionary<int, Granja> granjas;
        private Dictionary<int, Produto> produtos;
        private Dictionary<int, Ingrediente> ingredientes;
        private Dictionary<int, UnidadeDeProduto> unidadesDeProdutos;
        private Dictionary<int, UnidadeDeIngrediente> unidadesDeIngredientes;

        /// <summary>
        /// Keeps event subscribers out of field-based serialization of the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // List and Dictionary don't override Equals, so this is a reference check:
                // assigning the same instance again is a no-op and raises no event.
                if (Equals(itens, value))
                    return;
                itens = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<int, Granja> Granjas
        {
            get { return granjas; }
            set
            {
                if (Equals(granjas, value))
                    return;
                granjas = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<int, Produto> Produtos
        {
            get { return produtos; }
            set
            {
                if (Equals(produtos, value))
                    return;
                produtos = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<int, Ingrediente> Ingredientes
        {
            get { return ingredientes; }
            set
            {
                if (Equals(ingredientes, value))
                    return;
                ingredientes = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<int, UnidadeDeProduto> UnidadesDeProdutos
        {
            get { return unidadesDeProdutos; }
            set
            {
                if (Equals(unidadesDeProdutos, value))
                    return;
                unidadesDeProdutos = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<int, UnidadeDeIngrediente> UnidadesDeIngredientes
        {
            get { return unidadesDeIngredientes; }
            set
            {
                if (Equals(unidadesDeIngredientes, value))
                    return;
                unidadesDeIngredientes = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters call this without
        /// arguments.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying to a local first means that an unsubscribe from another thread, between the
            // null check and the call, can't leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Normalização

        /// <summary>
        /// Rebuilds all five tables from Itens in a fixed order. Each step assigns a new
        /// dictionary, so with a subscriber attached, one call raises five PropertyChanged events,
        /// starting with Granjas. An empty Itens gives five empty tables.
        /// </summary>
        public void Normaliza()
        {
            normalizaGranjas();
            normalizaProdutos();
            normalizaIngredientes();
            normalizaUnidadeDeProdutos();
            normalizaUnidadeDeIngredientes();
        }

        /// <summary>
        /// Every id used by a row must be present in the matching table. Otherwise the indexer
        /// throws KeyNotFoundException partway through, and rows handled before that stay updated.
        /// Texts already on a row are overwritten.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.NomeDaGranja = Granjas[item.IdGranja].Nome;
                item.NomeDoProduto = Produtos[item.IdProduto].Nome;
                item.NomeDoIngrediente = Ingredientes[item.IdIngrediente].Nome;
                item.AbreviaturaDaUnidadeDoProduto = UnidadesDeProdutos[item.IdUnidadeDoProduto].Abreviatura;
                item.AbreviaturaDaUnidadeDoIngrediente = UnidadesDeIngredientes[item.IdUnidadeDoIngrediente].Abreviatura;
            }
        }

        private void normalizaGranjas()
        {
            // Grouping on the id and name pair collapses repeats: rows (1,"A"), (1,"A") and
            // (2,"B") give two farms. If one id appears with two names, say (1,"A") and (1,"C"),
            // two groups share Id 1 and ToDictionary throws ArgumentException.
            IEnumerable<Granja> granjas = Itens
                .GroupBy(item => new { IdGranja = item.IdGranja, NomeDaGranja = item.NomeDaGranja })
                .Select(grupo => new Granja { Id = grupo.Key.IdGranja, Nome = grupo.Key.NomeDaGranja });

            Granjas = granjas.ToDictionary(g => g.Id);
        }

        private void normalizaProdutos()
        {
            // Products follow the same pairing rule as farms: each distinct product id and name
            // pair becomes one entry, and one product id seen with two different names makes
            // ToDictionary throw.
            IEnumerable<Produto> produtos = Itens
                .GroupBy(item => new { IdProduto = item.IdProduto, NomeDoProduto = item.NomeDoProduto })
                .Select(grupo => new Produto { Id = grupo.Key.IdProduto, Nome = grupo.Key.NomeDoProduto });

            Produtos = produtos.ToDictionary(g => g.Id);
        }

        private void normalizaIngredientes()
        {
            // Ingredients are grouped the same way, on ingredient id and name. Differing names for
            // one ingredient id produce a duplicate key.
            IEnumerable<Ingrediente> ingredientes = Itens
                .GroupBy(item => new { IdIngrediente = item.IdIngrediente, NomeDoIngrediente = item.NomeDoIngrediente })
                .Select(grupo => new Ingrediente { Id = grupo.Key.IdIngrediente, Nome = grupo.Key.NomeDoIngrediente });

            Ingredientes = ingredientes.ToDictionary(g => g.Id);
        }

        private void normalizaUnidadeDeProdutos()
        {
            // Keyed by the product unit id and abbreviation pair. Two abbreviations for one unit
            // id make the keys clash in ToDictionary.
            IEnumerable<UnidadeDeProduto> unidadeDePerdas = Itens
                .GroupBy(item => new { IdUnidadeDoProduto = item.IdUnidadeDoProduto, AbreviaturaDaUnidadeDoProduto = item.AbreviaturaDaUnidadeDoProduto })
                .Select(grupo => new UnidadeDeProduto() { Id = grupo.Key.IdUnidadeDoProduto, Abreviatura = grupo.Key.AbreviaturaDaUnidadeDoProduto });
            UnidadesDeProdutos = unidadeDePerdas.ToDictionary(g => g.Id);
        }

        private void normalizaUnidadeDeIngredientes()
        {
            // Same as the product units, using the ingredient unit id and abbreviation on each
            // row.
            IEnumerable<UnidadeDeIngrediente> unidadeDeCanhoto = Itens
                .GroupBy(item => new { IdUnidadeDoIngrediente = item.IdUnidadeDoIngrediente, AbreviaturaDaUnidadeDoIngrediente = item.AbreviaturaDaUnidadeDoIngrediente })
                .Select(grupo => new UnidadeDeIngrediente() { Id = grupo.Key.IdUnidadeDoIngrediente, Abreviatura = grupo.Key.AbreviaturaDaUnidadeDoIngrediente });
            UnidadesDeIngredientes = unidadeDeCanhoto.ToDictionary(g => g.Id);
        }

        #endregion
    /// <summary>
    /// Short contract and member names keep serialized rows compact. With EmitDefaultValue false,
    /// the output leaves out zero counts, a default DateTime and a null update date, and these come
    /// back as defaults on read.
    /// </summary>
    [DataContract(Name = "DC022", Namespace = "")]
        public class Item
        {
            private DateTime dataDeProducao;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public DateTime DataDeProducao
            {
                get { return dataDeProducao; }
                // Every assignment, deserialization included, goes through the ToUtc extension
                // from Infra.TypeExtension. The getter therefore returns the converted value, not
                // the one given.
                set { dataDeProducao = value.ToUtc(); }
            }

            private DateTime? dataAtualizacao;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime? DataAtualizacao
            {
                get { return dataAtualizacao; }
                // The nullable overload of ToUtc is used here, so the stored value is whatever
                // that overload returns for the given input.
                set { dataAtualizacao = value.ToUtc(); }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int NumeroDaBatelada { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdProduto { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdUnidadeDoProduto { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int NumeroDoPedido { get; set; }
            private DateTime dataDeEmissaoDoPedido;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime DataDeEmissaoDoPedido
            {
                get { return dataDeEmissaoDoPedido; }
                set { dataDeEmissaoDoPedido = value.ToUtc(); }
            }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdGranja { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdIngrediente { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int IdUnidadeDoIngrediente { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int QuantidadeProduzida { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public int QuantidadeDestinada { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int QuantidadePedida { get; set; }
            /// <summary>
            /// The only fractional quantity. The produced, destined and requested quantities above
            /// are whole ints.
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal QuantidadeDeIngredienteUtilizada { get; set; }

            /// <summary>
            /// These text fields are outside the contract. After a round trip through the
            /// serializer they are null until Denormaliza fills them from the lookup tables.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaGranja { get; set; }
            [IgnoreDataMember]
            public string NomeDoProduto { get; set; }
            [IgnoreDataMember]
            public string NomeDoIngrediente { get; set; }
            [IgnoreDataMember]
            public string AbreviaturaDaUnidadeDoProduto { get; set; }
            [IgnoreDataMember]
            public string AbreviaturaDaUnidadeDoIngrediente { get; set; }
        }

        #region Classes Auxiliares
        /// <summary>
        /// A lookup record. Member names A and B are reused across the auxiliary contracts, which
        /// stay distinct through their own contract names.
        /// </summary>
        [DataContract(Name = "DC022a", Namespace = "")]
        public class Granja
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
        [DataContract(Name = "DC022b", Namespace = "")]
        public class Produto
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
        [DataContract(Name = "DC022c", Namespace = "")]
        public class Ingrediente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
        /// <summary>
        /// Unit records carry an abbreviation instead of a name. Denormaliza copies it onto the
        /// row's matching abbreviation field.
        /// </summary>
        [DataContract(Name = "DC022d", Namespace = "")]
        public class UnidadeDeProduto
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Abreviatura { get; set; }
        }
        [DataContract(Name = "DC022e", Namespace = "")]
        public class UnidadeDeIngrediente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Abreviatura { get; set; }
        }
        #endregion
    }
}
