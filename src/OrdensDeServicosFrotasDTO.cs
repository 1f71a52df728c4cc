/*
 * Carries fleet service orders across a data contract and keeps repeated client and supplier text
 * out of each order. Each Ordem holds its client and supplier names, but those four fields are
 * marked IgnoreDataMember, so they travel only through the Clientes and Fornecedores dictionaries.
 * The sender fills the names on every order and calls Normaliza, which rebuilds both dictionaries
 * from Ordens. The receiver calls Denormaliza, which copies the names back onto each order by id.
 * Ordens must be set before either call, and Denormaliza also needs both dictionaries.
 */
namespace DataTransfer.DTO
{
    using Infra.TypeExtension;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    public class OrdensDeServicosFrotasDTO
    {
        /// <summary>
        /// Members use one-letter wire names with EmitDefaultValue false. Null, zero and
        /// DateTime.MinValue values are therefore left out of the payload and come back as the same
        /// defaults, so a PercentagemDeRebatePecas of 0 is not written at all.
        /// </summary>
        [DataContract(Name = "DC205", Namespace = "")]
        public class Ordem
        {
            /// <summary>
            /// Backing fields for the three date properties. Each setter stores the result of the
            /// ToUtc extension from Infra.TypeExtension instead of the raw value, and each getter
            /// returns the stored value unchanged.
            /// </summary>
            private DateTime dataDaEntrada;
            private DateTime? dataEHoraDaNotificacao;
            private DateTime? dataEHoraDaAnexacao;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int NumeroDaOS { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? Medicao { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? NumeroDoOrcamento { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataDaEntrada
            {
                get
                {
                    return this.dataDaEntrada;
                }

                set
                {
                    this.dataDaEntrada = value.ToUtc();
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdCliente { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdFornecedor { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string SituacaoOS { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string PlacaOuIdentificacao { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal? ValorBrutoOS { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal? ValorLiquidoOS { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal? ValorBrutoNotas { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal? ValorLiquidoNotas { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal PercentagemDeRebatePecas { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal PercentagemDeRebateServicos { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal? ValorIntegrado { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int NumeroDePendencias { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public DateTime? DataEHoraDaNotificacao
            {
                get
                {
                    return this.dataEHoraDaNotificacao;
                }

                set
                {
                    this.dataEHoraDaNotificacao = value.ToUtc();
                }
            }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public DateTime? DataEHoraDaAnexacao
            {
                get
                {
                    return this.dataEHoraDaAnexacao;
                }

                set
                {
                    this.dataEHoraDaAnexacao = value.ToUtc();
                }
            }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public string NomeDoDepartamento { get; set; }

            /// <summary>
            /// Not serialized: these four names are carried once per id in Clientes and
            /// Fornecedores and restored by Denormaliza.
            /// </summary>
            [IgnoreDataMember]
            public string NomeFantasiaDoCliente { get; set; }
            [IgnoreDataMember]
            public string NomeDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string NomeFantasiaDoFornecedor { get; set; }

            [IgnoreDataMember]
            public string CnpjDoFornecedor { get; set; }

            /// <summary>
            /// Copies every property of origem onto destino, including the four names left out of
            /// serialization. The dates pass through their setters, so ToUtc runs on them again.
            /// The attachment date is read from its backing field, which its getter returns as is,
            /// so the result is the same as reading the property. A null argument throws
            /// NullReferenceException.
            /// </summary>
            public static void Copia(Ordem origem, Ordem destino)
            {
                destino.CnpjDoFornecedor = origem.CnpjDoFornecedor;
                destino.DataDaEntrada = origem.DataDaEntrada;
                destino.DataEHoraDaAnexacao = origem.dataEHoraDaAnexacao;
                destino.DataEHoraDaNotificacao = origem.DataEHoraDaNotificacao;
                destino.IdCliente = origem.IdCliente;
                destino.IdFornecedor = origem.IdFornecedor;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.Medicao = origem.Medicao;
                destino.NomeDoDepartamento = origem.NomeDoDepartamento;
                destino.NomeDoFornecedor = origem.NomeDoFornecedor;
                destino.NomeFantasiaDoCliente = origem.NomeFantasiaDoCliente;
                destino.NomeFantasiaDoFornecedor = origem.NomeFantasiaDoFornecedor;
                destino.NumeroDaOS = origem.NumeroDaOS;
                destino.NumeroDePendencias = origem.NumeroDePendencias;
                destino.NumeroDoOrcamento = origem.NumeroDoOrcamento;
                destino.PercentagemDeRebatePecas = origem.PercentagemDeRebatePecas;
                destino.PercentagemDeRebateServicos = origem.PercentagemDeRebateServicos;
                destino.PlacaOuIdentificacao = origem.PlacaOuIdentificacao;
                destino.SituacaoOS = origem.SituacaoOS;
                destino.ValorBrutoNotas = origem.ValorBrutoNotas;
                destino.ValorBrutoOS = origem.ValorBrutoOS;
                destino.ValorIntegrado = origem.ValorIntegrado;
                destino.ValorLiquidoNotas = origem.ValorLiquidoNotas;
                destino.ValorLiquidoOS = origem.ValorLiquidoOS;
            }
        }

        [DataContract(Name = "DC205a", Namespace = "")]
        public class Cliente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeFantasia { get; set; }
        }

        [DataContract(Name = "DC205b", Namespace = "")]
        public class Fornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeFantasia { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cnpj { get; set; }
        }

        /// <summary>
        /// Orders that Normaliza reads and Denormaliza writes; a null list makes both throw.
        /// </summary>
        public List<Ordem> Ordens { get; set; }

        /// <summary>
        /// Client id to client, replaced by each Normaliza call. Denormaliza needs an entry for
        /// every IdCliente in Ordens.
        /// </summary>
        public Dictionary<int, Cliente> Clientes { get; set; }

        /// <summary>
        /// Supplier id to supplier, holding only ids that some order references.
        /// </summary>
        public Dictionary<int, Fornecedor> Fornecedores { get; set; }

        /// <summary>
        /// Call after the names are filled on every order; the dictionaries it builds replace any
        /// earlier ones.
        /// </summary>
        public void Normaliza()
        {
            this.normalizaClientes();
            this.normalizaFornecedores();
        }

        /// <summary>
        /// Looks up each order's client and supplier by id and writes their names back; a missing
        /// key throws KeyNotFoundException. Orders without a supplier get string.Empty in all three
        /// supplier fields, not null.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var ordem in this.Ordens)
            {
                ordem.NomeFantasiaDoCliente = this.Clientes[ordem.IdCliente].NomeFantasia;
                ordem.NomeDoFornecedor = !ordem.IdFornecedor.HasValue ? string.Empty : this.Fornecedores[ordem.IdFornecedor.Value].Nome;
                ordem.NomeFantasiaDoFornecedor = !ordem.IdFornecedor.HasValue ? string.Empty : this.Fornecedores[ordem.IdFornecedor.Value].NomeFantasia;
                ordem.CnpjDoFornecedor = !ordem.IdFornecedor.HasValue ? string.Empty : this.Fornecedores[ordem.IdFornecedor.Value].Cnpj;
            }
        }

        /// <summary>
        /// Groups by id and name together, so each id must carry one name throughout. Client 7 "A"
        /// on three orders plus client 9 "B" on one gives two entries. If client 7 appears once as
        /// "A" and once as "B", there are two groups with the same key and ToDictionary throws
        /// ArgumentException.
        /// </summary>
        private void normalizaClientes()
        {
            var clientes = this.Ordens.GroupBy(o => new { o.IdCliente, o.NomeFantasiaDoCliente })
                                      .Select(grupo => new Cliente { Id = grupo.Key.IdCliente, NomeFantasia = grupo.Key.NomeFantasiaDoCliente });

            this.Clientes = clientes.ToDictionary(c => c.Id);
        }

        /// <summary>
        /// Skips orders with no supplier, then groups on id plus all three text fields. As with
        /// clients, one supplier id with differing name, trade name or Cnpj text makes ToDictionary
        /// throw on the duplicate key.
        /// </summary>
        private void normalizaFornecedores()
        {
            var fornecedores = this.Ordens.Where(o => o.IdFornecedor.HasValue)
                                          .GroupBy(o => new
                                          {
                                              o.IdFornecedor.Value,
                                              o.NomeDoFornecedor,
                                              o.NomeFantasiaDoFornecedor,
                                              o.CnpjDoFornecedor
                                          })
                                      .Select(grupo => new Fornecedor
                                      {
                                          Id = grupo.Key.Value,
                                          Nome = grupo.Key.NomeDoFornecedor,
                                          NomeFantasia = grupo.Key.NomeFantasiaDoFornecedor,
                                          Cnpj = grupo.Key.CnpjDoFornecedor
                                      });

            this.Fornecedores = fornecedores.ToDictionary(c => c.Id);
        }
    }
}
