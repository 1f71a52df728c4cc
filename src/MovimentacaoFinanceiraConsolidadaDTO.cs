/*
 * Carries a list of consolidated financial movement items plus lookup tables of company,
 * current-account and business-unit names keyed by id. Each item serializes its ids, dates,
 * amounts and linked unit ids under short member names, while the display names sit in members
 * excluded from serialization. Normaliza gathers those names from the items into the three
 * dictionaries, and Denormaliza copies them back onto each item by id. Normaliza must run while
 * the items still carry their names, and Denormaliza needs the dictionaries to hold every id the
 * items reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class MovimentacaoFinanceiraConsolidadaDTO
    {
        [DataContract(Name = "DC246a", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// With EmitDefaultValue false, a null id is left out of the serialized item instead of
            /// being written as an empty member; the same holds for every nullable member of this
            /// class.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int? IdMovimentacao
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdContaCorrente
            {
                get; set;
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdEmpresa
            {
                get; set;
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataEmissao
            {
                get { return this.dataEmissao; }
                // SpecifyKind only relabels the value as UTC without shifting the clock time, so
                // 10:00 Local is stored as 10:00 UTC; null passes through as null.
                set { this.dataEmissao = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
            }
            private DateTime? dataEmissao;


            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime? DataVencimento
            {
                get { return this.dataVencimento; }
                // Same UTC relabelling as DataEmissao, applied to the due date.
                set { this.dataVencimento = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
            }
            private DateTime? dataVencimento;


            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeFavorecido
            {
                get; set;
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Descricao
            {
                get; set;
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NumeroDoDocumento
            {
                get; set;
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorEntrada
            {
                get; set;
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? ValorSaida
            {
                get; set;
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal? ValorSaldo
            {
                get; set;
            }

            /// <summary>
            /// Only the unit ids travel with the item; each linked entry's Nome is filled later by
            /// Denormaliza from UnidadesDeNegocio.
            /// </summary>
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public List<UnidadeDeNegocioVinculada> UnidadesDeNegocioVinculadas
            {
                get; set;
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string CnpjCpfFavorecido
            {
                get; set;
            }

            // Somente para uso Interno
            [IgnoreDataMember]
            public string NomeContaCorrente
            {
                get; set;
            }

            // Somente para uso Interno
            [IgnoreDataMember]
            public string NomeEmpresa
            {
                get; set;
            }

            // Somente para uso Interno
            [IgnoreDataMember]
            public string Origem
            {
                get; set;
            }
        }

        [DataContract(Name = "DC246b", Namespace = "")]
        public class UnidadeDeNegocioVinculada
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get; set;
            }

            /// <summary>
            /// Excluded from serialization; Normaliza reads it to build UnidadesDeNegocio, and
            /// Denormaliza overwrites it by Id.
            /// </summary>
            [IgnoreDataMember]
            public string Nome
            {
                get; set;
            }
        }

        [DataContract(Name = "DC246c", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get; set;
            }
        }

        [DataContract(Name = "DC246d", Namespace = "")]
        public class ContaCorrente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get; set;
            }
        }

        [DataContract(Name = "DC246e", Namespace = "")]
        public class UnidadeDeNegocio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get; set;
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get; set;
            }
        }

        /// <summary>
        /// Must be non-null before Normaliza or Denormaliza is called, since both enumerate it
        /// directly.
        /// </summary>
        public List<Item> Itens
        {
            get; set;
        }

        /// <summary>
        /// Keyed by company id; built by Normaliza and read by Denormaliza, whose indexer throws
        /// KeyNotFoundException for an item id missing here.
        /// </summary>
        public Dictionary<int, Empresa> Empresas
        {
            get; set;
        }

        public Dictionary<int, ContaCorrente> ContasCorrentes
        {
            get; set;
        }

        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocio
        {
            get; set;
        }

        /// <summary>
        /// Rebuilds all three dictionaries from scratch on each call, replacing any earlier ones.
        /// </summary>
        public void Normaliza()
        {
            this.normalizaEmpresas();
            this.normalizaContasCorrentes();
            this.normalizaUnidadesDeNegocio();
        }

        public void Denormaliza()
        {
            foreach (Item item in this.Itens)
            {
                // A null id yields a null name without any lookup; a non-null id must be a key in
                // the dictionary, otherwise the indexer throws.
                item.NomeEmpresa = item.IdEmpresa == null ? null : this.Empresas[item.IdEmpresa.Value].Nome;
                item.NomeContaCorrente = item.IdContaCorrente == null ? null : this.ContasCorrentes[item.IdContaCorrente.Value].Nome;

                if (item.UnidadesDeNegocioVinculadas != null)
                {
                    foreach (UnidadeDeNegocioVinculada unidade in item.UnidadesDeNegocioVinculadas)
                    {
                        // Writes the name onto the link object in place, so every reference to
                        // that same object sees it.
                        unidade.Nome = this.UnidadesDeNegocio[unidade.Id].Nome;
                    }
                }
            }
        }

        private void normalizaEmpresas()
        {
            // Grouping by the id and name pair collapses repeated companies: three items with (5,
            // "A") give one Empresa 5. If one id appears with two different names, two groups
            // share an Id and ToDictionary throws ArgumentException.
            var empresas = (from item in this.Itens
                            where (item.IdEmpresa != null)
                            group item by new { item.IdEmpresa, item.NomeEmpresa } into grupo
                            select new Empresa
                            {
                                Id = grupo.Key.IdEmpresa.Value,
                                Nome = grupo.Key.NomeEmpresa
                            });

            this.Empresas = empresas.ToDictionary(e => e.Id);
        }

        private void normalizaContasCorrentes()
        {
            // Items without an account id are skipped; the id and name pair is deduplicated the
            // same way as for companies, so each id must carry a single name.
            var contas = (from item in this.Itens
                          where (item.IdContaCorrente != null)
                          group item by new { item.IdContaCorrente, item.NomeContaCorrente } into grupo
                          select new ContaCorrente
                          {
                              Id = grupo.Key.IdContaCorrente.Value,
                              Nome = grupo.Key.NomeContaCorrente
                          });

            this.ContasCorrentes = contas.ToDictionary(e => e.Id);
        }

        private void normalizaUnidadesDeNegocio()
        {
            // Flattens the links of all items into one list, skipping items whose link list is
            // null, so a unit shared by several items is grouped into a single entry below.
            List<UnidadeDeNegocioVinculada> todosOsVinculos = new List<UnidadeDeNegocioVinculada>();

            foreach (Item item in this.Itens)
            {
                if (item.UnidadesDeNegocioVinculadas != null)
                {
                    todosOsVinculos.AddRange(item.UnidadesDeNegocioVinculadas);
                }
            }

            IEnumerable<UnidadeDeNegocio> unidades = from unidade in todosOsVinculos
                                                     group unidade by new { unidade.Id, unidade.Nome } into grupo
                                                     select new UnidadeDeNegocio
                                                     {
                                                         Id = grupo.Key.Id,
                                                         Nome = grupo.Key.Nome
                                                     };

            // No links at all give an empty dictionary; a unit id seen with two different names
            // makes ToDictionary throw on the duplicate key.
            this.UnidadesDeNegocio = unidades.ToDictionary(e => e.Id);
        }
    }
}
