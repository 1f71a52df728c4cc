/*
 * Holds a report of application records together with lookup lists of farms, crops, varieties,
 * operations, stock groups, stock items, equipment and operators, and converts between two shapes
 * of the same data. Normaliza reads the object references on each application and rebuilds six of
 * the lookup lists from them. Denormaliza goes the other way: it indexes every lookup list by Id
 * and replaces each application's numeric ids with the matching objects. The references on
 * Aplicacao are excluded from data-contract serialization, so a deserialized report has only ids
 * until Denormaliza runs. Every property setter raises PropertyChanged, so bound views refresh
 * when a list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Each list property has the same shape: a backing field, a getter, and a setter that stores
    /// the value and raises PropertyChanged only when the value is a different instance.
    /// </summary>
    public class RelatorioDeAplicacoesDeDefensivosDTO : INotifyPropertyChanged
    {
        List<FazendaDTO> fazendas;
        List<CulturaDTO> culturas;
        List<VariedadeDTO> variedades;
        List<OperacaoDTO> operacoes;
        List<GrupoDeEstoqueDTO> gruposDeEstoque;
        List<ItemDeEstoqueDTO> itensDeEstoque;
        List<EquipamentoDTO> equipamentos;
        List<OperadorDTO> operadores;
        List<Aplicacao> aplicacoes;

        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden delegate field, so
        /// serializers that honour the attribute do not try to write out the subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<FazendaDTO> Fazendas
        {
            get
            {
                return fazendas;
            }
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning the
                // same list again raises nothing, even after its contents were changed. A new list
                // with identical contents does raise the event.
                if (Equals(fazendas, value))
                    return;

                fazendas = value;
                OnPropertyChanged(nameof(Fazendas));
            }
        }

        public List<CulturaDTO> Culturas
        {
            get
            {
                return culturas;
            }
            set
            {
                if (Equals(culturas, value))
                    return;

                culturas = value;
                OnPropertyChanged(nameof(Culturas));
            }
        }

        public List<VariedadeDTO> Variedades
        {
            get
            {
                return variedades;
            }
            set
            {
                if (Equals(variedades, value))
                    return;

                variedades = value;
                OnPropertyChanged(nameof(Variedades));
            }
        }

        public List<OperacaoDTO> Operacoes
        {
            get
            {
                return operacoes;
            }
            set
            {
                if (Equals(operacoes, value))
                    return;

                operacoes = value;
                OnPropertyChanged(nameof(Operacoes));
            }
        }

        public List<GrupoDeEstoqueDTO> GruposDeEstoque
        {
            get
            {
                return gruposDeEstoque;
            }
            set
            {
                if (Equals(gruposDeEstoque, value))
                    return;

                gruposDeEstoque = value;
                OnPropertyChanged(nameof(GruposDeEstoque));
            }
        }

        public List<ItemDeEstoqueDTO> ItensDeEstoque
        {
            get
            {
                return itensDeEstoque;
            }
            set
            {
                if (Equals(itensDeEstoque, value))
                    return;

                itensDeEstoque = value;
                OnPropertyChanged(nameof(ItensDeEstoque));
            }
        }

        public List<EquipamentoDTO> Equipamentos
        {
            get
            {
                return equipamentos;
            }
            set
            {
                if (Equals(equipamentos, value))
                    return;

                equipamentos = value;
                OnPropertyChanged(nameof(Equipamentos));
            }
        }

        public List<OperadorDTO> Operadores
        {
            get
            {
                return operadores;
            }
            set
            {
                if (Equals(operadores, value))
                    return;

                operadores = value;
                OnPropertyChanged(nameof(Operadores));
            }
        }

        public List<Aplicacao> Aplicacoes
        {
            get
            {
                return aplicacoes;
            }
            set
            {
                if (Equals(aplicacoes, value))
                    return;

                aplicacoes = value;
                OnPropertyChanged(nameof(Aplicacoes));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Rebuilds Fazendas, Culturas, Variedades, Operacoes, GruposDeEstoque and ItensDeEstoque;
        /// Equipamentos and Operadores are left as they are. Every application must have Fazenda,
        /// Cultura, Operacao, GrupoDeEstoque and ItemDeEstoque set, or the key selectors throw
        /// NullReferenceException. Variedade may be null.
        /// </summary>
        public void Normaliza()
        {
            normalizaFazendas();
            normalizaCulturas();
            normalizaVariedades();
            normalizaOperacoes();
            normalizaGruposDeEstoque();
            normalizaItensDeEstoque();
        }

        /// <summary>
        /// Every lookup list and Aplicacoes must be non-null. ToDictionary throws ArgumentException
        /// if two entries share an Id. Any id on an application that has no entry throws
        /// KeyNotFoundException, and references assigned to earlier applications stay in place.
        /// </summary>
        public void Denormaliza()
        {
            var fazendasPorId = Fazendas.ToDictionary(f => f.Id);
            var culturasPorId = Culturas.ToDictionary(c => c.Id);
            var variedadesPorId = Variedades.ToDictionary(v => v.Id);
            var operacoesPorId = Operacoes.ToDictionary(o => o.Id);
            var gruposDeEstoquePorId = GruposDeEstoque.ToDictionary(g => g.Id);
            var itensDeEstoquePorId = ItensDeEstoque.ToDictionary(i => i.Id);
            var equipamentosPorId = Equipamentos.ToDictionary(e => e.Id);
            var operadoresPorId = Operadores.ToDictionary(e => e.Id);

            foreach (var aplicacao in Aplicacoes)
            {
                aplicacao.Fazenda = fazendasPorId[aplicacao.IdFazenda];
                aplicacao.Cultura = culturasPorId[aplicacao.IdCultura];
                // A null IdVariedade leaves Variedade null. Otherwise the value is unwrapped for
                // the lookup; for example, IdVariedade 7 resolves to variedadesPorId[7].
                aplicacao.Variedade = (aplicacao.IdVariedade == null) ? null : variedadesPorId[(int)aplicacao.IdVariedade];
                aplicacao.Operacao = operacoesPorId[aplicacao.IdOperacao];
                aplicacao.GrupoDeEstoque = gruposDeEstoquePorId[aplicacao.IdGrupoDeEstoque];
                aplicacao.ItemDeEstoque = itensDeEstoquePorId[aplicacao.IdItemDeEstoque];

                // A fresh list on every call keeps repeated Denormaliza calls from piling up
                // entries. Entries follow the order of IdsEquipamentos, and a repeated id adds the
                // same object twice. A null IdsEquipamentos throws NullReferenceException in the
                // foreach.
                aplicacao.Equipamentos = new List<EquipamentoDTO>();
                foreach (var id in aplicacao.IdsEquipamentos)
                    aplicacao.Equipamentos.Add(equipamentosPorId[id]);

                aplicacao.Operadores = new List<OperadorDTO>();
                foreach (var id in aplicacao.IdsOperadores)
                    aplicacao.Operadores.Add(operadoresPorId[id]);
            }
        }

        void normalizaFazendas()
        {
            // The anonymous-type key compares both Id and Nome by value, so entries are distinct
            // per (Id, Nome) pair. GroupBy yields groups in order of first appearance. For
            // example, farms (1,"A"), (2,"B"), (1,"A") become [{1,"A"}, {2,"B"}]. If one Id
            // appeared with two names it would produce two entries, and Denormaliza's ToDictionary
            // would then reject them.
            var fazendas = Aplicacoes.GroupBy(aplicacao => new { aplicacao.Fazenda.Id, aplicacao.Fazenda.Nome })
                                     .Select(grupo => new FazendaDTO { Id = grupo.Key.Id, Nome = grupo.Key.Nome });

            // ToList always creates a new instance, so this assignment always passes the setter's
            // equality check and raises PropertyChanged.
            Fazendas = fazendas.ToList();
        }

        void normalizaCulturas()
        {
            var culturas = Aplicacoes.GroupBy(aplicacao => new { aplicacao.Cultura.Id, aplicacao.Cultura.Nome })
                                     .Select(grupo => new CulturaDTO { Id = grupo.Key.Id, Nome = grupo.Key.Nome });

            Culturas = culturas.ToList();
        }

        void normalizaVariedades()
        {
            // Applications without a variety are skipped, so Variedades lists only the varieties
            // that are actually referenced and can be empty.
            var variedades = Aplicacoes.Where(aplicacao => aplicacao.Variedade != null)
                                       .GroupBy(aplicacao => new { IdVariedade = aplicacao.Variedade.Id, Nome = aplicacao.Variedade.Nome })
                                       .Select(grupo => new VariedadeDTO { Id = grupo.Key.IdVariedade, Nome = grupo.Key.Nome });

            Variedades = variedades.ToList();
        }

        void normalizaOperacoes()
        {
            var operacoes = Aplicacoes.GroupBy(aplicacao => new { aplicacao.Operacao.Id, aplicacao.Operacao.Nome })
                                      .Select(grupo => new OperacaoDTO { Id = grupo.Key.Id, Nome = grupo.Key.Nome });

            Operacoes = operacoes.ToList();
        }

        void normalizaGruposDeEstoque()
        {
            var gruposDeEstoque = Aplicacoes.GroupBy(aplicacao => new { aplicacao.GrupoDeEstoque.Id, aplicacao.GrupoDeEstoque.Nome })
                                            .Select(grupo => new GrupoDeEstoqueDTO { Id = grupo.Key.Id, Nome = grupo.Key.Nome });

            GruposDeEstoque = gruposDeEstoque.ToList();
        }

        void normalizaItensDeEstoque()
        {
            // Only Id and Nome are copied. PrincipiosAtivos and IndicacoesDeUso on the rebuilt
            // entries are null, even if the application's ItemDeEstoque had them filled.
            var itensDeEstoque = Aplicacoes.GroupBy(aplicacao => new { aplicacao.ItemDeEstoque.Id, aplicacao.ItemDeEstoque.Nome })
                                           .Select(grupo => new ItemDeEstoqueDTO { Id = grupo.Key.Id, Nome = grupo.Key.Nome });

            ItensDeEstoque = itensDeEstoque.ToList();
        }

        /// <summary>
        /// Members are written under one-letter names with an empty namespace. EmitDefaultValue =
        /// false omits members holding their type's default: 0, 0m, false, null or
        /// DateTime.MinValue. On reading, omitted members come back as those defaults, so a zero id
        /// and a missing id look the same.
        /// </summary>
        [DataContract(Name="DC289", Namespace="")]
        public class Aplicacao
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdMovimento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDaAplicacao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdLavoura { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdFazenda { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdTalhao { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string CodigoDoTalhao { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdCultura { get; set; }

            /// <summary>
            /// Nullable because an application may have no variety. Denormaliza checks this id for
            /// null before it looks anything up.
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdVariedade { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int IdOperacao { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public int IdGrupoDeEstoque { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int IdItemDeEstoque { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal AreaDeAplicacao { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal QuantidadeAplicada { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal DosePorHectare { get; set; }

            /// <summary>
            /// Nullable, so a missing value serializes as an omitted member rather than as 0.
            /// </summary>
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public int? QuantidadeDeAgua { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public int NumeroDaAplicacao { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public int TotalDeAplicacoes { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public int? Intervalo { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public int? MaximoDeAplicacoes { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public int? IntervaloMinimo { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public int? Carencia { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public decimal? DoseMaxima { get; set; }

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public ResumoDeApontamentosDTO ResumoDosApontamentos { get; set; }

            /// <summary>
            /// Denormaliza resolves these ids into Equipamentos in the same order. If the member
            /// was omitted when the record was written, the list is null after reading and
            /// Denormaliza fails on it.
            /// </summary>
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public List<int> IdsEquipamentos { get; set; }

            [DataMember(Name = "b", EmitDefaultValue = false)]
            public List<int> IdsOperadores { get; set; }

            [DataMember(Name = "c", EmitDefaultValue = false)]
            public VerificacoesDTO Verificacoes { get; set; }

            /// <summary>
            /// The reference properties below are not serialized. Denormaliza fills them from the
            /// ids, and Normaliza reads them to rebuild the lookup lists.
            /// </summary>
            [IgnoreDataMember]
            public FazendaDTO Fazenda { get; set; }

            [IgnoreDataMember]
            public CulturaDTO Cultura { get; set; }

            [IgnoreDataMember]
            public VariedadeDTO Variedade { get; set; }

            [IgnoreDataMember]
            public OperacaoDTO Operacao { get; set; }

            [IgnoreDataMember]
            public GrupoDeEstoqueDTO GrupoDeEstoque { get; set; }

            [IgnoreDataMember]
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }

            /// <summary>
            /// Replaced with a new list on each Denormaliza call, so callers should not keep a
            /// reference to an older list expecting it to update.
            /// </summary>
            [IgnoreDataMember]
            public List<EquipamentoDTO> Equipamentos { get; set; }

            [IgnoreDataMember]
            public List<OperadorDTO> Operadores { get; set; }
        }

        /// <summary>
        /// The lookup entry types carry no data-contract attributes; they are plain classes with
        /// public read/write properties.
        /// </summary>
        public class FazendaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class CulturaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class VariedadeDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class OperacaoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class GrupoDeEstoqueDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// The only lookup type with nested collections. The rebuilt lists in Normaliza leave both
        /// collections unset.
        /// </summary>
        public class ItemDeEstoqueDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<PrincipioAtivoDTO> PrincipiosAtivos { get; set; }
            public List<IndicacaoDeUsoDTO> IndicacoesDeUso { get; set; }
        }

        public class PrincipioAtivoDTO
        {
            public string Nome { get; set; }
            public string Concentracao { get; set; }
        }

        public class IndicacaoDeUsoDTO
        {
            /// <summary>
            /// A crop id stored as a plain number; Denormaliza does not resolve it into an object.
            /// </summary>
            public int IdCultura { get; set; }
            public string NomeDoAlvoBiologico { get; set; }
        }

        public class EquipamentoDTO
        {
            public int Id { get; set; }
            public string Descricao { get; set; }
        }

        /// <summary>
        /// Operadores is only resolved by Denormaliza; Normaliza never rebuilds it, so it must be
        /// supplied already filled.
        /// </summary>
        public class OperadorDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public string Funcao { get; set; }
        }

        public class ResumoDeApontamentosDTO
        {
            public int IdOrdem { get; set; }
            /// <summary>
            /// Both times are nullable, so a summary can have a start without an end.
            /// </summary>
            public DateTime? DataEHoraInicio { get; set; }
            public DateTime? DataEHoraTermino { get; set; }
        }

        /// <summary>
        /// Four pass/fail flags per application. Nothing in this class sets or reads them; they
        /// travel with each record through member "c".
        /// </summary>
        public class VerificacoesDTO
        {
            public bool IsPossuiIndicacaoDeUso { get; set; }
            public bool IsDoseDentroDoLimite { get; set; }
            public bool IsIntervaloDentroDoLimite { get; set; }
            public bool IsNumeroDeAplicacoesDentroDoLimite { get; set; }
        }
    }
}
