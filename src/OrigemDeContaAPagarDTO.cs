/*
 * Describes one payable entry together with the document, service order and cost allocation it
 * came from, and builds display text from those fields. The balance and the two formatted labels
 * are computed on each read. They are not part of the data contract because they carry no
 * DataMember.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "DC063", Namespace = "")]
    public class OrigemDeContaAPagarDTO
    {
        /// <summary>
        /// Both date setters relabel the value as Utc with DateTime.SpecifyKind and do not shift
        /// the clock time, so 10:00 marked Local is stored as 10:00 Utc. A null entry date stays
        /// null.
        /// </summary>
        private DateTime dataVencimento;
        private DateTime? dataEntrada;

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int IdContaAPagar { get; set; }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public DateTime DataVencimento
        {
            get
            {
                return this.dataVencimento;
            }

            set
            {
                this.dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string NumeroParcela { get; set; }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public decimal ValorPrincipal { get; set; }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public decimal Valor { get; set; }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public decimal ValorPago { get; set; }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string NumeroDocumento { get; set; }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public DateTime? DataEntrada
        {
            get
            {
                return this.dataEntrada;
            }

            set
            {
                this.dataEntrada = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string Descricao { get; set; }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public int? NumeroDaOS { get; set; }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int? IdCliente { get; set; }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public string NomeDoDepartamento { get; set; }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public string NomeDaUnidade { get; set; }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public string NomeDoCentroDeCustos { get; set; }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public string PlacaOuIdentificacao { get; set; }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public decimal ValorDaOrigem { get; set; }

        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public string Origem { get; set; }

        /// <summary>
        /// Recomputed on each access: Valor 100 with ValorPago 30 gives 70, and an overpayment
        /// gives a negative result.
        /// </summary>
        public decimal SaldoAPagar
        {
            get
            {
                return this.Valor - this.ValorPago;
            }
        }

        /// <summary>
        /// Trims the three names, drops the null or blank ones and joins the rest with " - " in the
        /// order department, unit, cost center. For example, " Vendas ", null and "CC1" give
        /// "Vendas - CC1", and three missing names give an empty string.
        /// </summary>
        public string NomeDoDepartamentoUnidadeECentroDeCustos
        {
            get
            {
                var nomeDoDepartamento = this.NomeDoDepartamento == null ? string.Empty : this.NomeDoDepartamento.Trim();
                var nomeDaUnidade = this.NomeDaUnidade == null ? string.Empty : this.NomeDaUnidade.Trim();
                var nomeDoCentroDeCustos = this.NomeDoCentroDeCustos == null ? string.Empty : this.NomeDoCentroDeCustos.Trim();

                var retorno = string.Empty;
                if (!string.IsNullOrEmpty(nomeDoDepartamento))
                {
                    retorno = nomeDoDepartamento;
                }

                if (!string.IsNullOrEmpty(nomeDaUnidade))
                {
                    retorno += retorno.Length == 0 ? nomeDaUnidade : " - " + nomeDaUnidade;
                }

                if (!string.IsNullOrEmpty(nomeDoCentroDeCustos))
                {
                    retorno += retorno.Length == 0 ? nomeDoCentroDeCustos : " - " + nomeDoCentroDeCustos;
                }

                return retorno;
            }
        }

        /// <summary>
        /// Returns empty when NumeroDocumento is null or whitespace. Otherwise it returns the
        /// document number, prefixed by Origem and a space when Origem is non-empty, followed by "
        /// OS n" and " Parcela p" when those are present. For example, "NF", "123", OS 45 and
        /// parcela "2" give "NF 123 OS 45 Parcela 2". Origem is only checked for empty, so a blank
        /// Origem is still prefixed.
        /// </summary>
        public string DescricaoDoDocumento
        {
            get
            {
                string retorno = string.Empty;

                if (string.IsNullOrWhiteSpace(this.NumeroDocumento))
                {
                    return retorno;
                }

                retorno += string.IsNullOrEmpty(this.Origem) ? this.NumeroDocumento : this.Origem + " " + this.NumeroDocumento;
                retorno += !this.NumeroDaOS.HasValue ? string.Empty : string.Format(" OS {0}", this.NumeroDaOS);
                retorno += string.IsNullOrEmpty(this.NumeroParcela) ? string.Empty : " Parcela " + this.NumeroParcela;

                return retorno;
            }
        }
    }
}
