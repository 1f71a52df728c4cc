/*
 * Converts between a flat list of agricultural-operation report rows and a set of id-keyed lookup
 * tables, in both directions. Normaliza reads the descriptive text and nested objects carried on
 * each Item and collects one entry per distinct id into the dictionaries. Denormaliza does the
 * reverse: it writes names, descriptions and object references back onto each Item from those
 * dictionaries. On Item, Lavoura and LavouraDeOrdem the text and object members are marked
 * IgnoreDataMember, so under data-contract serialization only ids and the lookup classes carry
 * that information. Normaliza must run its lavoura step before its variedade step, and Denormaliza
 * needs every non-null id on the items present in the matching dictionary.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using Infra.TypeExtension;

    /// <summary>
    /// Holds the report rows together with one lookup dictionary per related entity, each keyed by
    /// the entity's Id; the rows and the dictionaries are kept in step only by calling Normaliza or
    /// Denormaliza.
    /// </summary>
    public class RelatorioDetalhadoDeOperacoesAgricolasDTO
    {
        /// <summary>
        /// Must be non-null before either method runs. An empty list makes Normaliza produce empty
        /// dictionaries and makes Denormaliza do nothing.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// This and the dictionaries below are replaced wholesale on each Normaliza call and only
        /// read by Denormaliza. An Item's non-null id must have a key here, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<int, Ano> Anos;

        public Dictionary<int, Cultura> Culturas;

        public Dictionary<int, Fazenda> Fazendas;

        /// <summary>
        /// Holds the Lavoura instances taken from the items' LavouraDoApontamento and
        /// LavourasDaOrdem; Denormaliza hands these same instances back to the items, so items with
        /// one id end up sharing one object.
        /// </summary>
        public Dictionary<int, Lavoura> Lavouras;

        public Dictionary<int, Operacao> Operacoes;

        /// <summary>
        /// Built from the Lavouras values, not from the items, so it depends on Lavouras being
        /// filled first.
        /// </summary>
        public Dictionary<int, Variedade> Variedades;

        public Dictionary<int, Fornecedor> Fornecedores;

        public Dictionary<int, Operador> Operadores;

        public Dictionary<int, Maquina> Maquinas;

        /// <summary>
        /// Merges machines used in either implement slot of an item, so one id can come from
        /// IdImplemento1 on one row and IdImplemento2 on another.
        /// </summary>
        public Dictionary<int, Implemento> Implementos;

        /// <summary>
        /// Rebuilds every lookup dictionary from Itens. Each step reads only Itens, except
        /// normalizaVariedades, which reads the Lavouras dictionary built just before it.
        /// </summary>
        public void Normaliza()
        {
            normalizaAnos();
            normalizaCulturas();
            normalizaFazendas();
            normalizaLavouras();
            normalizaOperacoes();
            // Must follow normalizaLavouras: it walks Lavouras.Values, which would be null or
            // stale if this ran first.
            normalizaVariedades();
            normalizaFornecedores();
            normalizaOperadores();
            normalizaMaquinas();
            normalizaImplementos();
        }

        /// <summary>
        /// Fills each item's display members from the dictionaries. Ids that are not nullable are
        /// always looked up, so Anos, Culturas, Fazendas and Operacoes must hold every such id. The
        /// other dictionaries are consulted only for items whose matching id has a value.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.NomeDoAnoAgricola = Anos[item.IdAnoAgricola].Nome;
                item.NomeDaCultura = Culturas[item.IdCultura].Nome;
                item.NomeDaFazenda = Fazendas[item.IdFazenda].Nome;
                item.NomeDaOperacao = Operacoes[item.IdOperacaoAgricola].Nome;
                // A null id skips the lookup and clears the name, so the dictionary needs no entry
                // for it. A non-null id missing from the dictionary throws KeyNotFoundException.
                item.NomeDoFornecedor = item.IdFornecedor == null ? null : Fornecedores[item.IdFornecedor.Value].Nome;
                item.NomeDoOperador = item.IdOperador == null ? null : Operadores[item.IdOperador.Value].Nome;
                // The same machine entry supplies both the fleet code and the description, so the
                // two always agree for a given IdMaquina.
                item.CodigoDeFrotaDaMaquina = item.IdMaquina == null ? null : Maquinas[item.IdMaquina.Value].CodigoDeFrota;
                item.DescricaoDaMaquina = item.IdMaquina == null ? null : Maquinas[item.IdMaquina.Value].Descricao;
                // Implemento slots 1 and 2 read from the single Implementos dictionary. Each slot
                // takes its description and fleet code from the entry for its own id.
                item.DescricaoDoImplemento1 = item.IdImplemento1 == null ? null : Implementos[item.IdImplemento1.Value].Descricao;
                item.DescricaoDoImplemento2 = item.IdImplemento2 == null ? null : Implementos[item.IdImplemento2.Value].Descricao;
                item.CodigoDeFrotaDoImplemento1 = item.IdImplemento1 == null ? null : Implementos[item.IdImplemento1.Value].CodigoDeFrotaDoImplemento;
                item.CodigoDeFrotaDoImplemento2 = item.IdImplemento2 == null ? null : Implementos[item.IdImplemento2.Value].CodigoDeFrotaDoImplemento;
                // Replaces whatever LavouraDoApontamento object the item held with the shared
                // instance stored under that id.
                item.LavouraDoApontamento = item.IdLavouraDoApontamento == null ? null : Lavouras[item.IdLavouraDoApontamento.Value];

                // A null or empty LavourasDaOrdem is left untouched. Otherwise each entry's
                // Lavoura is swapped for the dictionary instance with the same IdLavoura.
                if (item.LavourasDaOrdem != null && item.LavourasDaOrdem.Any())
                {
                    foreach (var lavouraDoApontamento in item.LavourasDaOrdem)
                    {
                        lavouraDoApontamento.Lavoura = Lavouras[lavouraDoApontamento.IdLavoura];
                    }
                }

                // Resolves Variedade for every lavoura that has an IdVariedade. Because this sits
                // inside the item loop it repeats once per item, and with an empty Itens it does
                // not run at all.
                foreach (var lavoura in Lavouras.Values)
                {
                    if (lavoura.IdVariedade != null)
                    {
                        lavoura.Variedade = Variedades[lavoura.IdVariedade.Value];
                    }
                }
            }
        }

        /// <summary>
        /// Groups on the pair of id and name, so each group is one distinct combination. Example:
        /// rows (1,"A"), (1,"A"), (2,"B") give groups 1→"A" and 2→"B".
        /// </summary>
        private void normalizaAnos()
        {
            var anos = Itens
                .GroupBy(item => new {item.IdAnoAgricola, item.NomeDoAnoAgricola})
                .Select(grupo => new Ano {Id = grupo.Key.IdAnoAgricola, Nome = grupo.Key.NomeDoAnoAgricola});

            // If one id appears with two different names, for example (1,"A") and (1,"X"), there
            // are two groups with key 1 and ToDictionary throws ArgumentException.
            Anos = anos.ToDictionary(a => a.Id, a => a);
        }

        /// <summary>
        /// Same id-plus-name grouping as normalizaAnos, applied to cultures; the same duplicate-id
        /// rule applies.
        /// </summary>
        private void normalizaCulturas()
        {
            var culturas = Itens
                .GroupBy(item => new {item.IdCultura, item.NomeDaCultura})
                .Select(grupo => new Cultura {Id = grupo.Key.IdCultura, Nome = grupo.Key.NomeDaCultura});

            Culturas = culturas.ToDictionary(c => c.Id, c => c);
        }

        /// <summary>
        /// Same id-plus-name grouping as normalizaAnos, applied to farms.
        /// </summary>
        private void normalizaFazendas()
        {
            var fazendas = Itens
                .GroupBy(item => new {item.IdFazenda, item.NomeDaFazenda})
                .Select(grupo => new Fazenda {Id = grupo.Key.IdFazenda, Nome = grupo.Key.NomeDaFazenda});

            Fazendas = fazendas.ToDictionary(f => f.Id, f => f);
        }

        /// <summary>
        /// Collects lavouras by reference rather than by grouping, so no equality check runs on
        /// their contents and conflicting copies under one id cannot throw.
        /// </summary>
        private void normalizaLavouras()
        {
            Lavouras = new Dictionary<int, Lavoura>();

            foreach (var item in Itens)
            {
                // Rows without an apontamento lavoura are skipped. The object stored is the row's
                // LavouraDoApontamento as-is, which may be null if only the id was set.
                if (item.IdLavouraDoApontamento != null)
                {
                    // The first row carrying a given id wins, and later rows with the same id are
                    // ignored even if their object differs.
                    if (!Lavouras.ContainsKey(item.IdLavouraDoApontamento.Value))
                    {
                        Lavouras.Add(item.IdLavouraDoApontamento.Value, item.LavouraDoApontamento);
                    }
                }
            }

            // Runs after the apontamento pass, so when an id appears in both places the
            // apontamento object is kept over the ordem one.
            foreach (var item in Itens)
            {
                // Null and empty order lists are both skipped.
                if (item.LavourasDaOrdem != null && item.LavourasDaOrdem.Any())
                {
                    foreach (var lavouraDeOrdem in item.LavourasDaOrdem)
                    {
                        if (!Lavouras.ContainsKey(lavouraDeOrdem.IdLavoura))
                        {
                            Lavouras.Add(lavouraDeOrdem.IdLavoura, lavouraDeOrdem.Lavoura);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same id-plus-name grouping as normalizaAnos, applied to operations.
        /// </summary>
        private void normalizaOperacoes()
        {
            var operacoes = Itens
                .GroupBy(item => new {item.IdOperacaoAgricola, item.NomeDaOperacao})
                .Select(grupo => new Operacao {Id = grupo.Key.IdOperacaoAgricola, Nome = grupo.Key.NomeDaOperacao});

            Operacoes = operacoes.ToDictionary(o => o.Id, o => o);
        }

        /// <summary>
        /// Uses each Lavoura's own Variedade object, keyed by its IdVariedade. The first lavoura
        /// seen with a given id decides the stored object, which may be null if that lavoura had
        /// only the id.
        /// </summary>
        private void normalizaVariedades()
        {
            Variedades = new Dictionary<int, Variedade>();

            foreach (var lavoura in Lavouras.Values)
            {
                if (lavoura.IdVariedade != null)
                {
                    if (!Variedades.ContainsKey(lavoura.IdVariedade.Value))
                    {
                        Variedades.Add(lavoura.IdVariedade.Value, lavoura.Variedade);
                    }
                }
            }
        }

        /// <summary>
        /// The Where runs before the Value read, so rows without a supplier never reach .Value and
        /// cannot throw InvalidOperationException. A supplier id seen with two names still makes
        /// ToDictionary throw.
        /// </summary>
        private void normalizaFornecedores()
        {
            var fornecedores = Itens
                .Where(item => item.IdFornecedor != null)
                .GroupBy(item => new {IdFornecedor = item.IdFornecedor.Value, item.NomeDoFornecedor})
                .Select(grupo => new Fornecedor {Id = grupo.Key.IdFornecedor, Nome = grupo.Key.NomeDoFornecedor});

            Fornecedores = fornecedores.ToDictionary(f => f.Id, f => f);
        }

        /// <summary>
        /// Same null-filter-then-group pattern as normalizaFornecedores, applied to operators.
        /// </summary>
        private void normalizaOperadores()
        {
            var fornecedores = Itens
                .Where(item => item.IdOperador != null)
                .GroupBy(item => new {IdOperador = item.IdOperador.Value, item.NomeDoOperador})
                .Select(grupo => new Operador {Id = grupo.Key.IdOperador, Nome = grupo.Key.NomeDoOperador});

            Operadores = fornecedores.ToDictionary(f => f.Id, f => f);
        }

        /// <summary>
        /// The grouping key is the id together with both the fleet code and the description. A
        /// machine id whose code or description differs between rows forms two groups, and
        /// ToDictionary then throws ArgumentException.
        /// </summary>
        private void normalizaMaquinas()
        {
            var fornecedores = Itens
                .Where(item => item.IdMaquina != null)
                .GroupBy(item => new
                {
                    IdMaquina = item.IdMaquina.Value,
                    item.CodigoDeFrotaDaMaquina,
                    item.DescricaoDaMaquina
                })
                .Select(grupo => new Maquina
                {
                    Id = grupo.Key.IdMaquina,
                    CodigoDeFrota = grupo.Key.CodigoDeFrotaDaMaquina,
                    Descricao = grupo.Key.DescricaoDaMaquina
                });

            Maquinas = fornecedores.ToDictionary(f => f.Id, f => f);
        }

        /// <summary>
        /// Builds candidate implements separately from each slot, each grouped on id, description
        /// and fleet code, then merges them.
        /// </summary>
        private void normalizaImplementos()
        {
            var implementos1 = Itens
                .Where(item => item.IdImplemento1 != null)
                .GroupBy(item => new
                {
                    IdImplemento = item.IdImplemento1.Value,
                    Descricao = item.DescricaoDoImplemento1,
                    CodigoDeFrotaDoImplemento = item.CodigoDeFrotaDoImplemento1
                })
                .Select(grupo => new Implemento
                {
                    Id = grupo.Key.IdImplemento,
                    Descricao = grupo.Key.Descricao,
                    CodigoDeFrotaDoImplemento = grupo.Key.CodigoDeFrotaDoImplemento
                });

            var implementos2 = Itens
                .Where(item => item.IdImplemento2 != null)
                .GroupBy(item => new
                {
                    IdImplemento = item.IdImplemento2.Value,
                    Descricao = item.DescricaoDoImplemento2,
                    CodigoDeFrotaDoImplemento = item.CodigoDeFrotaDoImplemento2
                })
                .Select(grupo => new Implemento
                {
                    Id = grupo.Key.IdImplemento,
                    Descricao = grupo.Key.Descricao,
                    CodigoDeFrotaDoImplemento = grupo.Key.CodigoDeFrotaDoImplemento
                });

            // Implemento does not override equality, so Union compares references. Every object
            // here is newly created, so Union removes nothing and only concatenates, slot 1
            // entries first.
            var implementos = implementos1.Union(implementos2);

            // Keeps the first Implemento per id instead of using ToDictionary. An id seen in both
            // slots, or with differing text, is stored once from whichever group came first, and
            // nothing throws.
            Implementos = new Dictionary<int, Implemento>();
            foreach (var implemento in implementos)
            {
                if (!Implementos.ContainsKey(implemento.Id))
                {
                    Implementos.Add(implemento.Id, implemento);
                }
            }
        }

        /// <summary>
        /// A single report row. Every setter raises PropertyChanged only when the value actually
        /// changes. With EmitDefaultValue false, members at their default (0, null) are omitted
        /// from the serialized data.
        /// </summary>
        [DataContract(Name = "DC253a", Namespace = "")]
        public class Item : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields for the properties below. Only the properties marked DataMember are
            /// serialized; the name and description fields are filled at runtime by Denormaliza.
            /// </summary>
            private DateTime? dataDaRealizacao;
            private int idAnoAgricola;
            private string safra;
            private int idCultura;
            private int idFazenda;
            private int idOrdem;
            private string situacao;
            private int idOperacaoAgricola;
            private int? idFornecedor;
            private decimal areaOrdenada;
            private decimal areaRealizada;
            private decimal horasTrabalhadas;
            private int? idOperador;
            private int? idMaquina;
            private int? idImplemento1;
            private int? idImplemento2;
            private decimal? horimetroInicial;
            private decimal? horimetroFinal;
            private int? idLavouraDoApontamento;
            private List<LavouraDeOrdem> lavourasDaOrdem;
            private decimal? quantidadeDeCombustivel;
            private Lavoura lavouraDoApontamento;
            private string nomeDoAnoAgricola;
            private string nomeDaCultura;
            private string nomeDaFazenda;
            private string nomeDaOperacao;
            private string nomeDoFornecedor;
            private string nomeDoOperador;
            private string codigoDeFrotaDaMaquina;
            private string descricaoDaMaquina;
            private string descricaoDoImplemento1;
            private string descricaoDoImplemento2;
            private string codigoDeFrotaDoImplemento1;
            private string codigoDeFrotaDoImplemento2;

            /// <summary>
            /// The inequality guard keeps repeated assignments of the same value from raising
            /// notifications.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdAnoAgricola
            {
                get => idAnoAgricola;
                set
                {
                    if (idAnoAgricola != value)
                    {
                        idAnoAgricola = value;
                        OnPropertyChanged(nameof(IdAnoAgricola));
                    }
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Safra
            {
                get => safra;
                set
                {
                    if (safra != value)
                    {
                        safra = value;
                        OnPropertyChanged(nameof(Safra));
                    }
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdCultura
            {
                get => idCultura;
                set
                {
                    if (idCultura != value)
                    {
                        idCultura = value;
                        OnPropertyChanged(nameof(IdCultura));
                    }
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdFazenda
            {
                get => idFazenda;
                set
                {
                    if (idFazenda != value)
                    {
                        idFazenda = value;
                        OnPropertyChanged(nameof(IdFazenda));
                    }
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdOrdem
            {
                get => idOrdem;
                set
                {
                    if (idOrdem != value)
                    {
                        idOrdem = value;
                        OnPropertyChanged(nameof(IdOrdem));
                    }
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Situacao
            {
                get => situacao;
                set
                {
                    if (situacao != value)
                    {
                        situacao = value;
                        OnPropertyChanged(nameof(Situacao));
                    }
                }
            }

            /// <summary>
            /// Being null-capable, an absent date is left out of the serialized form rather than
            /// written as a default.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public DateTime? DataDaRealizacao
            {
                get => dataDaRealizacao;
                set
                {
                    if (dataDaRealizacao != value)
                    {
                        // The value is stored after passing through ToUtc, while the guard above
                        // compares the incoming value with the stored converted one, so the two
                        // may differ in form.
                        dataDaRealizacao = value.ToUtc();
                        OnPropertyChanged(nameof(DataDaRealizacao));
                    }
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdOperacaoAgricola
            {
                get => idOperacaoAgricola;
                set
                {
                    if (idOperacaoAgricola != value)
                    {
                        idOperacaoAgricola = value;
                        OnPropertyChanged(nameof(IdOperacaoAgricola));
                    }
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int? IdFornecedor
            {
                get => idFornecedor;
                set
                {
                    if (idFornecedor != value)
                    {
                        idFornecedor = value;
                        OnPropertyChanged(nameof(IdFornecedor));
                    }
                }
            }

            /// <summary>
            /// Only AreaRealizada feeds HorasTrabalhadasPorHectare; changing this property raises
            /// no notification for it.
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal AreaOrdenada
            {
                get => areaOrdenada;
                set
                {
                    if (areaOrdenada != value)
                    {
                        areaOrdenada = value;
                        OnPropertyChanged(nameof(AreaOrdenada));
                    }
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal AreaRealizada
            {
                get => areaRealizada;
                set
                {
                    if (areaRealizada != value)
                    {
                        areaRealizada = value;
                        // Also notifies HorasTrabalhadasPorHectare, because that property is
                        // computed from this one and has no setter of its own to raise the event.
                        OnPropertyChanged(nameof(HorasTrabalhadasPorHectare));
                        OnPropertyChanged(nameof(AreaRealizada));
                    }
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal HorasTrabalhadas
            {
                get => horasTrabalhadas;
                set
                {
                    if (horasTrabalhadas != value)
                    {
                        horasTrabalhadas = value;
                        // Same dependent notification as in AreaRealizada, since the ratio also
                        // divides this value.
                        OnPropertyChanged(nameof(HorasTrabalhadasPorHectare));
                        OnPropertyChanged(nameof(HorasTrabalhadas));
                    }
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int? IdOperador
            {
                get => idOperador;
                set
                {
                    if (idOperador != value)
                    {
                        idOperador = value;
                        OnPropertyChanged(nameof(IdOperador));
                    }
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int? IdMaquina
            {
                get => idMaquina;
                set
                {
                    if (idMaquina != value)
                    {
                        idMaquina = value;
                        OnPropertyChanged(nameof(IdMaquina));
                    }
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int? IdImplemento1
            {
                get => idImplemento1;
                set
                {
                    if (idImplemento1 != value)
                    {
                        idImplemento1 = value;
                        OnPropertyChanged(nameof(IdImplemento1));
                    }
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public int? IdImplemento2
            {
                get => idImplemento2;
                set
                {
                    if (idImplemento2 != value)
                    {
                        idImplemento2 = value;
                        OnPropertyChanged(nameof(IdImplemento2));
                    }
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal? HorimetroInicial
            {
                get => horimetroInicial;
                set
                {
                    if (horimetroInicial != value)
                    {
                        horimetroInicial = value;
                        OnPropertyChanged(nameof(HorimetroInicial));
                    }
                }
            }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal? HorimetroFinal
            {
                get => horimetroFinal;
                set
                {
                    if (horimetroFinal != value)
                    {
                        horimetroFinal = value;
                        OnPropertyChanged(nameof(HorimetroFinal));
                    }
                }
            }

            /// <summary>
            /// Only the id is serialized; the matching Lavoura object is the IgnoreDataMember
            /// LavouraDoApontamento below, which Normaliza and Denormaliza keep in step.
            /// </summary>
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public int? IdLavouraDoApontamento
            {
                get => idLavouraDoApontamento;
                set
                {
                    if (idLavouraDoApontamento != value)
                    {
                        idLavouraDoApontamento = value;
                        OnPropertyChanged(nameof(IdLavouraDoApontamento));
                    }
                }
            }

            /// <summary>
            /// The guard compares list references, so adding to or removing from the existing list
            /// raises no notification; only assigning a different list does.
            /// </summary>
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public List<LavouraDeOrdem> LavourasDaOrdem
            {
                get => lavourasDaOrdem;
                set
                {
                    if (lavourasDaOrdem != value)
                    {
                        lavourasDaOrdem = value;
                        OnPropertyChanged(nameof(LavourasDaOrdem));
                    }
                }
            }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal? QuantidadeDeCombustivel
            {
                get => quantidadeDeCombustivel;
                set
                {
                    if (quantidadeDeCombustivel != value)
                    {
                        quantidadeDeCombustivel = value;
                        OnPropertyChanged(nameof(QuantidadeDeCombustivel));
                    }
                }
            }

            /// <summary>
            /// Excluded from serialization; Normaliza reads it into Lavouras and Denormaliza
            /// restores it from there using IdLavouraDoApontamento.
            /// </summary>
            [IgnoreDataMember]
            public Lavoura LavouraDoApontamento
            {
                get => lavouraDoApontamento;
                set
                {
                    if (lavouraDoApontamento != value)
                    {
                        lavouraDoApontamento = value;
                        OnPropertyChanged(nameof(LavouraDoApontamento));
                    }
                }
            }

            /// <summary>
            /// This and the following name, description and fleet-code properties are not
            /// serialized. Normaliza reads them to build the dictionaries, and Denormaliza writes
            /// them back from the dictionaries.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoAnoAgricola
            {
                get => nomeDoAnoAgricola;
                set
                {
                    if (nomeDoAnoAgricola != value)
                    {
                        nomeDoAnoAgricola = value;
                        OnPropertyChanged(nameof(NomeDoAnoAgricola));
                    }
                }
            }

            [IgnoreDataMember]
            public string NomeDaCultura
            {
                get => nomeDaCultura;
                set
                {
                    if (nomeDaCultura != value)
                    {
                        nomeDaCultura = value;
                        OnPropertyChanged(nameof(NomeDaCultura));
                    }
                }
            }

            [IgnoreDataMember]
            public string NomeDaFazenda
            {
                get => nomeDaFazenda;
                set
                {
                    if (nomeDaFazenda != value)
                    {
                        nomeDaFazenda = value;
                        OnPropertyChanged(nameof(NomeDaFazenda));
                    }
                }
            }

            [IgnoreDataMember]
            public string NomeDaOperacao
            {
                get => nomeDaOperacao;
                set
                {
                    if (nomeDaOperacao != value)
                    {
                        nomeDaOperacao = value;
                        OnPropertyChanged(nameof(NomeDaOperacao));
                    }
                }
            }

            [IgnoreDataMember]
            public string NomeDoFornecedor
            {
                get => nomeDoFornecedor;
                set
                {
                    if (nomeDoFornecedor != value)
                    {
                        nomeDoFornecedor = value;
                        OnPropertyChanged(nameof(NomeDoFornecedor));
                    }
                }
            }

            [IgnoreDataMember]
            public string NomeDoOperador
            {
                get => nomeDoOperador;
                set
                {
                    if (nomeDoOperador != value)
                    {
                        nomeDoOperador = value;
                        OnPropertyChanged(nameof(NomeDoOperador));
                    }
                }
            }

            [IgnoreDataMember]
            public string CodigoDeFrotaDaMaquina
            {
                get => codigoDeFrotaDaMaquina;
                set
                {
                    if (codigoDeFrotaDaMaquina != value)
                    {
                        codigoDeFrotaDaMaquina = value;
                        OnPropertyChanged(nameof(CodigoDeFrotaDaMaquina));
                    }
                }
            }

            [IgnoreDataMember]
            public string DescricaoDaMaquina
            {
                get => descricaoDaMaquina;
                set
                {
                    if (descricaoDaMaquina != value)
                    {
                        descricaoDaMaquina = value;
                        OnPropertyChanged(nameof(DescricaoDaMaquina));
                    }
                }
            }

            [IgnoreDataMember]
            public string DescricaoDoImplemento1
            {
                get => descricaoDoImplemento1;
                set
                {
                    if (descricaoDoImplemento1 != value)
                    {
                        descricaoDoImplemento1 = value;
                        OnPropertyChanged(nameof(DescricaoDoImplemento1));
                    }
                }
            }

            [IgnoreDataMember]
            public string DescricaoDoImplemento2
            {
                get => descricaoDoImplemento2;
                set
                {
                    if (descricaoDoImplemento2 != value)
                    {
                        descricaoDoImplemento2 = value;
                        OnPropertyChanged(nameof(DescricaoDoImplemento2));
                    }
                }
            }

            [IgnoreDataMember]
            public string CodigoDeFrotaDoImplemento1
            {
                get => codigoDeFrotaDoImplemento1;
                set
                {
                    if (codigoDeFrotaDoImplemento1 != value)
                    {
                        codigoDeFrotaDoImplemento1 = value;
                        OnPropertyChanged(nameof(CodigoDeFrotaDoImplemento1));
                    }
                }
            }

            [IgnoreDataMember]
            public string CodigoDeFrotaDoImplemento2
            {
                get => codigoDeFrotaDoImplemento2;
                set
                {
                    if (codigoDeFrotaDoImplemento2 != value)
                    {
                        codigoDeFrotaDoImplemento2 = value;
                        OnPropertyChanged(nameof(CodigoDeFrotaDoImplemento2));
                    }
                }
            }

            /// <summary>
            /// Rounds to two places with decimal.Round's default banker's rounding. Example: 10
            /// hours over 3 hectares gives 3.3333… → 3.33, and 0.125 would round to 0.12. A zero
            /// area returns 0 instead of throwing DivideByZeroException.
            /// </summary>
            public decimal HorasTrabalhadasPorHectare =>
                AreaRealizada == decimal.Zero ? decimal.Zero : decimal.Round(HorasTrabalhadas / AreaRealizada, 2);

            /// <summary>
            /// The attribute targets the event's backing delegate field, so subscribers are not
            /// carried along when the object is serialized field by field.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null-conditional call makes raising the event a no-op when nothing is
            /// subscribed.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each lookup class below is a plain id-plus-data record, filled by Normaliza and
        /// serialized in place of the text on the items.
        /// </summary>
        [DataContract(Name = "DC253b", Namespace = "")]
        public class Ano
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC253c", Namespace = "")]
        public class Cultura
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC253d", Namespace = "")]
        public class Fazenda
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Carries plot details serialized with the lavoura itself, plus a variety reference that
        /// is rebuilt after loading.
        /// </summary>
        [DataContract(Name = "DC253e", Namespace = "")]
        public class Lavoura
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdTalhao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoDoTalhao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDoTalhao { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal AreaDePlantio { get; set; }

            /// <summary>
            /// The only variety data serialized with a Lavoura; normalizaVariedades and Denormaliza
            /// use it as the key into Variedades.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdVariedade { get; set; }

            /// <summary>
            /// Not serialized; Denormaliza sets it from Variedades using IdVariedade, and it stays
            /// unchanged when IdVariedade is null.
            /// </summary>
            [IgnoreDataMember]
            public Variedade Variedade { get; set; }
        }

        [DataContract(Name = "DC253f", Namespace = "")]
        public class Operacao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC253g", Namespace = "")]
        public class Fornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC253h", Namespace = "")]
        public class Variedade
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC253i", Namespace = "")]
        public class Operador
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        /// <summary>
        /// Unlike the name-only lookups, this carries two text fields, both of which take part in
        /// the grouping key in normalizaMaquinas.
        /// </summary>
        [DataContract(Name = "DC253j", Namespace = "")]
        public class Maquina
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string CodigoDeFrota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao { get; set; }
        }

        /// <summary>
        /// Equality is the default reference equality, which is why the merge in
        /// normalizaImplementos relies on its own id check rather than on Union.
        /// </summary>
        [DataContract(Name = "DC253k", Namespace = "")]
        public class Implemento
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Descricao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoDeFrotaDoImplemento { get; set; }
        }

        /// <summary>
        /// Has no DataContract attribute, so a data-contract serializer treats its public members
        /// as data by default, and the IgnoreDataMember marks below leave only IdLavoura in the
        /// serialized form.
        /// </summary>
        public class LavouraDeOrdem
        {
            /// <summary>
            /// Key into the Lavouras dictionary; Denormaliza requires it to be present there
            /// whenever the item's order list is non-empty.
            /// </summary>
            public int IdLavoura { get; set; }

            /// <summary>
            /// Not serialized, so it holds its default of 0 after loading unless set elsewhere.
            /// </summary>
            [IgnoreDataMember]
            public int IdOrdem { get; set; }

            /// <summary>
            /// Not serialized; normalizaLavouras reads it when building Lavouras, and Denormaliza
            /// replaces it with the shared dictionary instance.
            /// </summary>
            [IgnoreDataMember]
            public Lavoura Lavoura { get; set; }
        }
    }
}
