/*
 * Carries a list of per-account rows with balances, debits and credits; the class computes nothing
 * itself.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class BalanceteDTO
    {
        public List<Detalhe> Detalhes { get; set; }

        /// <summary>
        /// Serialized under short member names in an empty namespace. With EmitDefaultValue false,
        /// zero amounts, zero ids and null strings are left out of the payload and read back as
        /// defaults.
        /// </summary>
        [DataContract(Name = "DC172", Namespace = "")]
        public class Detalhe
        {
            [DataMember(Name = "A", EmitDefaultValue = false)] public int IdConta { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)] public int? IdContaMae { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)] public int Grau { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)] public string Natureza { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)] public string ClassificacaoConta { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)] public int CodigoReduzidoConta { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)] public string NomeConta { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)] public decimal SaldoInicial { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)] public decimal Debitos { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)] public decimal Creditos { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)] public decimal SaldoAtual { get; set; }
        }
    }
}
