/*
 * Holds a list of expense entries awaiting reimbursement and computes a running balance across
 * them. Each nested Item carries one document's supplier, origin, debit and credit values, and
 * each of its setters stores the new value and calls OnPropertyChanged only when the value
 * differs. Item is serialized under a data contract with short wire names, while the company and
 * client ids stay out of the output. CalculaSaldos walks Itens in list order and writes each
 * entry's cumulative balance back into ValorSaldo, so the list must already be in the intended
 * order before it is called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class DespesasAReembolsarDTO : DTOBase
    {
        /// <summary>
        /// Backing field for Itens; it stays null until assigned, and CalculaSaldos needs it to be
        /// non-null.
        /// </summary>
        private List<Item> itens;

        /// <summary>
        /// The contract name and the one-letter member names below form the serialized format.
        /// Renaming the C# properties leaves that format unchanged, while editing these strings
        /// breaks compatibility with existing data. With EmitDefaultValue false, members holding 0,
        /// null, 0m or DateTime.MinValue are left out of the output.
        /// </summary>
        [DataContract(Name = "DC234", Namespace = "")]
        public class Item : DTOBase
        {
            private DateTime dataDoDocumento;
            private int id;
            private int? idNotaDeDebito;
            private string numeroDoDocumento;
            private int? idFornecedor;
            private string nomeDoFornecedor;
            private string descricao;
            private string origem;
            private int? idOrigem;
            private int? idFatura;
            private decimal valorDebito;
            private decimal valorCredito;
            private decimal valorSaldo;
            private int idEmpresa;
            private int idCliente;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return id; }
                set
                {
                    // Equality guard: assigning the value already stored skips OnPropertyChanged.
                    if (id == value)
                        return;
                    id = value;
                    OnPropertyChanged(ks.Id);
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int? IdNotaDeDebito
            {
                get { return idNotaDeDebito; }
                set
                {
                    // Nullable.Equals treats two nulls as equal and null versus any number as
                    // different, so clearing an id that was set still reaches OnPropertyChanged.
                    if (Nullable.Equals(idNotaDeDebito, value))
                        return;
                    idNotaDeDebito = value;
                    OnPropertyChanged(ks.IdNotaDeDebito);
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDoDocumento
            {
                get { return dataDoDocumento; }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind, so assigning the same
                    // clock value with a different Kind returns here and keeps the Kind already
                    // stored.
                    if (DateTime.Equals(dataDoDocumento, value))
                        return;
                    // SpecifyKind relabels the value without converting it: a Local 10:00 is
                    // stored as 10:00 UTC, not shifted by the offset.
                    dataDoDocumento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    OnPropertyChanged(ks.DataDoDocumento);
                }
            }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroDoDocumento
            {
                get { return numeroDoDocumento; }
                set
                {
                    // The ordinal comparison is case-sensitive and treats null and empty as
                    // different, so changing "abc" to "ABC", or null to "", both get past the
                    // guard.
                    if (string.Equals(numeroDoDocumento, value, StringComparison.Ordinal))
                        return;
                    numeroDoDocumento = value;
                    OnPropertyChanged(ks.NumeroDoDocumento);
                }
            }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdFornecedor
            {
                get { return idFornecedor; }
                set
                {
                    if (Nullable.Equals(idFornecedor, value))
                        return;
                    idFornecedor = value;
                    OnPropertyChanged(ks.IdFornecedor);
                }
            }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoFornecedor
            {
                get { return nomeDoFornecedor; }
                set
                {
                    if (string.Equals(nomeDoFornecedor, value, StringComparison.Ordinal))
                        return;
                    nomeDoFornecedor = value;
                    OnPropertyChanged(ks.NomeDoFornecedor);
                }
            }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Descricao
            {
                get { return descricao; }
                set
                {
                    if (string.Equals(descricao, value, StringComparison.Ordinal))
                        return;
                    descricao = value;
                    OnPropertyChanged(ks.Descricao);
                }
            }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Origem
            {
                get { return origem; }
                set
                {
                    if (string.Equals(origem, value, StringComparison.Ordinal))
                        return;
                    origem = value;
                    // TextoOrigem is computed from Origem and IdOrigem, so each of their setters
                    // also calls OnPropertyChanged for it.
                    OnPropertyChanged(ks.TextoOrigem);
                    OnPropertyChanged(ks.Origem);
                }
            }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int? IdOrigem
            {
                get { return idOrigem; }
                set
                {
                    if (Nullable.Equals(idOrigem, value))
                        return;
                    idOrigem = value;
                    OnPropertyChanged(ks.TextoOrigem);
                    OnPropertyChanged(ks.IdOrigem);
                }
            }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdFatura
            {
                get { return idFatura; }
                set
                {
                    if (Nullable.Equals(idFatura, value))
                        return;
                    idFatura = value;
                    OnPropertyChanged(ks.IdFatura);
                }
            }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal ValorDebito
            {
                get { return valorDebito; }
                set
                {
                    // decimal.Equals compares by value and ignores scale, so changing 10.0m to
                    // 10.00m returns here and keeps the old representation.
                    if (decimal.Equals(valorDebito, value))
                        return;
                    valorDebito = value;
                    OnPropertyChanged(ks.ValorDebito);
                }
            }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal ValorCredito
            {
                get { return valorCredito; }
                set
                {
                    if (decimal.Equals(valorCredito, value))
                        return;
                    valorCredito = value;
                    OnPropertyChanged(ks.ValorCredito);
                }
            }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal ValorSaldo
            {
                get { return valorSaldo; }
                set
                {
                    if (decimal.Equals(valorSaldo, value))
                        return;
                    valorSaldo = value;
                    OnPropertyChanged(ks.ValorSaldo);
                }
            }
            /// <summary>
            /// These two are left out of the serialized form, so a deserialized Item has IdEmpresa
            /// and IdCliente at 0 until they are assigned.
            /// </summary>
            [IgnoreDataMember]
            public int IdEmpresa
            {
                get { return idEmpresa; }
                set
                {
                    if (idEmpresa == value)
                        return;
                    idEmpresa = value;
                    OnPropertyChanged(ks.IdEmpresa);
                }
            }
            [IgnoreDataMember]
            public int IdCliente
            {
                get { return idCliente; }
                set
                {
                    if (idCliente == value)
                        return;
                    idCliente = value;
                    OnPropertyChanged(ks.IdCliente);
                }
            }
            /// <summary>
            /// It is read-only and has no DataMember, so it is never serialized and is rebuilt on
            /// each read. For example, Origem "NF" with IdOrigem 12 gives "NF 12", while a null
            /// Origem or an IdOrigem of 0 gives an empty string.
            /// </summary>
            public string TextoOrigem
            {
                get
                {
                    if (Origem == null || IdOrigem == 0)
                        return string.Empty;
                    return $"{Origem} {IdOrigem}";
                }
            }
        }

        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // Equals on two lists compares references. Reassigning the same list after adding
                // or removing entries therefore returns here without calling OnPropertyChanged.
                if (Equals(itens, value))
                    return;
                itens = value;
                OnPropertyChanged(ks.Itens);
            }
        }
        /// <summary>
        /// Each entry's balance is the previous balance plus its credit minus its debit, starting
        /// from zero. For credit/debit pairs of 100/0, 0/30 and 20/50, the balances are 100, 70 and
        /// 40. Writing through ValorSaldo means only entries whose balance actually changes call
        /// OnPropertyChanged. A null Itens throws NullReferenceException, and an empty list leaves
        /// nothing to update.
        /// </summary>
        public void CalculaSaldos()
        {
            decimal saldo = 0;
            foreach (var item in Itens)
            {
                saldo = saldo + item.ValorCredito - item.ValorDebito;
                item.ValorSaldo = saldo;
            }
        }
    }
}
