/*
 * Carries a list of requisition items together with lookup dictionaries of companies, users, cost
 * centres, business units and fixed-asset items that those items reference. Normaliza builds the
 * dictionaries from the names and objects held on each item. Denormaliza does the reverse, writing
 * names and objects back onto each item by id. The nested types are data contracts with short
 * member names, and their descriptive fields are marked IgnoreDataMember, so a serialized item
 * carries ids while each shared record lives once in its dictionary. Denormaliza needs Itens and
 * the dictionaries filled, for example by an earlier Normaliza.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class RequisicoesDeComprasDTO
    {
        /// <summary>
        /// EmitDefaultValue = false leaves out members that hold their type's default (0, null,
        /// false), so those members come back as defaults when read; for example,
        /// IsCompraEncerradaManualmente set to false is never written.
        /// </summary>
        [DataContract(Namespace = "", Name = "DC219")]
        public class Item
        {
            /// <summary>
            /// Backing fields for the date properties, whose setters store the ToUtc result instead
            /// of the value given.
            /// </summary>
            private DateTime data;
            private DateTime? dataDaUltimaEntrega;
            private DateTime? dataDaUltimaOrdem;
            private DateTime? dataAprovacao;
            private DateTime? dataUltimaAlteracao;

            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int IdRequisicao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public DateTime Data
            {
                get
                {
                    return data;
                }
                set
                {
                    // The getter returns this converted value, not the one assigned; because the
                    // member is a data contract property, the conversion also applies when a
                    // serializer fills it.
                    data = value.ToUtc();
                }
            }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public string Titulo { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public int IdEmpresa { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "E")]
            public int IdUsuario { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "F")]
            public String SituacaoDaRequisicao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "G")]
            public String SituacaoDaCompra { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "H")]
            public String SituacaoDaEntrega { get; set; }

            /// <summary>
            /// The counts are nullable, so null stays distinct from zero and is omitted when
            /// serialized.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "J")]
            public int? NumeroDeItens { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "K")]
            public int? NumeroDeItensComPrioridadeAlta { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "L")]
            public int? NumeroDeArquivos { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "M")]
            public string NomeDoSolicitante { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "N")]
            public bool IsCompraEncerradaManualmente { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "O")]
            public DateTime? DataDaUltimaEntrega
            {
                get
                {
                    return dataDaUltimaEntrega;
                }
                set
                {
                    dataDaUltimaEntrega = value.ToUtc();
                }
            }

            [DataMember(EmitDefaultValue = false, Name = "P")]
            public DateTime? DataDaUltimaOrdem
            {
                get
                {
                    return dataDaUltimaOrdem;
                }
                set
                {
                    dataDaUltimaOrdem = value.ToUtc();
                }
            }

            /// <summary>
            /// Serialized entries carry only IdItemDeImobilizado; code and description are filled
            /// in by Denormaliza from ItensDeImobilizado.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "Q")]
            public List<ItemDeImobilizadoVinculado> ItensDeImobilizadoVinculados { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "R")]
            public string NomeDoUsuarioAprovador { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "S")]
            public DateTime? DataAprovacao
            {
                get
                {
                    return dataAprovacao;
                }
                set
                {
                    dataAprovacao = value.ToUtc();
                }
            }

            [DataMember(EmitDefaultValue = false, Name = "T")]
            public DateTime? DataUltimaAlteracao
            {
                get
                {
                    return dataUltimaAlteracao;
                }
                set
                {
                    dataUltimaAlteracao = value.ToUtc();
                }
            }

            [DataMember(EmitDefaultValue = false, Name = "U")]
            public bool IsAlteracaoPermitidaAposAprovacao { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "V")]
            public string ComentariosDoAvaliador { get; set; }

            /// <summary>
            /// Denormaliza resolves this id against CentrosDeCustos, whose keys come from
            /// CentroDeCusto.Id in normalizaCentrosDeCustos, so the two must agree for the object
            /// to be restored.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "X")]
            public int? IdCentroDeCusto { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "Y")]
            public int? IdUnidadeDeNegocio { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "Z")]
            public String Tag1 { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "AA")]
            public string NomeDoUsuarioCriador { get; set; }

            /// <summary>
            /// The members from here on are not serialized. Denormaliza sets NomeDaEmpresa,
            /// NomeDoUsuario, CentroDeCusto and UnidadeDeNegocio, and Normaliza reads them; this
            /// class does not touch the counts.
            /// </summary>
            [IgnoreDataMember]
            public int? NumeroDeItensNaoAprovados { get; set; }

            [IgnoreDataMember]
            public int? NumeroDeItensTotalmenteAprovados { get; set; }

            [IgnoreDataMember]
            public int? NumeroDeItensNaoRecebidos { get; set; }

            [IgnoreDataMember]
            public int? NumeroDeItensTotalmenteRecebidos { get; set; }

            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDoUsuario { get; set; }

            [IgnoreDataMember]
            public CentroDeCustoDTO CentroDeCusto { get; set; }

            [IgnoreDataMember]
            public UnidadeDeNegocioDTO UnidadeDeNegocio { get; set; }
        }

        [DataContract(Namespace = "", Name = "DC219a")]
        public class ItemDeImobilizadoVinculado
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int IdItemDeImobilizado { get; set; }

            [IgnoreDataMember]
            public string CodigoDeFrota { get; set; }

            [IgnoreDataMember]
            public string Descricao { get; set; }

            /// <summary>
            /// Not set anywhere in this class; normalizaItensDeImobilizado replaces the linked
            /// objects with new ones that leave it at 0.
            /// </summary>
            [IgnoreDataMember]
            public int IdRequisicao { get; set; }

            /// <summary>
            /// Not a data member, so it is only computed on read. Example: code "F1" and
            /// description "Pá" give "F1 - Pá"; a null or empty code gives just the description.
            /// </summary>
            public string CodigoEDescricao
            {
                get
                {
                    if (!String.IsNullOrEmpty(CodigoDeFrota))
                    {
                        return CodigoDeFrota + " - " + Descricao;
                    }
                    return Descricao;
                }
            }
        }

        [DataContract(Namespace = "", Name = "DC219b")]
        public class Empresa
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public String Nome { get; set; }
        }

        [DataContract(Namespace = "", Name = "DC219c")]
        public class Usuario
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string Nome { get; set; }
        }

        [DataContract(Namespace = "", Name = "DC219d")]
        public class CentroDeCustoDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public String Nome { get; set; }
        }

        [DataContract(Namespace = "", Name = "DC219e")]
        public class UnidadeDeNegocioDTO
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public String Nome { get; set; }
        }

        [DataContract(Namespace = "", Name = "DC219f")]
        public class ItemDeImobilizado
        {
            [DataMember(EmitDefaultValue = false, Name = "A")]
            public int Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public string CodigoDeFrota { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public string Descricao { get; set; }
        }

        public List<Item> Itens { get; set; }

        /// <summary>
        /// Keyed by id; filled by Normaliza and read by Denormaliza.
        /// </summary>
        public Dictionary<int, Empresa> Empresas { get; set; }

        public Dictionary<int, Usuario> Usuarios { get; set; }

        public Dictionary<int, CentroDeCustoDTO> CentrosDeCustos { get; set; }

        public Dictionary<int, UnidadeDeNegocioDTO> UnidadesDeNegocios { get; set; }

        public Dictionary<int, ItemDeImobilizado> ItensDeImobilizado { get; set; }

        public void Normaliza()
        {
            // Each step reads Itens on its own; only normalizaItensDeImobilizado rewrites the
            // items, by replacing their linked-asset lists.
            normalizaEmpresas();
            normalizaCentrosDeCustos();
            normalizaUnidadesDeNegocios();
            normalizaUsuarios();
            normalizaItensDeImobilizado();
        }

        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                // The indexer throws KeyNotFoundException when the company or user id has no
                // entry. The cost centre and business unit lookups below fall back to null
                // instead.
                item.NomeDaEmpresa = Empresas[item.IdEmpresa].Nome;
                item.NomeDoUsuario = Usuarios[item.IdUsuario].Nome;

                item.CentroDeCusto = item.IdCentroDeCusto.HasValue && CentrosDeCustos.ContainsKey(item.IdCentroDeCusto.Value) ? CentrosDeCustos[item.IdCentroDeCusto.Value] : null;

                item.UnidadeDeNegocio = item.IdUnidadeDeNegocio.HasValue && UnidadesDeNegocios.ContainsKey(item.IdUnidadeDeNegocio.Value) ? UnidadesDeNegocios[item.IdUnidadeDeNegocio.Value] : null;
                
                // A null list is skipped; otherwise every linked id must be a key of
                // ItensDeImobilizado, or the indexer throws.
                if (item.ItensDeImobilizadoVinculados != null) {
                    foreach (var itemVinculado in item.ItensDeImobilizadoVinculados)
                    {
                        var itemImobilizado = ItensDeImobilizado[itemVinculado.IdItemDeImobilizado];
                        itemVinculado.CodigoDeFrota = itemImobilizado.CodigoDeFrota;
                        itemVinculado.Descricao = itemImobilizado.Descricao;
                    }
                }
            }
        }

        private void normalizaEmpresas()
        {
            // Grouping by the (id, name) pair collapses repeated companies: items (1,"A"), (1,"A")
            // and (2,"B") give {1: A, 2: B}. One id seen with two different names gives two groups
            // with the same Id, and ToDictionary then throws ArgumentException.
            var empresas = (from item in Itens group item by new { item.IdEmpresa, item.NomeDaEmpresa } into grupo select new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
            Empresas = empresas.ToDictionary(c => c.Id);
        }

        private void normalizaCentrosDeCustos()
        {
            // Starts a fresh dictionary on each call. The first object met for each Id is kept,
            // and later ones with that Id are ignored. Items without a CentroDeCusto add nothing.
            CentrosDeCustos = new Dictionary<int, CentroDeCustoDTO>();
            foreach (var item in Itens)
            {
                if (item.CentroDeCusto != null && !CentrosDeCustos.ContainsKey(item.CentroDeCusto.Id))
                {
                    CentrosDeCustos.Add(item.CentroDeCusto.Id, item.CentroDeCusto);
                }
            }
        }

        private void normalizaUnidadesDeNegocios()
        {
            // Follows the same rule as for cost centres: a fresh dictionary, the first object per
            // Id wins, and null entries are skipped.
            UnidadesDeNegocios = new Dictionary<int, UnidadeDeNegocioDTO>();
            foreach (var item in Itens)
            {
                if (item.UnidadeDeNegocio != null && !UnidadesDeNegocios.ContainsKey(item.UnidadeDeNegocio.Id))
                {
                    UnidadesDeNegocios.Add(item.UnidadeDeNegocio.Id, item.UnidadeDeNegocio);
                }
            }
        }

        private void normalizaUsuarios()
        {
            // Uses the same grouping as for companies, with the same outcome when one user id
            // appears with two names.
            var usuarios = (from item in Itens group item by new { item.IdUsuario, item.NomeDoUsuario } into grupo select new Usuario { Id = grupo.Key.IdUsuario, Nome = grupo.Key.NomeDoUsuario });
            Usuarios = usuarios.ToDictionary(c => c.Id);
        }

        private void normalizaItensDeImobilizado()
        {
            ItensDeImobilizado = new Dictionary<int, ItemDeImobilizado>();
            foreach (var item in Itens)
            {
                if (item.ItensDeImobilizadoVinculados != null)
                {
                    // Regrouping by code, description and id drops exact repeats within one item's
                    // list; for example, two links to asset 7 with equal code and description
                    // become one. The new objects copy only those three values.
                    var itensVinculados = (from itemVinculado in item.ItensDeImobilizadoVinculados group itemVinculado by new { itemVinculado.CodigoDeFrota, itemVinculado.Descricao, itemVinculado.IdItemDeImobilizado } into grupo select new ItemDeImobilizadoVinculado { CodigoDeFrota = grupo.Key.CodigoDeFrota, Descricao = grupo.Key.Descricao, IdItemDeImobilizado = grupo.Key.IdItemDeImobilizado });
                    // The item's list is replaced by these new objects, so the item no longer
                    // holds the old ones.
                    item.ItensDeImobilizadoVinculados = itensVinculados.ToList();


                    foreach (var itemVinculado in item.ItensDeImobilizadoVinculados)
                    {
                        // The first code and description met for each asset id go into the
                        // dictionary. Later items with the same id keep their own values on the
                        // item but do not change the dictionary entry.
                        if (!ItensDeImobilizado.ContainsKey(itemVinculado.IdItemDeImobilizado))
                        {
                            var itemImobilizado = new ItemDeImobilizado
                            {
                                CodigoDeFrota = itemVinculado.CodigoDeFrota,
                                Descricao = itemVinculado.Descricao,
                                Id = itemVinculado.IdItemDeImobilizado
                            };
                            ItensDeImobilizado.Add(itemImobilizado.Id, itemImobilizado);
                        }
                    }
                }
            }
        }
    }
}
