/*
 * Holds a flat list of budget appropriation items, each pointing by nullable id to a bank account
 * and a budget account, plus id-keyed dictionaries of those accounts. Normaliza builds both
 * dictionaries from the id and name pairs carried on the items. Denormaliza writes the names back
 * onto the items by looking their ids up in the dictionaries. Item marks its name fields
 * IgnoreDataMember, so under its contract the names travel only in ContaCorrente and ContaDoBudget
 * entries. Both methods need Itens to be non-null, and Denormaliza needs dictionaries holding
 * every id the items reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;


namespace DataTransfer.DTO
{
    public class ApropriacoesDoBudgetDTO : DTOBase
    {
        private List<Item> itens;
        private Dictionary<int, ContaCorrente> contasCorrentes;
        private Dictionary<int, ContaDoBudget> contasDoBudget;


        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // List has no value equality, so this is a reference check: assigning the same
                // instance raises no notification, and adding or removing items inside the list
                // never notifies either.
                if (Equals(itens, value)) return;
                itens = value;
                OnPropertyChanged("Itens");
            }
        }


        public Dictionary<int, ContaCorrente> ContasCorrentes
        {
            get { return contasCorrentes; }
            set
            {
                if (Equals(contasCorrentes, value)) return;
                contasCorrentes = value;
                OnPropertyChanged("ContasCorrentes");
            }
        }


        public Dictionary<int, ContaDoBudget> ContasDoBudget
        {
            get { return contasDoBudget; }
            set
            {
                if (Equals(contasDoBudget, value)) return;
                contasDoBudget = value;
                OnPropertyChanged("ContasDoBudget");
            }
        }


        /// <summary>
        /// Replaces both dictionaries with new ones rebuilt from the current Itens; an item without
        /// an id for an account adds nothing to that account's dictionary.
        /// </summary>
        public void Normaliza()
        {
            normalizaContasCorrentes();
            normalizaContasDoBudget();
        }


        public void Denormaliza()
        {
            // An id missing from its dictionary makes the indexer throw KeyNotFoundException, and
            // a null id yields an empty name rather than null.
            foreach (var item in Itens)
            {
                item.NomeDaContaCorrente = item.IdContaCorrente.HasValue
                    ? ContasCorrentes[item.IdContaCorrente.Value].Nome
                    : string.Empty;
                item.NomeDaContaDoBudget = item.IdContaDoBudget.HasValue
                    ? ContasDoBudget[item.IdContaDoBudget.Value].Nome
                    : string.Empty;
            }
        }


        private void normalizaContasCorrentes()
        {
            // Grouping on the id and name pair collapses repeated accounts: items (5,"A"),
            // (5,"A"), (7,"B") give entries 5 and 7. If one id comes with two different names, say
            // (5,"A") and (5,"a"), two groups share Id 5 and ToDictionary throws
            // ArgumentException.
            var contasCorrentes = Itens.Where(item => item.IdContaCorrente.HasValue)
                .GroupBy(item => new { item.IdContaCorrente.Value, item.NomeDaContaCorrente })
                .Select(grupo => new ContaCorrente { Id = grupo.Key.Value, Nome = grupo.Key.NomeDaContaCorrente });

            ContasCorrentes = contasCorrentes.ToDictionary(c => c.Id);
        }

        private void normalizaContasDoBudget()
        {
            // Same grouping as for bank accounts, keyed on the budget account id and name, with
            // the same exception when one id carries two names.
            var contasDoBudget = Itens.Where(item => item.IdContaDoBudget.HasValue)
                .GroupBy(item => new { item.IdContaDoBudget.Value, item.NomeDaContaDoBudget })
                .Select(grupo => new ContaDoBudget { Id = grupo.Key.Value, Nome = grupo.Key.NomeDaContaDoBudget });

            ContasDoBudget = contasDoBudget.ToDictionary(c => c.Id);
        }


        /// <summary>
        /// EmitDefaultValue false omits members at their default, so a zero Valor or a null
        /// IdContaCorrente is absent from the output and reads back as the default.
        /// </summary>
        [DataContract(Name = "DC208", Namespace = "")]
        public class Item
        {
            private DateTime? data;


            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }


            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Origem { get; set; }


            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrigem { get; set; }


            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? Data
            {
                get { return data; }
                // SpecifyKind only relabels the value as UTC without shifting the clock time, so a
                // local 10:00 is stored as 10:00 UTC.
                set { data = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
            }


            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdContaCorrente { get; set; }


            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoFavorecido { get; set; }


            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Descricao { get; set; }


            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Natureza { get; set; }


            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal Valor { get; set; }


            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdContaDoBudget { get; set; }


            [IgnoreDataMember]
            public int? IdTransferencia { get; set; }


            [IgnoreDataMember]
            public string NomeDaContaCorrente { get; set; }


            [IgnoreDataMember]
            public string NomeDaContaDoBudget { get; set; }


            /// <summary>
            /// Copies every property, including the three that are not serialized, so a clone keeps
            /// its names and IdTransferencia; Data goes through the setter and is relabelled as UTC
            /// again, which leaves an already-UTC value unchanged.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.Data = origem.Data;
                destino.Descricao = origem.Descricao;
                destino.IdContaCorrente = origem.IdContaCorrente;
                destino.IdContaDoBudget = origem.IdContaDoBudget;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdOrigem = origem.IdOrigem;
                destino.IdTransferencia = origem.IdTransferencia;
                destino.Natureza = origem.Natureza;
                destino.NomeDaContaCorrente = origem.NomeDaContaCorrente;
                destino.NomeDaContaDoBudget = origem.NomeDaContaDoBudget;
                destino.NomeDoFavorecido = origem.NomeDoFavorecido;
                destino.Origem = origem.Origem;
                destino.Valor = origem.Valor;
            }


            public Item Clona()
            {
                var item = new Item();
                Copia(this, item);
                return item;
            }
        }


        /// <summary>
        /// Lookup entry built by Normaliza and read by Denormaliza; ContaDoBudget below has the
        /// same shape under its own contract name.
        /// </summary>
        [DataContract(Name = "DC208a", Namespace = "")]
        public class ContaCorrente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }


            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }


        [DataContract(Name = "DC208b", Namespace = "")]
        public class ContaDoBudget
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }


            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
