/*
 * Moves the repeated company and accounting-system names out of each export record into two lookup
 * dictionaries, so that each name is serialized once instead of once per item. Normaliza runs on
 * the sending side after Itens has been filled with names. It builds Empresas and
 * SistemasDeContabilidade and stamps each item with a hash of its system name. Denormaliza runs
 * once Itens and both dictionaries are present and copies the names back into the items by id and
 * hash. The two name properties are excluded from the contract, so they survive transfer only
 * through the dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using System.Linq;

namespace DataTransfer.DTO
{
    public class ExportacoesContabeisDTO
    {
        /// <summary>
        /// Short contract and member names keep the payload small. With EmitDefaultValue false, any
        /// member holding its type's default (0, null, default DateTime) is left out of the output.
        /// </summary>
        [DataContract(Name = "DC222", Namespace = "")]
        public class Item
        {
            private DateTime dataDeRealizacao;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeRealizacao
            {
                get { return dataDeRealizacao; }
                // Every assigned date passes through the ToUtc extension, including values set
                // during deserialization.
                set { dataDeRealizacao = value.ToUtc(); }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int HashSistemaDeContabilidade { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public BasicPeriodoDTO Periodo { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int NumeroDeLancamentos { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }

            /// <summary>
            /// Not serialized: Denormaliza rebuilds it from Empresas.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDoSistemaDeContabilidade { get; set; }
        }

        [DataContract(Name = "DC222a", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

        }

        [DataContract(Name = "DC222b", Namespace = "")]
        public class SistemaDeContabilidade
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

        }

        public List<Item> Itens { get; set; }

        public Dictionary<int, ExportacoesContabeisDTO.Empresa> Empresas { get; set; }

        public Dictionary<int, ExportacoesContabeisDTO.SistemaDeContabilidade> SistemasDeContabilidade { get; set; }


        public void Normaliza()
        {
            normalizaEmpresas();
            normalizaSistemasDeContabilidade();
        }

        public void Denormaliza()
        {
            // Throws KeyNotFoundException if an item's IdEmpresa or HashSistemaDeContabilidade has
            // no entry in the matching dictionary.
            foreach (var item in Itens)
            {
                item.NomeDaEmpresa = Empresas[item.IdEmpresa].Nome;
                item.NomeDoSistemaDeContabilidade = SistemasDeContabilidade[item.HashSistemaDeContabilidade].Nome;
            }
        }

        private void normalizaEmpresas()
        {
            // Produces one Empresa per distinct (id, name) pair. If one id appears with two
            // different names, ToDictionary receives that id twice and throws ArgumentException.
            var codigosENomesEmpresas = from item in Itens
                                        group item by new { Id = item.IdEmpresa, Nome = item.NomeDaEmpresa }
                                            into grupo
                                            select new Empresa
                                            {
                                                Id = grupo.Key.Id,
                                                Nome = grupo.Key.Nome
                                            };

            Empresas = codigosENomesEmpresas.ToDictionary(c => c.Id);
        }
        private void normalizaSistemasDeContabilidade()
        {
            // Every item needs a non-null system name here, since GetHashCode is called on it. The
            // hash overwrites any earlier value and becomes the dictionary key, so two different
            // names with equal hashes would make ToDictionary throw.
            foreach (var item in Itens)
                item.HashSistemaDeContabilidade = item.NomeDoSistemaDeContabilidade.GetHashCode();

            var sistemasDeContabilidade = from item in Itens
                                          group item by new { Hash = item.HashSistemaDeContabilidade, Nome = item.NomeDoSistemaDeContabilidade }
                                              into grupo
                                              select new SistemaDeContabilidade
                                              {
                                                  Hash = grupo.Key.Hash,
                                                  Nome = grupo.Key.Nome
                                              };

            SistemasDeContabilidade = sistemasDeContabilidade.ToDictionary(c => c.Hash);
        }
    }
}
