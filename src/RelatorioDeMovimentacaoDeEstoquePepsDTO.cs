/*
 * Models a stock movement report as a list of items, each with its own list of movements holding
 * quantities, values and saldo figures. Most properties carry one-letter serialization names that
 * leave out default values, which keeps the payload small. Both nested types offer Copia, which
 * overwrites a target from a source, and Clona, which builds a fresh instance and fills it through
 * Copia. Cloning an item clones each of its movements, so a copy can be changed without affecting
 * the original's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class RelatorioDeMovimentacaoDeEstoquePepsDTO
    {
        /// <summary>
        /// This is a public field, not a property; it has no initializer and stays null until it is
        /// assigned.
        /// </summary>
        public List<ItemDeEstoque> ItensDeEstoque;

        /// <summary>
        /// Each DataMember sets a single-letter name with EmitDefaultValue = false, so a zero id or
        /// amount, a null string or a null date is left out of the output and comes back as its
        /// default when read; the letters L to O are not used.
        /// </summary>
        public class Movimento
        {
            private DateTime? dataReferencia;

            /// <summary>
            /// The setter passes every assigned value, null included, through the ToUtc extension,
            /// so what is read back is that method's result.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public DateTime? DataReferencia { get => dataReferencia; set => dataReferencia = value.ToUtc(); }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Natureza { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroDoLote { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdUsuario { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Historico { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal QuantidadeDaMovimentacao { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorTotalDaMovimentacao { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string DescricaoDoSuprimento { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal QuantidadeSaldo { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal ValorSaldo { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string NomeDoUsuario { get; set; }

            /// <summary>
            /// This property is excluded from serialization, so it is lost on a serialize and
            /// deserialize round trip, yet Copia still carries it across in memory.
            /// </summary>
            [IgnoreDataMember]
            public int IdItemDeEstoque { get; set; }

            /// <summary>
            /// Overwrites destino field by field with all fifteen properties of origem, so both
            /// arguments must be non-null. DataReferencia is assigned through its setter, so ToUtc
            /// runs again on the copied date. Strings are shared references; because strings are
            /// immutable, neither copy can change them through the other.
            /// </summary>
            public static void Copia(Movimento origem, Movimento destino)
            {
                destino.DataReferencia = origem.DataReferencia;
                destino.Id = origem.Id;
                destino.Natureza = origem.Natureza;
                destino.IdUsuario = origem.IdUsuario;
                destino.NumeroDoLote = origem.NumeroDoLote;
                destino.Origem = origem.Origem;
                destino.NumeroDocumento = origem.NumeroDocumento;
                destino.Historico = origem.Historico;
                destino.QuantidadeDaMovimentacao = origem.QuantidadeDaMovimentacao;
                destino.ValorTotalDaMovimentacao = origem.ValorTotalDaMovimentacao;
                destino.QuantidadeSaldo = origem.QuantidadeSaldo;
                destino.ValorSaldo = origem.ValorSaldo;
                destino.DescricaoDoSuprimento = origem.DescricaoDoSuprimento;
                destino.NomeDoUsuario = origem.NomeDoUsuario;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            }

            /// <summary>
            /// Returns a new Movimento; every member is a value type or a string, so the clone
            /// shares no mutable state with the source.
            /// </summary>
            public Movimento Clona()
            {
                var movimentoClone = new Movimento();
                Copia(this, movimentoClone);
                return movimentoClone;
            }
        }

        public class ItemDeEstoque
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoGrupo { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidade { get; set; }

            /// <summary>
            /// Unlike the scalar properties, Copia deep-copies this list by cloning each movement
            /// in turn.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public List<Movimento> Movimentos { get; set; }

            /// <summary>
            /// Overwrites destino's scalar properties and replaces its Movimentos with a new list
            /// of Movimento clones, so editing the copy's movements leaves the source unchanged. If
            /// origem.Movimentos is null, Select throws ArgumentNullException; an empty list yields
            /// a new empty list.
            /// </summary>
            public static void Copia(ItemDeEstoque origem, ItemDeEstoque destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
                destino.NomeDoGrupo = origem.NomeDoGrupo;
                destino.AbreviaturaDaUnidade = origem.AbreviaturaDaUnidade;
                destino.Movimentos = origem.Movimentos.Select(m => m.Clona()).ToList();
            }

            /// <summary>
            /// Builds a new item through Copia; for example, a source with three movements yields a
            /// clone holding three new Movimento objects with equal values.
            /// </summary>
            public ItemDeEstoque Clona()
            {
                var itemDeEstoqueClone = new ItemDeEstoque();
                Copia(this, itemDeEstoqueClone);
                return itemDeEstoqueClone;
            }
        }
    }
}
