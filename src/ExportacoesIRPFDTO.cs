/*
 * Carries a list of IRPF export records with two lookup tables: companies keyed by id, and
 * accounting systems keyed by a hash of their name. Item keeps both names only in members marked
 * IgnoreDataMember. Normaliza builds the tables from those names and stamps each item with its
 * system hash, and Denormaliza writes the names back from the tables. The collection setters raise
 * OnPropertyChanged only when a different reference is assigned, or when null is swapped with a
 * non-null value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ExportacoesIRPFDTO: DTOBase
    {
        List<Item> itens;
        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // object.Equals on a List compares references, so two distinct lists holding the
                // same items still count as a change.
                if(Equals(itens, value))
                {
                    return;
                }

                itens = value;

                OnPropertyChanged(ks.Itens);
            }
        }

        Dictionary<int, Empresa> empresas;
        public Dictionary<int, Empresa> Empresas
        {
            get { return empresas; }
            set
            {
                if (Equals(empresas, value))
                {
                    return;
                }

                empresas = value;

                OnPropertyChanged(ks.Empresas);
            }
        }

        Dictionary<int, SistemaDeContabilidade> sistemasDeContabilidade;
        public Dictionary<int, SistemaDeContabilidade> SistemasDeContabilidade
        {
            get { return sistemasDeContabilidade; }
            set
            {
                if (Equals(sistemasDeContabilidade, value))
                {
                    return;
                }

                sistemasDeContabilidade = value;

                OnPropertyChanged(ks.SistemasDeContabilidade);
            }
        }

        [DataContract(Name = "DC223", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// EmitDefaultValue = false drops members that hold their default value. An Id of 0, a
            /// zero total or DateTime.MinValue are left out of the output and read back as
            /// defaults.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            DateTime dataDeRealizacao;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeRealizacao
            {
                get { return dataDeRealizacao; }
                // SpecifyKind only relabels the Kind and keeps the clock value, so 10:00 Local is
                // stored as 10:00 Utc with no offset applied.
                set { dataDeRealizacao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int HashSistemaDeContabilidade { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public PeriodoDTO Periodo { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int NumeroDeLancamentos { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }

            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDoSistemaDeContabilidade { get; set; }

        }

        [DataContract(Name = "DC223a", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC223b", Namespace = "")]
        public class SistemaDeContabilidade
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        public void Normaliza()
        {
            normalizaEmpresas();
            normalizaSistemasDeContabilidade();
        }

        public void Denormaliza()
        {
            // Requires Itens to be non-null and both tables to hold every IdEmpresa and
            // HashSistemaDeContabilidade that the items use. A missing key throws
            // KeyNotFoundException.
            foreach (var item in Itens)
            {
                item.NomeDaEmpresa = Empresas[item.IdEmpresa].Nome;
                item.NomeDoSistemaDeContabilidade = SistemasDeContabilidade[item.HashSistemaDeContabilidade].Nome;
            }
        }

        private void normalizaEmpresas()
        {
            // Grouping on the id-name pair gives one entry per distinct pair: items (1, Alfa), (1,
            // Alfa), (2, Beta) give {1: Alfa, 2: Beta}. If one id appears with two names, such as
            // (1, Alfa) and (1, Alfa SA), both pairs survive, and ToDictionary below throws on the
            // duplicate key 1.
            var empresasGrupos = (from item in Itens 
                          group item by new { Id = item.IdEmpresa, Nome = item.NomeDaEmpresa } into grupo
                          select new {
                              Id = grupo.Key.Id,
                              Nome = grupo.Key.Nome
                          });


            var Empresas = (from empresaGrupo in empresasGrupos
                            select new Empresa()
                            {
                                Id = empresaGrupo.Id,
                                Nome = empresaGrupo.Nome
                            });

            // The this. prefix is needed because the local query above has the same name as the
            // property. ToDictionary always returns a new instance, so the setter always raises
            // its notification.
            this.Empresas = Empresas.ToDictionary(c => c.Id);
        }

        private void normalizaSistemasDeContabilidade()
        {
            foreach (var item in Itens)
            {
                // A null system name throws here. The hash is stored on the item and also used as
                // the table key, so the two stay matched as long as Denormaliza reads this stored
                // value instead of hashing the name again.
                item.HashSistemaDeContabilidade = item.NomeDoSistemaDeContabilidade.GetHashCode();
            }
            var SistemasDeContabilidadeGrupos = (from item in Itens
                          group item by new { Hash = item.HashSistemaDeContabilidade, Nome = item.NomeDoSistemaDeContabilidade } into grupo
                          select new
                          {
                              Hash = grupo.Key.Hash,
                              Nome = grupo.Key.Nome
                          });

            var SistemasDeContabilidade = (from item in SistemasDeContabilidadeGrupos
                          
                            select new SistemaDeContabilidade()
                            {
                                Hash = item.Hash,
                                Nome = item.Nome
                            });

            // Two different names whose hash codes collide form two groups with the same key, and
            // ToDictionary throws on the duplicate.
            this.SistemasDeContabilidade = SistemasDeContabilidade.ToDictionary(c => c.Hash);
        }
    }
}
