/*
 * Carries accounting entries together with a lookup of the companies they belong to. Normaliza
 * builds the Empresas map from the id and name found on each entry. Denormaliza does the reverse
 * and writes each entry's name back from that map. NomeDaEmpresa is excluded from the entry
 * contract, so the name has to be restored through the map on the receiving side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class LancamentosContabeisDTO
    {
        public List<Lancamento> Lancamentos { get; set; }

        // Neste campo, são enviadas as empresas agregadas uma única vez.
        // Para cada lançamento, deve conter os campos IdEmpresa e NomeDaEmpresa, sendo que IdEmpresa deve corresponder
        // a um campo Id na lista de empresas aqui contida, assim como NomeDaEmpresa deve corresponder ao Nome.
        public Dictionary<int, Empresa> Empresas { get; set; }

        public void Normaliza()
        {
            // Grouping uses the id and name pair. If the same IdEmpresa appears with two different
            // names, it forms two groups with the same key, and ToDictionary throws an
            // ArgumentException.
            var empresas = Lancamentos.GroupBy(lancamento => new {lancamento.IdEmpresa, lancamento.NomeDaEmpresa})
                .Select(grupo => new Empresa {Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa});

            Empresas = empresas.ToDictionary(e => e.Id);
        }

        public void Denormaliza()
        {
            // Needs Lancamentos and Empresas to be non-null. An IdEmpresa with no entry in the map
            // throws a KeyNotFoundException.
            foreach (var lancamento in Lancamentos)
                lancamento.NomeDaEmpresa = Empresas[lancamento.IdEmpresa].Nome;
        }

        [DataContract(Name = "DC239", Namespace = "")]
        public class Lancamento
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            private DateTime? dataReferencia;

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime? DataReferencia
            {
                get => dataReferencia;
                // ToUtc is applied to the nullable value on each assignment, including one made
                // during deserialization.
                set => dataReferencia = value.ToUtc();
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Origem { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdOrigem { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Historico { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? Valor { get; set; }

            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }
        }

        public class Empresa
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }
    }
}
