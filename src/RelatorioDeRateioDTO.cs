/*
 * Holds cost-allocation rows and moves each row's descriptive data between the rows and three
 * id-keyed lookup tables. Item marks its names and business-unit id IgnoreDataMember, so a
 * data-contract serializer writes only ids and amounts. Normaliza gathers the distinct companies,
 * cost centers and accounts from filled rows into Empresas, CentrosDeCustos and Contas.
 * Denormaliza then copies them back onto each row by id, which needs every row's ids present in
 * the tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class RelatorioDeRateioDTO
    {
        public List<Item> Itens { get; set; }

        public Dictionary<int, Empresa> Empresas { get; set; }

        public Dictionary<int, CentroDeCusto> CentrosDeCustos { get; set; }

        public Dictionary<int, Conta> Contas { get; set; }

        /// <summary>
        /// Each step reads only Itens and overwrites one table, so their order does not matter; a
        /// null Itens makes GroupBy throw ArgumentNullException.
        /// </summary>
        public void Normaliza()
        {
            normalizaEmpresas();

            normalizaCentrosDeCustos();

            normalizaContas();
        }

        public void Denormaliza()
        {
            // Throws NullReferenceException if Itens or a table is null, and KeyNotFoundException
            // when a row's id has no entry in the matching table.
            foreach (Item item in Itens)
            {
                item.NomeDaEmpresa = Empresas[item.IdEmpresa].Nome;
                item.NomeDoCentroDeCusto = CentrosDeCustos[item.IdCentroDeCusto].Nome;
                // The business-unit id lives on the cost-center entry, so it is restored from
                // there rather than from the row.
                item.IdUnidadeDeNegocio = CentrosDeCustos[item.IdCentroDeCusto].IdUnidadeDeNegocio;
                item.CodigoReduzidoDaConta = Contas[item.IdConta].CodigoReduzido;
                item.NomeDaConta = Contas[item.IdConta].Nome;
                item.ClassificacaoDaConta = Contas[item.IdConta].Classificacao;
            }
        }

        private void normalizaEmpresas()
        {
            // Grouping on id plus name yields one entry per distinct pair: rows (1, A), (1, A),
            // (2, B) give companies 1 and 2. If id 1 also appears with name C, two groups share
            // key 1 and ToDictionary throws ArgumentException.
            var empresas = Itens.GroupBy(item => new
            {
                item.IdEmpresa,
                item.NomeDaEmpresa
            })
            .Select(grupo => new Empresa
            {
                Id = grupo.Key.IdEmpresa,
                Nome = grupo.Key.NomeDaEmpresa
            });

            // The query runs here; an empty Itens gives an empty dictionary, not null.
            Empresas = empresas.ToDictionary(c => c.Id);
        }

        private void normalizaCentrosDeCustos()
        {
            // The business-unit id is part of the key, so a cost center seen with two different
            // unit ids also produces a duplicate key.
            var centrosDeCustos = Itens.GroupBy(item => new
            {
                item.IdCentroDeCusto,
                item.IdUnidadeDeNegocio,
                item.NomeDoCentroDeCusto
            })
            .Select(grupo => new CentroDeCusto
            {
                Id = grupo.Key.IdCentroDeCusto,
                IdUnidadeDeNegocio = grupo.Key.IdUnidadeDeNegocio,
                Nome = grupo.Key.NomeDoCentroDeCusto
            });

            CentrosDeCustos = centrosDeCustos.ToDictionary(c => c.Id);
        }

        private void normalizaContas()
        {
            // All four account fields form the key, so any disagreement among rows for one IdConta
            // fails the same way.
            var contas = Itens.GroupBy(item => new
            {
                item.IdConta,
                item.CodigoReduzidoDaConta,
                item.NomeDaConta,
                item.ClassificacaoDaConta
            })
            .Select(grupo => new Conta
            {
                Id = grupo.Key.IdConta,
                CodigoReduzido = grupo.Key.CodigoReduzidoDaConta,
                Nome = grupo.Key.NomeDaConta,
                Classificacao = grupo.Key.ClassificacaoDaConta
            });

            Contas = contas.ToDictionary(c => c.Id);
        }

        [DataContract(Name = "DC193", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A")]
            public int IdEmpresa { get; set; }
            [DataMember(Name = "B")]
            public int IdCentroDeCusto { get; set; }
            [DataMember(Name = "C")]
            public int IdConta { get; set; }
            [DataMember(Name = "D")]
            public decimal Debitos { get; set; }
            [DataMember(Name = "E")]
            public decimal CreditosDeRateio { get; set; }
            [DataMember(Name = "F")]
            public decimal OutrosCreditos { get; set; }
            [IgnoreDataMember]
            public string ClassificacaoDaConta { get; set; }
            [IgnoreDataMember]
            public int CodigoReduzidoDaConta { get; set; }
            [IgnoreDataMember]
            public string NomeDaConta { get; set; }
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }
            [IgnoreDataMember]
            public string NomeDoCentroDeCusto { get; set; }
            [IgnoreDataMember]
            public int? IdUnidadeDeNegocio { get; set; }
            /// <summary>
            /// Has no DataMember attribute and is computed on read: Debitos 100, CreditosDeRateio
            /// 30 and OutrosCreditos 20 give 50, and the result can be negative.
            /// </summary>
            public decimal SaldoARatear { get { return Debitos - CreditosDeRateio - OutrosCreditos; } }
        }

        /// <summary>
        /// Lookup-table entries keyed by Id; member names restart at A within each contract.
        /// </summary>
        [DataContract(Name = "DC193a", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }
            [DataMember(Name = "B")]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC193b", Namespace = "")]
        public class CentroDeCusto
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }
            [DataMember(Name = "B")]
            public string Nome { get; set; }
            [DataMember(Name = "C")]
            public int? IdUnidadeDeNegocio { get; set; }
        }

        [DataContract(Name = "DC193c", Namespace = "")]
        public class Conta
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }
            [DataMember(Name = "B")]
            public int CodigoReduzido { get; set; }
            [DataMember(Name = "C")]
            public string Nome { get; set; }
            [DataMember(Name = "D")]
            public string Classificacao { get; set; }
        }
    }
}
