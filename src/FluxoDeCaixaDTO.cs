/*
 * Shapes for a table of rows and columns in two layouts. FluxoDeCaixaDTO holds rows in a
 * BindingList plus column descriptions and a column count, and each row carries a level used for
 * indented text and an array of nullable values. FluxoDeCaixaLayout2DTO holds the same kind of
 * table with non-nullable values, a final date, three separate items named Ingressos, Desembolsos
 * and Saldo, and per-item child dictionaries. Nothing here keeps NumeroDeColunas, Colunas and the
 * length of each Valores array in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class FluxoDeCaixaDTO
    {
        /// <summary>
        /// Each constant's value is its own name, so the identifier and the text match exactly when
        /// compared as strings.
        /// </summary>
        public const string Ingressos = "Ingressos";
        
        public const string SaldoPositivoDinheiro = "SaldoPositivoDinheiro";
        public const string SaldoPositivoBanco = "SaldoPositivoBanco";
        public const string SaldoPositivoAplicacao = "SaldoPositivoAplicacao";
        public const string SaldoPositivoPassivo = "SaldoPositivoPassivo";
        public const string SaldoPositivoCompensacao = "SaldoPositivoCompensacao";

        
        public const string ContaDinheiroSaldoPositivo = "ContaDinheiroSaldoPositivo";
        public const string ContaBancoSaldoPositivo = "ContaBancoSaldoPositivo";
        public const string ContaAplicacaoSaldoPositivo = "ContaAplicacaoSaldoPositivo";
        public const string ContaPassivoSaldoPositivo = "ContaPassivoSaldoPositivo";
        public const string ContaCompensacaoSaldoPositivo = "ContaCompensacaoSaldoPositivo";

        
        public const string CreditoACompensar = "CreditoACompensar";
        public const string LancamentoCreditoACompensar = "LancamentoCreditoACompensar";
        
        public const string TotalContaAReceber = "TotalContaAReceber";
        public const string ContaAReceber = "ContaAReceber";
        public const string TotalServicoAFaturar = "TotalServicoAFaturar";
        public const string ServicoAFaturar = "ServicoAFaturar";
        
        public const string Desembolsos = "Desembolsos";
       
        public const string SaldoNegativoDinheiro = "SaldoNegativoDinheiro";
        public const string SaldoNegativoBanco = "SaldoNegativoBanco";
        public const string SaldoNegativoAplicacao = "SaldoNegativoAplicacao";
        public const string SaldoNegativoPassivo = "SaldoNegativoPassivo";
        public const string SaldoNegativoCompensacao = "SaldoNegativoCompensacao";

        public const string ContaDinheiroSaldoNegativo = "ContaDinheiroSaldoNegativo";
        public const string ContaBancoSaldoNegativo = "ContaBancoSaldoNegativo";
        public const string ContaAplicacaoSaldoNegativo = "ContaAplicacaoSaldoNegativo";
        public const string ContaPassivoSaldoNegativo = "ContaPassivoSaldoNegativo";
        public const string ContaCompensacaoSaldoNegativo = "ContaCompensacaoSaldoNegativo";

        public const string DebitoACompensar = "DebitoACompensar";
        public const string LancamentoDebitoACompensar = "LancamentoDebitoACompensar";

        public const string TotalContaAPagar = "TotalContaAPagar";
        public const string TotalOrdemDeCompra = "TotalOrdemDeCompra";
        public const string ContaAPagar = "ContaAPagar";
        public const string OrdemDeCompra = "OrdemDeCompra";

        public const string Saldo = "Saldo";
      

        /// <summary>
        /// BindingList raises ListChanged on add and remove, which a plain List such as Colunas
        /// does not.
        /// </summary>
        public BindingList<ItemDeFluxoDeCaixaDTO> Itens { get; set; }
        public List<ColunaDTO> Colunas { get; set; }
        public int NumeroDeColunas { get; set; }

        public class ItemDeFluxoDeCaixaDTO
        {
            public int Key { get; set; }
            public int ParentKey { get; set; }
            public bool IsSummary { get; set; }
            public bool IsCollapsed { get; set; }
            public int Id { get; set; }
            
            public int? IdOrigem { get; set; }
            
            public String Descricao { get; set; }
			 /// <summary>
			 /// Passes (Nivel - 1) * 5 and a single space to MyString.Repeat and prepends the
			 /// result to Descricao; Nivel 3 gives a count of 10, Nivel 1 a count of 0, and Nivel 0
			 /// a negative count.
			 /// </summary>
			 public String DescricaoEdentada
			 {
			     get { return MyString.Repeat((Nivel - 1) * 5, " ") + Descricao; }
			 }
			 public String Tipo { get; set; }
            public int Nivel { get; set; }
            
            /// <summary>
            /// Entries are nullable, so a cell can hold no value as distinct from zero.
            /// </summary>
            public System.Nullable<decimal>[] Valores { get; set; }
        }

        public class ColunaDTO
        {
            public DateTime DataInicial { get; set; }
            /// <summary>
            /// Nullable, so a column may have a start date with no end.
            /// </summary>
            public DateTime? DataFinal { get; set; }
            public string Descricao { get; set; }
        }
    }

    public class FluxoDeCaixaLayout2DTO
    {

        public BindingList<Item> Itens { get; set; }
        public List<Coluna> Colunas { get; set; }
        public Int32 NumeroDeColunas { get; set; }
        public DateTime DataFinal { get; set; }

        /// <summary>
        /// These three are separate properties, not entries looked up in Itens.
        /// </summary>
        public Item Ingressos { get; set; }
        public Item Desembolsos { get; set; }
        public Item Saldo { get; set; }


        public class Item
        {
            public Int32 IdContaContabil { get; set; }
            public Int32 Nivel { get; set; }
            public String Descricao { get; set; }
            /// <summary>
            /// Same scheme as the first layout but with 8 per level: Nivel 2 gives a count of 8.
            /// </summary>
            public String DescricaoEdentada
            {
                get { return MyString.Repeat((Nivel - 1) * 8, " ") + Descricao; }
            }
            public Decimal[] Valores { get; set; }
            
            /// <summary>
            /// IgnoreDataMember drops the child dictionary from data-contract serialization, so a
            /// serialized Item carries only its own fields and values.
            /// </summary>
            [IgnoreDataMember]
            public Dictionary<Int32, Item> Itens { get; set; }
        }

        public class Coluna
        {
            public DateTime DataInicial { get; set; }
            public DateTime? DataFinal { get; set; }
            public String Descricao { get; set; }
        }

    }
}
