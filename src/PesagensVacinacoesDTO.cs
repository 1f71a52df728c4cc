/*
 * Holds a list of Item rows plus two dictionaries that map place ids to names. Normaliza builds
 * the dictionaries from the names on the rows, and Denormaliza copies names from the dictionaries
 * back onto the rows. The rows' name properties are marked IgnoreDataMember, so serializing a row
 * drops them and they must come back through the dictionaries. Both methods need Itens to be set,
 * and Denormaliza also needs both dictionaries.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    public class PesagensVacinacoesDTO : DTOBase
    {
        private List<Item> itens;

        private Dictionary<int, LocalDePecuaria> locaisDePecuaria;

        private Dictionary<int, LocalDeArmazenagem> locaisDeArmazenagem;

        public List<Item> Itens
        {
            get
            {
                return this.itens;
            }

            set
            {
                if (Object.Equals(this.itens, value))
                {
                    return;
                }

                this.itens = value;
                this.Modificado(ks.Itens);
            }
        }

        public Dictionary<int, LocalDePecuaria> LocaisDePecuaria
        {
            get
            {
                return this.locaisDePecuaria;
            }

            set
            {
                if (Object.Equals(this.locaisDePecuaria, value))
                {
                    return;
                }

                this.locaisDePecuaria = value;
                this.Modificado(ks.LocaisDePecuaria);
            }
        }

        public Dictionary<int, LocalDeArmazenagem> LocaisDeArmazenagem
        {
            get
            {
                return this.locaisDeArmazenagem;
            }

            set
            {
                if (Object.Equals(this.locaisDeArmazenagem, value))
                {
                    return;
                }

                this.locaisDeArmazenagem = value;
                this.Modificado(ks.LocaisDeArmazenagem);
            }
        }

        /// <summary>
        /// Each builder assigns a newly created dictionary, so the reference always differs and
        /// both properties are always reported. A null Itens makes the LINQ calls throw
        /// ArgumentNullException.
        /// </summary>
        public void Normaliza()
        {
            this.normalizaLocaisDePecuaria();
            this.normalizaLocaisDeArmazenagem();
        }

        public void Denormaliza()
        {
            // A null Itens or a null dictionary throws NullReferenceException here, so Normaliza
            // or the caller must set them first. For example, a row with no storage id gets a null
            // name, and a row whose id 4 is missing from the dictionary gets the empty string.
            foreach (var item in this.Itens)
            {
                item.NomeDoLocalDePecuaria = this.LocaisDePecuaria.ContainsKey(item.IdLocalDePecuaria) ?
                    this.LocaisDePecuaria[item.IdLocalDePecuaria].Nome :
                    String.Empty;

                item.NomeDoLocalDeArmazenagem = !item.IdLocalDeArmazenagem.HasValue ?
                    null :
                    this.LocaisDeArmazenagem.ContainsKey(item.IdLocalDeArmazenagem.Value) ?
                        this.LocaisDeArmazenagem[item.IdLocalDeArmazenagem.Value].Nome :
                        String.Empty;
            }
        }

        private void normalizaLocaisDePecuaria()
        {
            // Grouping on id and name together requires rows that share an id to share a name. Id
            // 5 with names "A" and "B" forms two groups keyed 5, and ToDictionary then throws
            // ArgumentException.
            var locaisDePecuaria = this.Itens.GroupBy(item => new { item.IdLocalDePecuaria, item.NomeDoLocalDePecuaria })
                .Select(grupo => new LocalDePecuaria
                {
                    Id = grupo.Key.IdLocalDePecuaria,
                    Nome = grupo.Key.NomeDoLocalDePecuaria
                });

            this.LocaisDePecuaria = locaisDePecuaria.ToDictionary(c => c.Id);
        }

        private void normalizaLocaisDeArmazenagem()
        {
            // Rows without a storage place are filtered out first, so Value below cannot fail, and
            // those rows add no entry to the dictionary.
            var locaisDeArmazenagem = this.Itens.Where(item => item.IdLocalDeArmazenagem.HasValue)
                .GroupBy(item => new { item.IdLocalDeArmazenagem, item.NomeDoLocalDeArmazenagem })
                .Select(grupo => new LocalDeArmazenagem
                {
                    Id = grupo.Key.IdLocalDeArmazenagem.Value,
                    Nome = grupo.Key.NomeDoLocalDeArmazenagem
                });

            this.LocaisDeArmazenagem = locaisDeArmazenagem.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Does not derive from DTOBase, and its setters raise no notifications. Only the id, the
        /// date and the two place ids are serialized.
        /// </summary>
        [DataContract(Name = "DC244", Namespace = "")]
        public class Item
        {
            private DateTime dataDeReferencia;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataRealizacao
            {
                get
                {
                    return this.dataDeReferencia;
                }

                // Always stored as UTC by relabelling, with no equality check, so a value read
                // back keeps its clock time but has Kind Utc.
                set
                {
                    this.dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
            }
            
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdLocalDePecuaria { get; set; }
            
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdLocalDeArmazenagem { get; set; }

            [IgnoreDataMember]
            public string NomeDoLocalDePecuaria { get; set; }

            [IgnoreDataMember]
            public string NomeDoLocalDeArmazenagem { get; set; }
        }

        public class LocalDePecuaria
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }

        public class LocalDeArmazenagem
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }

        protected void Modificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
