/*
 * Holds receivables rows per client and department, and can shrink them for transfer and rebuild
 * them afterwards. Normaliza replaces each department name with its string hash code and gathers
 * the company, DORNEVO client and department names into dictionaries keyed by id or hash. The Item
 * contract serializes only ids, the hash and amounts, and leaves out every name. Denormaliza runs
 * on the receiving side after Itens and the three dictionaries are set, and copies the names back
 * into each row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ContasAReceberPorDepartamentoDTO
    {
        #region | Classes |

        /// <summary>
        /// Short contract and member names keep the payload small; with EmitDefaultValue false,
        /// zero amounts and null ids are left out and read back as the same defaults.
        /// </summary>
        [DataContract(Name = "DC215", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdCliente { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoCliente { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CnpjDoCliente { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CpfDoCliente { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdClienteDORNEVO { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? HashDoDepartamento { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorVencido { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorAVencer { get; set; }
            
            /// <summary>
            /// These three names are not serialized: Normaliza reads them to build the
            /// dictionaries, and Denormaliza writes them back.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }
            [IgnoreDataMember]
            public string NomeDoClienteDORNEVO { get; set; }
            [IgnoreDataMember]
            public string NomeDoDepartamento { get; set; }
        }

        public class Empresa
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class ClienteDORNEVO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Departamento
        {
            public int Hash { get; set; }
            public string Nome { get; set; }
        }

        #endregion

        public List<Item> Itens { get; set; }
        public Dictionary<int, Empresa> Empresas { get; set; }
        public Dictionary<int, ClienteDORNEVO> ClientesDORNEVO { get; set; }
        public Dictionary<int, Departamento> Departamentos { get; set; }
        
        /// <summary>
        /// Hashes must be assigned first, because normalizaDepartamentos filters, groups and keys
        /// on HashDoDepartamento rather than on the name.
        /// </summary>
        public void Normaliza()
        {
            atribuiHashes();
            normalizaEmpresas();
            normalizaClientesDORNEVO();
            normalizaDepartamentos();
        }
        /// <summary>
        /// Needs Itens and all three dictionaries to be non-null. A company or DORNEVO client id
        /// missing from its dictionary gives an empty string, while a missing or null department
        /// hash gives null.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.NomeDaEmpresa = Empresas.ContainsKey(item.IdEmpresa) ? Empresas[item.IdEmpresa].Nome : string.Empty;
                item.NomeDoClienteDORNEVO = !item.IdClienteDORNEVO.HasValue ? string.Empty : ClientesDORNEVO.ContainsKey(item.IdClienteDORNEVO.Value) ? ClientesDORNEVO[item.IdClienteDORNEVO.Value].Nome : string.Empty;
                item.NomeDoDepartamento = !item.HashDoDepartamento.HasValue ? null : Departamentos.ContainsKey(item.HashDoDepartamento.Value) ? Departamentos[item.HashDoDepartamento.Value].Nome : null;
            }
        }
        /// <summary>
        /// A row with a null department name gets a null hash, so normalizaDepartamentos leaves it
        /// out and Denormaliza restores null.
        /// </summary>
        private void atribuiHashes()
        {
            foreach (var item in Itens)
                item.HashDoDepartamento = item.NomeDoDepartamento != null ? item.NomeDoDepartamento.GetHashCode() : default(int?);
        }

        private void normalizaEmpresas()
        {
            // Grouping is on the id and name together, so one IdEmpresa seen with two different
            // names yields two entries and ToDictionary throws ArgumentException on the duplicate
            // key.
            var empresas = Itens.GroupBy(item => new { item.IdEmpresa, item.NomeDaEmpresa }).Select(grupo => new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
            Empresas = empresas.ToDictionary(e => e.Id);
        }

        private void normalizaClientesDORNEVO()
        {
            // Rows without a DORNEVO id are skipped; the same duplicate-key rule applies when one
            // id carries different names.
            var clientesDORNEVO = Itens.Where(item => item.IdClienteDORNEVO.HasValue).GroupBy(item => new { Id = item.IdClienteDORNEVO.Value, item.NomeDoClienteDORNEVO }).Select(grupo => new ClienteDORNEVO { Id = grupo.Key.Id, Nome = grupo.Key.NomeDoClienteDORNEVO });
            ClientesDORNEVO = clientesDORNEVO.ToDictionary(c => c.Id);
        }

        private void normalizaDepartamentos()
        {
            // Two different names with the same hash code would also collide on the key and make
            // ToDictionary throw.
            var departamentos = Itens.Where(item => item.HashDoDepartamento.HasValue).GroupBy(item => new { Hash = item.HashDoDepartamento.Value, item.NomeDoDepartamento }).Select(grupo => new Departamento { Hash = grupo.Key.Hash, Nome = grupo.Key.NomeDoDepartamento });
            Departamentos = departamentos.ToDictionary(e => e.Hash);
        }
    }
}
