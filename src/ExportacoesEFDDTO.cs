/*
 * Carries a list of export records in a compact data-contract form, where each Item refers to its
 * state registration and company by id and keeps their number and name out of the contract.
 * Normaliza builds two dictionaries keyed by id from the names the items still carry, and
 * Denormaliza writes those names back into every item from the dictionaries. Normaliza must
 * therefore run while the items hold the names, and Denormaliza only once both dictionaries are
 * filled.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
    public class ExportacoesEFDDTO {
        /// <summary>
        /// The short names "A" to "G" are what the serialized output carries.
        /// EmitDefaultValue=false omits members at their default value, so an Id of 0, a null code,
        /// IsIncluirBlocoK false or a default DateTime are not written at all.
        /// </summary>
        [DataContract(Name = "DC243", Namespace = "")]
        public class Item {
            private DateTime dataDeRealizacao;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeRealizacao {
                get => this.dataDeRealizacao;
                // A data contract serializer fills DataMember properties through their setters, so
                // deserialized dates also pass through ToUtc.
                set => this.dataDeRealizacao = value.ToUtc();
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoFinalidade { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdInscricaoEstadual { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public BasicPeriodoDTO Periodo { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public bool IsIncluirBlocoK { get; set; }

            /// <summary>
            /// These two members are not part of the contract; after deserialization they are empty
            /// until Denormaliza copies them back from the dictionaries.
            /// </summary>
            [IgnoreDataMember]
            public string NumeroInscricaoEstadual { get; set; }

            [IgnoreDataMember]
            public string RazaoSocialEmpresa { get; set; }
        }

        [DataContract(Name = "DC243a", Namespace = "")]
        public class InscricaoEstadual {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }
        }

        [DataContract(Name = "DC243b", Namespace = "")]
        public class Empresa {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string RazaoSocial { get; set; }
        }

        public List<Item> Itens { get; set; }
        public Dictionary<int, InscricaoEstadual> InscricoesEstaduais { get; set; }
        public Dictionary<int, Empresa> Empresas { get; set; }

        public void Normaliza() {
            this.normalizaInscricoesEstaduais();
            this.normalizaEmpresas();
        }

        public void Denormaliza() {
            foreach (var item in this.Itens) {
                // The indexers throw KeyNotFoundException when an item's id has no entry, and a
                // null Itens or dictionary throws NullReferenceException.
                item.NumeroInscricaoEstadual = this.InscricoesEstaduais[item.IdInscricaoEstadual].Numero;
                item.RazaoSocialEmpresa = this.Empresas[item.IdEmpresa].RazaoSocial;
            }
        }

        private void normalizaInscricoesEstaduais() {
            // Grouping by the pair yields one group per distinct id and number; a null Itens makes
            // GroupBy throw ArgumentNullException.
            var inscricoesEstaduais = this.Itens
                .GroupBy(item => new { item.IdInscricaoEstadual, item.NumeroInscricaoEstadual })
                .Select(grupo => new InscricaoEstadual() {
                    Id = grupo.Key.IdInscricaoEstadual,
                    Numero = grupo.Key.NumeroInscricaoEstadual,
                });

            // ToDictionary throws ArgumentException when one id appears with two different
            // numbers, for example items (5,"A1") and (5,"B2") form two groups that are both keyed
            // 5.
            this.InscricoesEstaduais = inscricoesEstaduais.ToDictionary(c => c.Id);
        }

        private void normalizaEmpresas() {
            var empresas = this.Itens
                .GroupBy(item => new { item.IdEmpresa, item.RazaoSocialEmpresa })
                .Select(grupo => new Empresa() {
                    Id = grupo.Key.IdEmpresa,
                    RazaoSocial = grupo.Key.RazaoSocialEmpresa,
                });

            // Follows the same rule as the registrations: an IdEmpresa that appears with two
            // different RazaoSocialEmpresa values makes ToDictionary throw ArgumentException.
            this.Empresas = empresas.ToDictionary(c => c.Id);
        }
    }
}
