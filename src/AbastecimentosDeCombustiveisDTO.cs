/*
 * Holds a list of records that each carry ids alongside display strings, and lookup dictionaries
 * that map those ids to the strings, raising PropertyChanged whenever a collection property is
 * replaced. Normaliza groups the records by id plus strings and rebuilds every dictionary from
 * them. Denormaliza does the reverse, copying strings from the dictionaries back onto each record.
 * The record's strings are marked IgnoreDataMember, so after a data-contract round trip only ids
 * remain on records and the names live in the dictionaries. Call Normaliza while records still
 * hold their strings, and call Denormaliza only once the dictionaries cover every referenced id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Container whose collection properties are replaced as whole instances; all change
    /// notification happens in the setters, never when contents are mutated.
    /// </summary>
    public class AbastecimentosDeCombustiveisDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Source list that both Normaliza and Denormaliza iterate; either method throws
        /// ArgumentNullException if it is null when called.
        /// </summary>
        private List<Abastecimento> abastecimentos;
        /// <summary>
        /// Each dictionary below is keyed by the entity's Id and is rebuilt wholesale by Normaliza,
        /// replacing any earlier instance.
        /// </summary>
        private Dictionary<int, AnoAgricola> anosAgricolas;
        private Dictionary<int, LocalDeArmazenagem> locaisDeArmazenagem;
        private Dictionary<int, ItemDeEstoque> itensDeEstoque;
        private Dictionary<int, ItemDeImobilizado> itensDeImobilizado;
        private Dictionary<int, Operacao> operacoes;
        private Dictionary<int, Operador> operadores;
        private Dictionary<int, Fazenda> fazendas;
        private Dictionary<int, CentroDeCusto> centrosDeCustos;

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event, so subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<Abastecimento> Abastecimentos
        {
            get { return abastecimentos; }
            set
            {
                // Static Equals falls back to reference equality for List and Dictionary, so
                // assigning the same instance raises nothing, while a different instance with
                // identical contents still raises PropertyChanged.
                if (Equals(abastecimentos, value)) return;
                abastecimentos = value;
                OnPropertyChanged(nameof(Abastecimentos));
            }
        }

        public Dictionary<int, AnoAgricola> AnosAgricolas
        {
            get { return anosAgricolas; }
            set
            {
                if (Equals(anosAgricolas, value)) return;
                anosAgricolas = value;
                OnPropertyChanged(nameof(AnosAgricolas));
            }
        }

        public Dictionary<int, LocalDeArmazenagem> LocaisDeArmazenagem
        {
            get { return locaisDeArmazenagem; }
            set
            {
                if (Equals(locaisDeArmazenagem, value)) return;
                locaisDeArmazenagem = value;
                OnPropertyChanged(nameof(LocaisDeArmazenagem));
            }
        }

        public Dictionary<int, ItemDeEstoque> ItensDeEstoque
        {
            get { return itensDeEstoque; }
            set
            {
                if (Equals(itensDeEstoque, value)) return;
                itensDeEstoque = value;
                OnPropertyChanged(nameof(ItensDeEstoque));
            }
        }

        public Dictionary<int, ItemDeImobilizado> ItensDeImobilizado
        {
            get { return itensDeImobilizado; }
            set
            {
                if (Equals(itensDeImobilizado, value)) return;
                itensDeImobilizado = value;
                OnPropertyChanged(nameof(ItensDeImobilizado));
            }
        }

        public Dictionary<int, Operacao> Operacoes
        {
            get { return operacoes; }
            set
            {
                if (Equals(operacoes, value)) return;
                operacoes = value;
                OnPropertyChanged(nameof(Operacoes));
            }
        }

        public Dictionary<int, Operador> Operadores
        {
            get { return operadores; }
            set
            {
                if (Equals(operadores, value)) return;
                operadores = value;
                OnPropertyChanged(nameof(Operadores));
            }
        }

        public Dictionary<int, Fazenda> Fazendas
        {
            get { return fazendas; }
            set
            {
                if (Equals(fazendas, value)) return;
                fazendas = value;
                OnPropertyChanged(nameof(Fazendas));
            }
        }

        public Dictionary<int, CentroDeCusto> CentrosDeCustos
        {
            get { return centrosDeCustos; }
            set
            {
                if (Equals(centrosDeCustos, value)) return;
                centrosDeCustos = value;
                OnPropertyChanged(nameof(CentrosDeCustos));
            }
        }

        /// <summary>
        /// The null-conditional call makes raising a no-op when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Rebuilds all eight dictionaries from the current Abastecimentos. Each rebuild assigns a
        /// new dictionary through its setter, so every call raises PropertyChanged eight times. An
        /// empty list yields eight empty dictionaries.
        /// </summary>
        public void Normaliza()
        {
            normalizaAnosAgricolas();
            normalizaLocaisDeArmazenagem();
            normalizaItensDeEstoque();
            normalizaItensDeImobilizado();
            normalizaOperacoes();
            normalizaOperadores();
            normalizaFazendas();
            normalizaCentrosDeCustos();

            void normalizaAnosAgricolas()
            {
                // Grouping on the id and its string together removes duplicates, so records
                // repeating the same pair collapse to one entity. If one id appears with two
                // different strings, for example id 5 with "A" on one record and "B" on another,
                // two groups share Id 5 and ToDictionary throws ArgumentException.
                IEnumerable<AnoAgricola> entidadesPadronizadas =
                    Abastecimentos.
                    GroupBy(a => new { a.IdAnoAgricola, a.AnoFormatado }).
                    Select(grupo => new AnoAgricola
                    {
                        AnoFormatado = grupo.Key.AnoFormatado,
                        Id = grupo.Key.IdAnoAgricola
                    });

                // The query is deferred and runs only here, when ToDictionary enumerates it once.
                AnosAgricolas = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaLocaisDeArmazenagem()
            {
                IEnumerable<LocalDeArmazenagem> entidadesPadronizadas =
                    Abastecimentos.
                    GroupBy(a => new { a.IdLocalDeArmazenagem, a.NomeDoLocalDeArmazenagem }).
                    Select(grupo => new LocalDeArmazenagem
                    {
                        Id = grupo.Key.IdLocalDeArmazenagem,
                        Nome = grupo.Key.NomeDoLocalDeArmazenagem
                    });

                LocaisDeArmazenagem = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaItensDeEstoque()
            {
                IEnumerable<ItemDeEstoque> entidadesPadronizadas =
                    Abastecimentos.
                    GroupBy(a => new { a.IdItemDeEstoque, a.NomeDoItemDeEstoque }).
                    Select(grupo => new ItemDeEstoque
                    {
                        Id = grupo.Key.IdItemDeEstoque,
                        Nome = grupo.Key.NomeDoItemDeEstoque
                    });

                ItensDeEstoque = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaItensDeImobilizado()
            {
                // Four fields form the key here, so two records with the same IdItemDeImobilizado
                // must agree on frota code, plate and description, or the ToDictionary below
                // throws on the repeated Id.
                IEnumerable<ItemDeImobilizado> entidadesPadronizadas =
                    Abastecimentos.
                    GroupBy(a => new { a.IdItemDeImobilizado, a.CodigoDeFrota, a.Placa, a.DescricaoDoItemDeImobilizado }).
                    Select(grupo => new ItemDeImobilizado
                    {
                        Id = grupo.Key.IdItemDeImobilizado,
                        CodigoDeFrota = grupo.Key.CodigoDeFrota,
                        Descricao = grupo.Key.DescricaoDoItemDeImobilizado,
                        Placa = grupo.Key.Placa
                    });

                ItensDeImobilizado = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaOperacoes()
            {
                // Records with no operation are filtered out first, which makes the later .Value
                // safe; such records add nothing to Operacoes, and Denormaliza does not look them
                // up.
                IEnumerable<Operacao> entidadesPadronizadas =
                    Abastecimentos.
                    Where(a => a.IdOperacao != null).
                    GroupBy(a => new { IdOperacao = a.IdOperacao.Value, a.NomeDaOperacao }).
                    Select(grupo => new Operacao
                    {
                        Id = grupo.Key.IdOperacao,
                        Nome = grupo.Key.NomeDaOperacao
                    });

                Operacoes = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaOperadores()
            {
                // Same filtering as operations: records without an operator contribute no entry.
                IEnumerable<Operador> entidadesPadronizadas =
                    Abastecimentos.
                    Where(a => a.IdOperador != null).
                    GroupBy(a => new { IdOperador = a.IdOperador.Value, a.NomeDoOperador }).
                    Select(grupo => new Operador
                    {
                        Id = grupo.Key.IdOperador,
                        Nome = grupo.Key.NomeDoOperador
                    });

                Operadores = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaFazendas()
            {
                // Same filtering: records without a fazenda id are skipped before grouping.
                IEnumerable<Fazenda> entidadesPadronizadas =
                    Abastecimentos.
                    Where(a => a.IdFazenda != null).
                    GroupBy(a => new { IdFazenda = a.IdFazenda.Value, a.NomeDaFazenda }).
                    Select(grupo => new Fazenda
                    {
                        Id = grupo.Key.IdFazenda,
                        Nome = grupo.Key.NomeDaFazenda
                    });

                Fazendas = entidadesPadronizadas.ToDictionary(a => a.Id);
            }

            void normalizaCentrosDeCustos()
            {
                // Same filtering: records without a centro de custo id are skipped before
                // grouping.
                IEnumerable<CentroDeCusto> entidadesPadronizadas =
                    Abastecimentos.
                    Where(a => a.IdCentroDeCusto != null).
                    GroupBy(a => new { IdCentroDeCusto = a.IdCentroDeCusto.Value, a.NomeDoCentroDeCusto }).
                    Select(grupo => new CentroDeCusto
                    {
                        Id = grupo.Key.IdCentroDeCusto,
                        Nome = grupo.Key.NomeDoCentroDeCusto
                    });

                CentrosDeCustos = entidadesPadronizadas.ToDictionary(a => a.Id);
            }
        }

        /// <summary>
        /// Writes display strings back onto each record in place from the dictionaries. Each
        /// non-null id must be present in its dictionary, otherwise the indexer throws
        /// KeyNotFoundException and records already processed stay changed. PropertyChanged is not
        /// raised, because the record objects themselves are edited and no property of this class
        /// is set.
        /// </summary>
        public void Denormaliza()
        {
            foreach (Abastecimento abastecimento in Abastecimentos)
            {
                // The four non-nullable ids (ano agrícola, local, item de estoque, item de
                // imobilizado) are always looked up, so those dictionaries must contain every such
                // id in the list, including 0 for a record that never had one set.
                abastecimento.AnoFormatado = AnosAgricolas[abastecimento.IdAnoAgricola].AnoFormatado;
                abastecimento.NomeDoLocalDeArmazenagem = LocaisDeArmazenagem[abastecimento.IdLocalDeArmazenagem].Nome;
                abastecimento.NomeDoItemDeEstoque = ItensDeEstoque[abastecimento.IdItemDeEstoque].Nome;

                // A null id yields a null string without consulting the dictionary, matching
                // Normaliza, which left those records out of the lookup.
                abastecimento.NomeDaOperacao =
                    abastecimento.IdOperacao == null
                    ? null
                    : Operacoes[abastecimento.IdOperacao.Value].Nome;

                abastecimento.NomeDoOperador =
                    abastecimento.IdOperador == null
                    ? null
                    : Operadores[abastecimento.IdOperador.Value].Nome;

                abastecimento.NomeDaFazenda =
                    abastecimento.IdFazenda == null
                    ? null
                    : Fazendas[abastecimento.IdFazenda.Value].Nome;

                abastecimento.NomeDoCentroDeCusto =
                    abastecimento.IdCentroDeCusto == null
                    ? null
                    : CentrosDeCustos[abastecimento.IdCentroDeCusto.Value].Nome;

                // One lookup feeds three fields, since this entity carries frota code, description
                // and plate instead of a single name.
                ItemDeImobilizado itemDeImobilizado = ItensDeImobilizado[abastecimento.IdItemDeImobilizado];
                abastecimento.CodigoDeFrota = itemDeImobilizado.CodigoDeFrota;
                abastecimento.DescricaoDoItemDeImobilizado = itemDeImobilizado.Descricao;
                abastecimento.Placa = itemDeImobilizado.Placa;
            }
        }

        /// <summary>
        /// Data contract with short member names; only ids, the date, numeric values and origem
        /// travel, and the string fields at the end are excluded, so they are null after
        /// deserialization until Denormaliza fills them.
        /// </summary>
        [DataContract(Name = "DC259a", Namespace = "")]
        public class Abastecimento
        {
            /// <summary>
            /// EmitDefaultValue = false omits members holding their default (0, null, 0m,
            /// DateTime.MinValue); on reading, an omitted member comes back as that same default.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            /// <summary>
            /// Backing field that lets the setter tag every stored date as UTC.
            /// </summary>
            private DateTime dataReferencia;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataReferencia
            {
                get { return this.dataReferencia; }
                // SpecifyKind only relabels Kind and does not convert the clock value: a 10:00
                // Local value is stored as 10:00 Utc.
                set { this.dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdLocalDeArmazenagem { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdItemDeImobilizado { get; set; }

            /// <summary>
            /// Nullable id: a null here means the record has no centro de custo, and Normaliza and
            /// Denormaliza both skip it.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdCentroDeCusto { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal HorimetroOdometro { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int? IdOperacao { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdOperador { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int? IdFazenda { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal CustoMedio { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public int? IdOrigem { get; set; }

            /// <summary>
            /// Strings from here down are the denormalized copies; Normaliza reads them to build
            /// the dictionaries and Denormaliza overwrites them.
            /// </summary>
            [IgnoreDataMember]
            public string AnoFormatado { get; set; }

            [IgnoreDataMember]
            public string NomeDoLocalDeArmazenagem { get; set; }

            [IgnoreDataMember]
            public string NomeDoItemDeEstoque { get; set; }

            [IgnoreDataMember]
            public string Placa { get; set; }

            [IgnoreDataMember]
            public string CodigoDeFrota { get; set; }

            [IgnoreDataMember]
            public string DescricaoDoItemDeImobilizado { get; set; }

            [IgnoreDataMember]
            public string NomeDaOperacao { get; set; }

            [IgnoreDataMember]
            public string NomeDoOperador { get; set; }

            [IgnoreDataMember]
            public string NomeDaFazenda { get; set; }

            [IgnoreDataMember]
            public string NomeDoCentroDeCusto { get; set; }
        }

        /// <summary>
        /// Lookup entity built by Normaliza from distinct IdAnoAgricola and AnoFormatado pairs and
        /// read by Denormaliza to restore AnoFormatado.
        /// </summary>
        [DataContract(Name = "DC259b", Namespace = "")]
        public class AnoAgricola
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string AnoFormatado { get; set; }
        }

        /// <summary>
        /// Lookup entity pairing IdLocalDeArmazenagem with its name; Id is the dictionary key.
        /// </summary>
        [DataContract(Name = "DC259c", Namespace = "")]
        public class LocalDeArmazenagem
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lookup entity pairing IdItemDeEstoque with its name; Id is the dictionary key.
        /// </summary>
        [DataContract(Name = "DC259d", Namespace = "")]
        public class ItemDeEstoque
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lookup entity holding three strings for IdItemDeImobilizado; Denormaliza copies all
        /// three back onto each matching record.
        /// </summary>
        [DataContract(Name = "DC259e", Namespace = "")]
        public class ItemDeImobilizado
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string CodigoDeFrota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Placa { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Descricao { get; set; }
        }

        /// <summary>
        /// Lookup entity for non-null IdOperacao values only.
        /// </summary>
        [DataContract(Name = "DC259f", Namespace = "")]
        public class Operacao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lookup entity for non-null IdOperador values only.
        /// </summary>
        [DataContract(Name = "DC259g", Namespace = "")]
        public class Operador
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lookup entity for non-null IdFazenda values only.
        /// </summary>
        [DataContract(Name = "DC259h", Namespace = "")]
        public class Fazenda
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lookup entity for non-null IdCentroDeCusto values only; like the other lookups, its Id
        /// is omitted on serialization when it is 0.
        /// </summary>
        [DataContract(Name = "DC259i", Namespace = "")]
        public class CentroDeCusto
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
