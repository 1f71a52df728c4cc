/*
 * Holds per-client receivable rows and moves company and DORNEVO-client names between the rows and
 * two lookup dictionaries keyed by id. Normaliza reads the names on Itens and rebuilds Empresas
 * and ClientesDORNEVO from them. Denormaliza does the reverse, writing names back onto every item
 * from the dictionaries. Item is a data contract that excludes its two name properties, so only
 * ids and amounts travel with each row and the names have to come from the dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
    public class ContasAReceberPorClienteDTO {
        public List<Item> Itens { get; set; }
        public Dictionary<int, Empresa> Empresas { get; set; }
        public Dictionary<int, ClienteDORNEVO> ClientesDORNEVO { get; set; }

        [DataContract(Name = "DC210", Namespace = "")]
        public class Item {
            /// <summary>
            /// With EmitDefaultValue false, a zero id or amount and a null string are left out of
            /// the output and read back as the type's default, so zero and absent cannot be told
            /// apart.
            /// </summary>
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

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorTotal { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorVencido { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorAVencer { get; set; }

            [IgnoreDataMember]
            public string NomeDaEmpresa { get; set; }

            [IgnoreDataMember]
            public string NomeDoClienteDORNEVO { get; set; }
        }

        public class Empresa {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class ClienteDORNEVO {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// Both dictionaries are replaced, not merged, and neither step depends on the other, so
        /// their order is free. Itens must be non-null, and each item must already carry its names.
        /// </summary>
        public void Normaliza() {
            normalizaEmpresas();
            normalizaClientesDORNEVO();
        }

        /// <summary>
        /// Run after receiving. A missing id or a null IdClienteDORNEVO yields an empty name rather
        /// than an exception, but Itens, Empresas and ClientesDORNEVO must all be non-null.
        /// </summary>
        public void Denormaliza() {
            foreach (Item item in Itens) {
                item.NomeDaEmpresa = Empresas.ContainsKey(item.IdEmpresa) ? Empresas[item.IdEmpresa].Nome : string.Empty;
                item.NomeDoClienteDORNEVO = item.IdClienteDORNEVO == null ? string.Empty : ClientesDORNEVO.ContainsKey(item.IdClienteDORNEVO.Value) ? ClientesDORNEVO[item.IdClienteDORNEVO.Value].Nome : string.Empty;
            }
        }

        private void normalizaEmpresas() {
            IEnumerable<Empresa> empresas = from item in Itens
                                            group item by new {
                                                item.IdEmpresa, item.NomeDaEmpresa
                                            }
                                                into grupo
                                                select new Empresa {
                                                    Id = grupo.Key.IdEmpresa,
                                                    Nome = grupo.Key.NomeDaEmpresa
                                                };
            // Grouping on the id and name pair collapses repeated rows: three items for company 5
            // that all have the same name give one entry. If id 5 appears once with a name and
            // once with null, two groups share key 5 and ToDictionary throws ArgumentException. An
            // empty Itens gives an empty dictionary.
            Empresas = empresas.ToDictionary(e => e.Id);
        }

        /// <summary>
        /// Items without a DORNEVO client are skipped. As with companies, the same id with two
        /// different names makes ToDictionary throw.
        /// </summary>
        private void normalizaClientesDORNEVO() {
            IEnumerable<ClienteDORNEVO> clientesDORNEVO = from item in Itens
                                                  where item.IdClienteDORNEVO != null
                                                  group item by new {
                                                      // The key member is named Id explicitly because a
                                                      // member inferred from IdClienteDORNEVO.Value would
                                                      // be called Value. The where clause above keeps
                                                      // .Value from running on a null.
                                                      Id = item.IdClienteDORNEVO.Value, item.NomeDoClienteDORNEVO
                                                  }
                                                      into grupo
                                                      select new ClienteDORNEVO {
                                                          Id = grupo.Key.Id,
                                                          Nome = grupo.Key.NomeDoClienteDORNEVO
                                                      };
            ClientesDORNEVO = clientesDORNEVO.ToDictionary(c => c.Id);
        }
    }
}
