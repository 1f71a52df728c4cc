/*
 * Moves a list of CTe records between two shapes: one where each record points to shared company
 * and client objects, and one where records hold only ids alongside lookup tables. Normaliza
 * builds the Empresas and Clientes tables from the Empresa, Remetente and Destinatario references
 * on each CTe. Denormaliza goes the other way and sets those references from the tables by id. The
 * references carry IgnoreDataMember, so only the ids and the tables hold the links when
 * serialized. Normaliza reads each CTe's references and never writes the Id fields on the record
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class CTesDTO
    {
        /// <summary>
        /// Keyed by company Id. Normaliza rebuilds it and Denormaliza reads it, so it must hold
        /// every IdEmpresa used before Denormaliza runs.
        /// </summary>
        public Dictionary<Int32, EmpresaDTO> Empresas;
        public Dictionary<Int32, ClienteDTO> Clientes;

        public List<CTeDTO> CTes { get; set; }

        public void Normaliza()
        {
            // Groups by Id and Nome together. If two CTes share company Id 5 but spell Nome
            // differently, two groups with Id 5 result and ToDictionary below throws
            // ArgumentException. A null Empresa on any CTe throws NullReferenceException here.
            IEnumerable<EmpresaDTO> source1 = CTes.GroupBy(cte => new { cte.Empresa.Id, cte.Empresa.Nome }).Select(grupos => new EmpresaDTO
            {
                Id = grupos.Key.Id,
                Nome = grupos.Key.Nome
            });
            this.Empresas = source1.ToDictionary(e => e.Id);
            // Senders are grouped by all four fields. A client that appears with differing Nome,
            // Cnpj or Cpf forms several groups with one Id, which the merge below collapses.
            IEnumerable<ClienteDTO> source2 = CTes.GroupBy(cte => new { cte.Remetente.Id, cte.Remetente.Nome, cte.Remetente.Cnpj, cte.Remetente.Cpf }).Select(grupos => new ClienteDTO
            {
                Id = grupos.Key.Id,
                Nome = grupos.Key.Nome,
                Cnpj = grupos.Key.Cnpj,
                Cpf = grupos.Key.Cpf
            });
            IEnumerable<ClienteDTO> source3 = CTes.GroupBy(cte => new { cte.Destinatario.Id, cte.Destinatario.Nome, cte.Destinatario.Cnpj, cte.Destinatario.Cpf }).Select(grupos => new ClienteDTO
            {
                Id = grupos.Key.Id,
                Nome = grupos.Key.Nome,
                Cnpj = grupos.Key.Cnpj,
                Cpf = grupos.Key.Cpf
            });
            // Senders are merged first, then recipients, and an Id already present is skipped.
            // Client 7 seen as sender and as recipient gives one entry, the sender's version.
            // Among same-Id variants, the first group in iteration order wins instead of throwing.
            Clientes = new Dictionary<int, ClienteDTO>();
            foreach (var c in source2.ToList())
                if (!Clientes.ContainsKey(c.Id))
                    Clientes.Add(c.Id, c);
            foreach (var c in source3.ToList())
                if (!Clientes.ContainsKey(c.Id))
                    Clientes.Add(c.Id, c);
        }

        /// <summary>
        /// Needs the tables to hold every id used, or the indexer throws KeyNotFoundException. CTes
        /// with the same id end up sharing one object, so editing it through one record changes it
        /// for all of them.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var cTe in CTes)
            {
                cTe.Empresa = Empresas[cTe.IdEmpresa];
                cTe.Remetente = Clientes[cTe.IdRemetente];
                cTe.Destinatario = Clientes[cTe.IdDestinatario];
            }
        }

        [DataContract(Name = "DC286", Namespace = "")]
        public class CTeDTO
        {
            /// <summary>
            /// Backing field so the setter can pass every assigned value, including deserialized
            /// ones, through ToUtc before storing it.
            /// </summary>
            private DateTime dataDeEmissao;

            /// <summary>
            /// With EmitDefaultValue false, zero ids, nulls and default dates are left out of the
            /// output and read back as defaults. The single-letter Name, not the property name,
            /// identifies each member.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 IdCTe { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public Int32 IdEmpresa { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDeEmissao
            {
                get => dataDeEmissao;
                set => dataDeEmissao = value.ToUtc();
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string SerieDoCTe { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroDoCTe { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string SituacaoCTe { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Int32 IdRemetente { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Int32 IdDestinatario { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NomeDoMunicipioInicio { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDoMunicipioFim { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string SiglaDaUFInicio { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string SiglaDaUFFim { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public Decimal ValorTotalPrestacaoServico { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string ProdutoPredominante { get; set; }

            /// <summary>
            /// A null IdMDFe is omitted. The nested MDFe object under P is serialized separately
            /// from this id.
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int? IdMDFe { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public MDFeDTO MDFe { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public List<NotaFiscalDTO> NotasFiscais { get; set; }

            /// <summary>
            /// Not serialized. After deserialization these stay null until Denormaliza sets them
            /// from IdEmpresa, IdRemetente and IdDestinatario.
            /// </summary>
            [IgnoreDataMember]
            public EmpresaDTO Empresa { get; set; }

            [IgnoreDataMember]
            public ClienteDTO Remetente { get; set; }

            [IgnoreDataMember]
            public ClienteDTO Destinatario { get; set; }
        }

        [DataContract(Name = "DC286a", Namespace = "")]
        public class EmpresaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC286b", Namespace = "")]
        public class NotaFiscalDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 IdCTe { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Serie { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string DescricaoDoProdutoPredominante { get; set; }

            /// <summary>
            /// A zero quantity is omitted and reads back as zero, so omitting it loses no value.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public Decimal Quantidade { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Int32 IdCliente { get; set; }
        }

        [DataContract(Name = "DC286c", Namespace = "")]
        public class ClienteDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            /// <summary>
            /// Cnpj and Cpf are part of Normaliza's grouping key, so a difference in either splits
            /// one client Id into separate groups.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Cnpj { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cpf { get; set; }
        }

        [DataContract(Name = "DC286d", Namespace = "")]
        public class MDFeDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Serie { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Numero { get; set; }
        }
    }
}
