/*
 * Carries a formula header, its version and corn percentages, and the list of ingredient Itens.
 * All three date setters pass their value through DateTime.SpecifyKind, so any date stored here is
 * marked Utc. The two nullable dates keep null as null.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;

    public class FormulaDeRacaoDTO
    {
        private DateTime? dataDaAtivacao;

        private DateTime? dataDaInativacao;

        private DateTime dataDaImplantacao;

        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdProduto { get; set; }
        public int Versao { get; set; }

        public DateTime? DataDaAtivacao
        {
            get { return this.dataDaAtivacao; }
            // SpecifyKind relabels the Kind without shifting the clock. A Local 10:00 stays 10:00
            // and is only marked Utc, so callers must already hold UTC values.
            set { this.dataDaAtivacao = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
        }

        public DateTime? DataDaInativacao
        {
            get { return this.dataDaInativacao; }
            set { this.dataDaInativacao = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null; }
        }

        public DateTime DataDaImplantacao
        {
            get { return this.dataDaImplantacao; }
            // This property is not nullable, so an unset source value arrives as DateTime.MinValue
            // and is still stored marked Utc.
            set { this.dataDaImplantacao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public decimal PercentagemMilhoSeco { get; set; }
        public decimal PercentagemMilhoUmido { get; set; }
        public string NomeDoProduto { get; set; }
        public int IdUsuario { get; set; }
        public string NomeDoUsuario { get; set; }
        public List<Item> Itens { get; set; }

        /// <summary>
        /// Item is one ingredient line of Itens and points back to its formula through
        /// IdFormulaDeRacao. Nothing here derives CustoDoIngrediente from Quantidade and
        /// CustoUnitario; it is set like any other field.
        /// </summary>
        public class Item
        {
            public int Id { get; set; }
            public int IdFormulaDeRacao { get; set; }
            public int IdProduto { get; set; }
            public string NomeDoProduto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal Tolerancia { get; set; }
            public decimal CustoUnitario { get; set; }
            public decimal CustoDoIngrediente { get; set; }
        }
    }
}
