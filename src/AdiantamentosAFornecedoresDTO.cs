/*
 * Holds per-supplier advance balances and can factor their accounting accounts out into a shared
 * dictionary. Normaliza groups the items by account id, name and classification and fills
 * ContasContabeis keyed by id, leaving the items unchanged. Denormaliza points each item's
 * ContaContabil at the dictionary entry for its IdContaContabil. The data contracts use short
 * member names, and EmitDefaultValue false leaves out members holding 0 or null. Such members come
 * back as defaults when the data is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class AdiantamentosAFornecedoresDTO
    {
        public List<Item> Itens { get; set; }

        public Dictionary<int, ContaContabil> ContasContabeis { get; set; }

        public void Normaliza()
        {
            normalizaContasContabeis();
        }

        public void Denormaliza()
        {
            // Throws KeyNotFoundException for any item whose IdContaContabil has no entry in
            // ContasContabeis. Items that share an id end up sharing one ContaContabil instance.
            foreach (var item in Itens)
                item.ContaContabil = ContasContabeis[item.IdContaContabil];
        }

        void normalizaContasContabeis()
        {
            // Every item needs a non-null ContaContabil here, or the key selector throws. For
            // items with account ids 5, 5 and 7 and matching names, this yields two accounts.
            var contasContabeis = Itens.GroupBy(i => new { i.IdContaContabil, i.ContaContabil.Nome, i.ContaContabil.Classificacao }).Select(grupo => new ContaContabil
            {
                Id = grupo.Key.IdContaContabil,
                Nome = grupo.Key.Nome,
                Classificacao = grupo.Key.Classificacao
            });

            // If two groups share an Id but differ in Nome or Classificacao, ToDictionary throws
            // ArgumentException.
            ContasContabeis = contasContabeis.ToDictionary(c => c.Id);
        }

        [DataContract(Name = "DC248a", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdContaAdiantamento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoFornecedor { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeFantasiaDoFornecedor { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CnpjDoFornecedor { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string CpfDoFornecedor { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string RazaoSocialDaEmpresa { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDaEmpresa { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdContaContabil { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal Saldo { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime? DataDoUltimoAdiantamento { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public DateTime? DataDaUltimaBaixa { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public ContaContabil ContaContabil { get; set; }
        }

        [DataContract(Name = "DC248b", Namespace = "")]
        public class ContaContabil
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Classificacao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
