/*
 * Carries a list of invoices plus three Id-keyed maps of companies, clients and crop years, and
 * converts between two shapes of the same data. Normaliza collects the distinct Id/name pairs from
 * the invoices into the maps, and Denormaliza writes the names from the maps back onto each
 * invoice. Fatura's name properties are left out of its data contract, while Empresa, Cliente and
 * AnoAgricola carry Id and Nome, so the names can be kept once in the maps instead of on every
 * invoice. Both methods read Faturas, so it must be set first, and Denormaliza also needs the
 * three maps to be filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FaturasDTO
    {
        //With maps
        public List<Fatura> Faturas { get; set; }
        public Dictionary<int, Empresa> Empresas { get; set; }
        public Dictionary<int, Cliente> Clientes { get; set; }
        public Dictionary<int, AnoAgricola> AnosAgricolas { get; set; }

        /// <summary>
        /// Replaces all three maps each time it runs; any earlier contents are dropped.
        /// </summary>
        public void Normaliza()
        {
            normalizaEmpresas();
            normalizaClientes();
            normalizaAnosAgricolas();
        }

        /// <summary>
        /// Each invoice's ids must all be keys in the maps, or the indexer throws
        /// KeyNotFoundException; running Normaliza on the same list first satisfies this.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var fatura in Faturas)
            {
                fatura.NomeDaEmpresa = Empresas[fatura.IdEmpresa].Nome;
                fatura.NomeDoCliente = Clientes[fatura.IdCliente].Nome;
                fatura.NomeDoAnoAgricola = AnosAgricolas[fatura.IdAnoAgricola].Nome;
            }
        }

        private void normalizaEmpresas()
        {
            // Groups by the Id and name together, so an id that appears with two names becomes two
            // Empresa entries with the same Id. For example, invoices (IdEmpresa 5, "A") and (5,
            // "B") give two entries with Id 5, and ToDictionary below throws ArgumentException.
            var empresas = Faturas.GroupBy(fatura => new { fatura.IdEmpresa, fatura.NomeDaEmpresa })
                                  .Select(grupo => new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });

            Empresas = empresas.ToDictionary(c => c.Id);
        }

        private void normalizaClientes()
        {
            // Same pairing rule as for companies: one IdCliente seen with two different names
            // makes ToDictionary throw on the repeated key.
            var clientes = Faturas.GroupBy(fatura => new { fatura.IdCliente, fatura.NomeDoCliente })
                                  .Select(grupo => new Cliente { Id = grupo.Key.IdCliente, Nome = grupo.Key.NomeDoCliente });

            Clientes = clientes.ToDictionary(c => c.Id);
        }

        private void normalizaAnosAgricolas()
        {
            // Same pairing rule: a crop-year id seen with two different names makes ToDictionary
            // throw on the repeated key.
            var anosAgricolas = Faturas.GroupBy(fatura => new { fatura.IdAnoAgricola, fatura.NomeDoAnoAgricola })
                                       .Select(grupo => new AnoAgricola { Id = grupo.Key.IdAnoAgricola, Nome = grupo.Key.NomeDoAnoAgricola });

            AnosAgricolas = anosAgricolas.ToDictionary(c => c.Id);
        }


        /// <summary>
        /// The one-letter member names keep the serialized form short. With EmitDefaultValue false,
        /// zero ids and amounts, null lists and the default date are left out of the output.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "DC227", Namespace = "")]
        public class Fatura
        {
            private DateTime dataDeEmissao;


            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeEmissao
            {
                get { return dataDeEmissao; }
                // Marks the value as Utc without converting it, so a local 10:00 stays 10:00 and
                // only its Kind changes.
                set { dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal ValorTotalBruto { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal ValorTotalLiquido { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdCliente { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "H", EmitDefaultValue = false)]
            public List<string> FormasDeCobranca { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "I", EmitDefaultValue = false)]
            public List<Produto> Produtos { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "J", EmitDefaultValue = false)]
            public List<DateTime> Vencimentos { get; set; }

            /// <summary>
            /// Outside the data contract; filled by Denormaliza from Empresas and read by
            /// normalizaEmpresas.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoCliente { get; set; }

            [System.Runtime.Serialization.IgnoreDataMember]
            public string NomeDoAnoAgricola { get; set; }

            /// <summary>
            /// Also outside the contract, and neither Normaliza nor Denormaliza reads or sets it.
            /// </summary>
            [System.Runtime.Serialization.IgnoreDataMember]
            public string TipoDeFatura { get; set; }
        }

        [System.Runtime.Serialization.DataContract(Name = "DC227a", Namespace = "")]
        public class Empresa
        {
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [System.Runtime.Serialization.DataContract(Name = "DC227b", Namespace = "")]
        public class Cliente
        {
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [System.Runtime.Serialization.DataContract(Name = "DC227c", Namespace = "")]
        public class AnoAgricola
        {
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [System.Runtime.Serialization.DataContract(Name = "DC227d", Namespace = "")]
        public class Produto
        {
            [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
            public string NomeDoProduto { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }
        }
    }
}
