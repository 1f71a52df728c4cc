/*
 * Holds one sale option as a data contract with short member names, built on DTOBase. Each setter
 * stores the value and raises change notifications only when it differs from the current one.
 * Quantity, price and discount setters also notify the projected values computed from them, and
 * the two optional date setters notify the status flags. Valida checks required ids and numeric
 * ranges, collects every failure, and throws them together as one exception.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Text;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC158", Namespace = "")]
    public class OpcaoDeVendaDTO : DTOBase
    {
        /// <summary>
        /// The date fields receive their values only through setters that mark them as UTC.
        /// </summary>
        DateTime dataDaOpcao;
        DateTime? dataDoExercicio;
        DateTime? dataDoCancelamento;
        int id;
        /// <summary>
        /// The TimeStamp setter compares by reference, so assigning a new array with the same bytes
        /// still counts as a change and raises a notification.
        /// </summary>
        byte[] timeStamp;
        int idProduto;
        int idVendedor;
        int idComprador;
        int idAnoAgricola;
        decimal quantidade;
        decimal preco;
        decimal taxaDeDescontos;
        int idUnidadeDeNegocio;
        int idMoeda;
        string nomeDoAnoAgricola;
        string nomeDoProduto;
        string nomeDoVendedor;
        string nomeDoComprador;
        string nomeDaMoeda;
        decimal? valorContasAReceber;

        [DataMember(Name = "A")]
        public virtual int Id { get { return this.id; } set { if (this.id != value) { this.id = value; this.OnPropertyChanged(EntityParameters.Id); } } }

        [DataMember(Name = "B")]
        public virtual byte[] TimeStamp { get { return this.timeStamp; } set { if (this.timeStamp != value) { this.timeStamp = value; this.OnPropertyChanged(EntityParameters.TimeStamp); } } }

        [DataMember(Name = "C")]
        public virtual int IdProduto { get { return this.idProduto; } set { if (this.idProduto != value) { this.idProduto = value; this.OnPropertyChanged(EntityParameters.IdProduto); } } }

        [DataMember(Name = "D")]
        public virtual int IdVendedor { get { return this.idVendedor; } set { if (this.idVendedor != value) { this.idVendedor = value; this.OnPropertyChanged(EntityParameters.IdVendedor); } } }

        [DataMember(Name = "E")]
        public virtual int IdComprador { get { return this.idComprador; } set { if (this.idComprador != value) { this.idComprador = value; this.OnPropertyChanged(EntityParameters.IdComprador); } } }

        [DataMember(Name = "F")]
        public virtual int IdAnoAgricola { get { return this.idAnoAgricola; } set { if (this.idAnoAgricola != value) { this.idAnoAgricola = value; this.OnPropertyChanged(EntityParameters.IdAnoAgricola); } } }

        /// <summary>
        /// SpecifyKind changes only the Kind tag, not the clock time. DateTime.Equals compares
        /// ticks alone, so a value with the same ticks but a different Kind is treated as unchanged
        /// and is not stored again.
        /// </summary>
        [DataMember(Name = "G")]
        public virtual DateTime DataDaOpcao { get { return this.dataDaOpcao; } set { if (this.dataDaOpcao.Equals(value) == false) { this.dataDaOpcao = DateTime.SpecifyKind(value, DateTimeKind.Utc); this.OnPropertyChanged(EntityParameters.DataDaOpcao); } } }

        /// <summary>
        /// Four projected values depend on quantity, so their notifications are raised here along
        /// with Quantidade's own. Otherwise a bound view would show stale totals.
        /// </summary>
        [DataMember(Name = "H")]
        public virtual decimal Quantidade { get { return this.quantidade; } set { if (this.quantidade.Equals(value) == false) { this.quantidade = value; this.OnPropertyChanged(EntityParameters.ValorBrutoProjetado); this.OnPropertyChanged(EntityParameters.DescontosProjetados); this.OnPropertyChanged(EntityParameters.ValorLiquidoProjetado); this.OnPropertyChanged(EntityParameters.PrecoLiquidoProjetado); this.OnPropertyChanged(EntityParameters.Quantidade); } } }

        [DataMember(Name = "I")]
        public virtual decimal Preco { get { return this.preco; } set { if (this.preco.Equals(value) == false) { this.preco = value; this.OnPropertyChanged(EntityParameters.ValorBrutoProjetado); this.OnPropertyChanged(EntityParameters.DescontosProjetados); this.OnPropertyChanged(EntityParameters.ValorLiquidoProjetado); this.OnPropertyChanged(EntityParameters.PrecoLiquidoProjetado); this.OnPropertyChanged(EntityParameters.Preco); } } }

        /// <summary>
        /// Gross value does not depend on the discount rate, so ValorBrutoProjetado is the one
        /// projection not notified here.
        /// </summary>
        [DataMember(Name = "J")]
        public virtual decimal TaxaDeDescontos { get { return this.taxaDeDescontos; } set { if (this.taxaDeDescontos.Equals(value) == false) { this.taxaDeDescontos = value; this.OnPropertyChanged(EntityParameters.DescontosProjetados); this.OnPropertyChanged(EntityParameters.ValorLiquidoProjetado); this.OnPropertyChanged(EntityParameters.PrecoLiquidoProjetado); this.OnPropertyChanged(EntityParameters.TaxaDeDescontos); } } }

        /// <summary>
        /// A null value stays null; any other value is tagged UTC. Both AExercer and Exercida read
        /// this date, so both are notified.
        /// </summary>
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public virtual DateTime? DataDoExercicio { get { return this.dataDoExercicio; } set { if (this.dataDoExercicio.Equals(value) == false) { this.dataDoExercicio = value == null ? null : (DateTime?)DateTime.SpecifyKind(value.Value, DateTimeKind.Utc); this.OnPropertyChanged(EntityParameters.AExercer); this.OnPropertyChanged(EntityParameters.Exercida); this.OnPropertyChanged(EntityParameters.DataDoExercicio); } } }

        /// <summary>
        /// Cancellation affects all three status flags, so each of them is notified along with the
        /// date itself.
        /// </summary>
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public virtual DateTime? DataDoCancelamento { get { return this.dataDoCancelamento; } set { if (this.dataDoCancelamento.Equals(value) == false) { this.dataDoCancelamento = value == null ? null : (DateTime?)DateTime.SpecifyKind(value.Value, DateTimeKind.Utc); this.OnPropertyChanged(EntityParameters.AExercer); this.OnPropertyChanged(EntityParameters.Exercida); this.OnPropertyChanged(EntityParameters.Cancelada); this.OnPropertyChanged(EntityParameters.DataDoCancelamento); } } }

        [DataMember(Name = "M")]
        public virtual int IdUnidadeDeNegocio { get { return this.idUnidadeDeNegocio; } set { if (this.idUnidadeDeNegocio != value) { this.idUnidadeDeNegocio = value; this.OnPropertyChanged(EntityParameters.IdUnidadeDeNegocio); } } }

        [DataMember(Name = "N")]
        public virtual int IdMoeda { get { return this.idMoeda; } set { if (this.idMoeda != value) { this.idMoeda = value; this.OnPropertyChanged(EntityParameters.IdMoeda); } } }

        [DataMember(Name = "O")]
        public virtual string NomeDoAnoAgricola { get { return this.nomeDoAnoAgricola; } set { if (String.Equals(this.nomeDoAnoAgricola, value, StringComparison.Ordinal) == false) { this.nomeDoAnoAgricola = value; this.OnPropertyChanged(EntityParameters.NomeDoAnoAgricola); } } }

        [DataMember(Name = "P")]
        public virtual string NomeDoProduto { get { return this.nomeDoProduto; } set { if (String.Equals(this.nomeDoProduto, value, StringComparison.Ordinal) == false) { this.nomeDoProduto = value; this.OnPropertyChanged(EntityParameters.NomeDoProduto); } } }

        [DataMember(Name = "Q")]
        public virtual string NomeDoVendedor { get { return this.nomeDoVendedor; } set { if (String.Equals(this.nomeDoVendedor, value, StringComparison.Ordinal) == false) { this.nomeDoVendedor = value; this.OnPropertyChanged(EntityParameters.NomeDoVendedor); } } }

        [DataMember(Name = "R")]
        public virtual string NomeDoComprador { get { return this.nomeDoComprador; } set { if (String.Equals(this.nomeDoComprador, value, StringComparison.Ordinal) == false) { this.nomeDoComprador = value; this.OnPropertyChanged(EntityParameters.NomeDoComprador); } } }

        [DataMember(Name = "S")]
        public virtual string NomeDaMoeda { get { return this.nomeDaMoeda; } set { if (String.Equals(this.nomeDaMoeda, value, StringComparison.Ordinal) == false) { this.nomeDaMoeda = value; this.OnPropertyChanged(EntityParameters.NomeDaMoeda); } } }

        [DataMember(Name = "T")]
        public virtual decimal? ValorContasAReceber { get { return this.valorContasAReceber; } set { if (this.valorContasAReceber != value) { this.valorContasAReceber = value; this.OnPropertyChanged(EntityParameters.ValorContasAReceber); } } }

        /// <summary>
        /// Quantity is divided by 60 and then multiplied by price. For example, Quantidade 600 and
        /// Preco 10 give (600 / 60) * 10 = 100.
        /// </summary>
        public virtual decimal ValorBrutoProjetado { get { return (Quantidade / 60) * Preco; } }
        /// <summary>
        /// TaxaDeDescontos is a percentage. With gross 100 and rate 5, the discount is 100 * (5 /
        /// 100) = 5.
        /// </summary>
        public virtual decimal DescontosProjetados { get { return ValorBrutoProjetado * (TaxaDeDescontos / 100); } }
        /// <summary>
        /// Continuing the example, net = 100 - 5 = 95.
        /// </summary>
        public virtual decimal ValorLiquidoProjetado { get { return ValorBrutoProjetado - DescontosProjetados; } }
        /// <summary>
        /// The guard returns 0 when quantity is zero or negative, so the division by Quantidade /
        /// 60 never divides by zero. With the example above, 95 / (600 / 60) = 9.5, and the result
        /// is rounded to six decimals.
        /// </summary>
        public virtual decimal PrecoLiquidoProjetado { get { return Quantidade <= 0 ? 0 : Decimal.Round(ValorLiquidoProjetado / (Quantidade / 60), 6); } }
        /// <summary>
        /// Exactly one of the three flags is true. A cancellation date wins even when an exercise
        /// date is also set.
        /// </summary>
        public bool AExercer { get { return DataDoCancelamento.HasValue == false && DataDoExercicio.HasValue == false; } }
        public bool Exercida { get { return DataDoCancelamento.HasValue == false && DataDoExercicio.HasValue; } }
        public bool Cancelada { get { return DataDoCancelamento.HasValue; } }

        /// <summary>
        /// Valida runs every check, so the caller learns all failures at once rather than only the
        /// first. Id and the name fields are not checked.
        /// </summary>
        public void Valida()
        {
            var errors = new StringBuilder();

            // Zero is the default for an int, so it stands for a value that was never set.
            if (this.IdAnoAgricola == 0)
                errors.AppendLine("Ano agrícola não informado!");
            if (this.IdProduto == 0)
                errors.AppendLine("Produto não informado!");
            if (this.IdVendedor == 0)
                errors.AppendLine("Vendedor não informado!");
            if (this.IdUnidadeDeNegocio == 0)
                errors.AppendLine("Unidade de negócio não informada!");
            if (this.IdComprador == 0)
                errors.AppendLine("Comprador não informado!");
            // A default DateTime falls below SqlDateTime.MinValue, so an unset option date fails
            // here. So does any date too early for SQL Server's datetime type.
            if (this.DataDaOpcao <= (DateTime)SqlDateTime.MinValue)
                errors.AppendLine("Data da opção não informada!");
            // Any value above zero passes, including fractions below 1. The upper bound of
            // 100,000,000 is inclusive.
            if (this.Quantidade <= 0 || this.Quantidade > 100000000)
                errors.AppendLine("Quantidade fora da faixa de 1 a 100.000.000 Kg.");
            // Both bounds are inclusive, so 0.01 and 99999.99 pass while 0 and 100000 fail.
            if (this.Preco < 0.01M || this.Preco > 99999.99M)
                errors.AppendLine("Preço fora da faixa de 0,01 a 99.999,99.");
            // Zero is allowed. The rate is capped at 99.99, so the projected discount can never
            // reach the full gross value.
            if (this.TaxaDeDescontos < 0 || this.TaxaDeDescontos > 99.99M)
                errors.AppendLine("Descontos fora da faixa de 0,00 a 99,99%.");

            // The messages are joined one per line and thrown as a plain Exception. Callers cannot
            // catch a more specific type to tell validation failures apart from other errors.
            if (errors.Length > 0)
                throw new Exception(errors.ToString());
        }
    }
}
