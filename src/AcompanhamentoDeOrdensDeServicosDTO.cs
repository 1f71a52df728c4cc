/*
 * Holds a list of service-order rows plus four id-to-name lookup tables (farms, users, operations,
 * crops), and converts between the two shapes. Normaliza scans every row, including the last one
 * exposed as Sumario, and rebuilds each table from the distinct (id, name) pairs it finds.
 * Denormaliza runs the other way and writes a name back into each row from the tables. The row
 * class serializes ids, dates, counts and flags under single-letter data-contract names. Its name
 * fields are left out of the contract and are refilled only by Denormaliza, so the tables must be
 * populated first, either by Normaliza or by assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {

    public class AcompanhamentoDeOrdensDeServicosDTO {
        public string UnidadeDeArea { get; set; }
        public List<Ordem> Ordens { get; set; }
        /// <summary>
        /// The last row of Ordens is treated as the summary without checking IsSummary. Ordens must
        /// be non-null and non-empty, or the getter throws.
        /// </summary>
        public Ordem Sumario { get { return Ordens[Ordens.Count - 1]; } }
        public Dictionary<int, Fazenda> Fazendas { get; set; }
        public Dictionary<int, Usuario> Usuarios { get; set; }
        public Dictionary<int, Operacao> Operacoes { get; set; }
        public Dictionary<int, Cultura> Culturas { get; set; }

        /// <summary>
        /// Each call replaces all four tables rather than merging into them, so entries from rows
        /// since removed are dropped. The order of the four calls does not matter, since each reads
        /// only Ordens.
        /// </summary>
        public void Normaliza() {
            normalizaFazendas();
            normalizaUsuarios();
            normalizaOperacoes();
            normalizaCulturas();
        }

        public void Denormaliza() {
            // A missing id yields an empty name instead of an exception. For example, a row with
            // IdCultura 7 and no key 7 in Culturas gets NomeDaCultura set to an empty string. All
            // four tables must be non-null.
            foreach (Ordem ordem in Ordens) {
                ordem.NomeDaFazenda = Fazendas.ContainsKey(ordem.IdFazenda)
                                          ? Fazendas[ordem.IdFazenda].Nome
                                          : string.Empty;
                ordem.NomeDoUsuario = Usuarios.ContainsKey(ordem.IdUsuario)
                                          ? Usuarios[ordem.IdUsuario].Nome
                                          : string.Empty;
                ordem.NomeDaOperacao = Operacoes.ContainsKey(ordem.IdOperacaoAgricola)
                                           ? Operacoes[ordem.IdOperacaoAgricola].Nome
                                           : string.Empty;
                ordem.NomeDaCultura = Culturas.ContainsKey(ordem.IdCultura)
                                          ? Culturas[ordem.IdCultura].Nome
                                          : string.Empty;
            }
        }

        private void normalizaFazendas() {
            // Grouping by the (id, name) pair collapses repeated rows, so rows (1,"A"), (1,"A"),
            // (2,"B") give two Fazenda entries. If one id appears with two names, such as (1,"A")
            // and (1,"a"), two groups share key 1 and ToDictionary throws ArgumentException. Each
            // id must therefore carry one name across all rows, and the same holds in the three
            // methods below.
            var fazendas = Ordens
                .GroupBy(ordem => new { Id = ordem.IdFazenda, Nome = ordem.NomeDaFazenda })
                .Select(grupo => new Fazenda { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            Fazendas = fazendas.ToDictionary(c => c.Id);
        }

        private void normalizaUsuarios() {
            var usuarios = Ordens
                .GroupBy(ordem => new { Id = ordem.IdUsuario, Nome = ordem.NomeDoUsuario })
                .Select(grupo => new Usuario { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            Usuarios = usuarios.ToDictionary(c => c.Id);
        }

        private void normalizaOperacoes() {
            var operacoes = Ordens
                .GroupBy(ordem => new { Id = ordem.IdOperacaoAgricola, Nome = ordem.NomeDaOperacao })
                .Select(grupo => new Operacao { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            Operacoes = operacoes.ToDictionary(c => c.Id);
        }

        private void normalizaCulturas() {
            var culturas = Ordens
                .GroupBy(ordem => new { Id = ordem.IdCultura, Nome = ordem.NomeDaCultura })
                .Select(grupo => new Cultura { Id = grupo.Key.Id, Nome = grupo.Key.Nome });
            Culturas = culturas.ToDictionary(c => c.Id);
        }

        /// <summary>
        /// Members are serialized under single-letter names. EmitDefaultValue = false omits any
        /// member holding its default, so a zero id, a false flag, a null string or a null date is
        /// absent from the output and reads back as that default.
        /// </summary>
        [DataContract(Name = "DC213", Namespace = "")]
        public class Ordem {
            private DateTime? dataEmissao;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string DescricaoDaSituacao { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Condicao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? Id { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataEmissao {
                get { return dataEmissao; }
                // SpecifyKind relabels the value as UTC without shifting the clock time, so 14:30
                // marked Local is stored as 14:30 Utc. Null passes through unchanged.
                set { dataEmissao = value == null ? (DateTime?)null : DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc); }
            }
            private DateTime? dataExecucaoFinal;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime? DataExecucaoFinal {
                get { return dataExecucaoFinal; }
                // Same UTC relabelling as DataEmissao.
                set { dataExecucaoFinal = value == null ? (DateTime?)null : DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc); }
            }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdUsuario { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdFazenda { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdOperacaoAgricola { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdCultura { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int QuantidadeDeLavouras { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal AreaTotal { get; set; }
            [DataMember (Name = "L", EmitDefaultValue = false)]
            public bool IsSummary { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public bool IsGroupSummary { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public bool IsCollapsed { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string Numero { get; set; }
            /// <summary>
            /// The members from here down carry IgnoreDataMember and are skipped by the
            /// DataContractSerializer. The four Nome members are the ones Normaliza reads and
            /// Denormaliza writes.
            /// </summary>
            [IgnoreDataMember]
            public string Situacao { get; set; }
            [IgnoreDataMember]
            public int IdAnoAgricola { get; set; }
            [IgnoreDataMember]
            public string Safra { get; set; }
            [IgnoreDataMember]
            public string NomeDaFazenda { get; set; }
            [IgnoreDataMember]
            public string NomeDoUsuario { get; set; }
            [IgnoreDataMember]
            public string NomeDaOperacao { get; set; }
            [IgnoreDataMember]
            public string NomeDaCultura { get; set; }
        }

        /// <summary>
        /// The four lookup classes share the same id-and-name shape, and each is keyed by Id in its
        /// table.
        /// </summary>
        public class Fazenda {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Usuario {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Operacao {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Cultura {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
