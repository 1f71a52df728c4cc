/*
 * Carries a ledger report for one account through DataContractSerializer: header texts describing
 * the filters, plus a list of entry rows. Members travel under one-letter names. EmitDefaultValue
 * = false leaves out nulls, false flags and zero ids. The opening balance and the text and amount
 * helpers are computed on read and aren't serialized.
 */
using Constants;
using Infra;
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Contract and member names are explicit, so renaming the C# properties doesn't change the
    /// serialized form, but changing these codes does.
    /// </summary>
    [DataContract(Name = "DC105")]
    public class RazaoContabilDTO
    {
        #region Properties

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public string DescricaoDaContaContabil { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public string NomesDasEmpresas { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string NomesDosCentrosDeCustos { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string NomesDasUnidadesDeNegocios { get; set; }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string NomesDosAnosAgricolas { get; set; }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string Periodo { get; set; }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string IncluirPrevisoes { get; set; }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public bool ContaExigeCentroDeCustos { get; set; }
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public bool ContaExigeUnidadeDeNegocios { get; set; }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public List<Detail> Detalhes { get; set; }
        /// <summary>
        /// Returns the first row flagged IsSaldoInicial, or null if there is none; Detalhes must be
        /// set before reading it.
        /// </summary>
        public Detail SaldoInicial { get { return this.Detalhes.FirstOrDefault(c => c.IsSaldoInicial); } }

        #endregion

        [DataContract(Name = "DC106")]
        public class Detail
        {
            #region Properties

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string IdMovimentacao { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdPartida { get; set; }
            private DateTime? data;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime? Data
            {
                get { return data; }
                // Assignments go through the ToUtc extension before being stored, and
                // DataEHoraAtualizacao does the same.
                set { data = value.ToUtc(); }
            }
            private DateTime? dataEHoraAtualizacao;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataEHoraAtualizacao
            {
                get { return dataEHoraAtualizacao; }
                set { dataEHoraAtualizacao = value.ToUtc(); }
            }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Documento { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? ValorDebito { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? ValorCredito { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal? ValorSaldo { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string AnoAgricola { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string NomeDoCentroDeCusto { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NomeDaUnidadeDeNegocio { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public bool IsSaldoFinal { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public bool IsSaldoInicial { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public bool IsConciliado { get; set; }

            /// <summary>
            /// Strips dots, commas, hyphens, slashes, underscores and spaces, so "12.345-6/7 A"
            /// becomes "1234567A". Null or empty is returned unchanged.
            /// </summary>
            public string DocumentoSemFormatacao { 
                get
                { 
                    return string.IsNullOrEmpty(this.Documento) ? this.Documento : this.Documento.Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "").Replace("_", "").Replace(" ", "");
                }
            }

            #endregion

            #region Calculated

            /// <summary>
            /// A nonzero credit makes the row CREDITO. A zero or null credit gives DEBITO, even
            /// when ValorDebito is also null or zero.
            /// </summary>
            public string Natureza { get { return this.ValorCredito.HasValue && this.ValorCredito != 0 ? "CREDITO" : "DEBITO"; } }
            /// <summary>
            /// Uses the same test as Natureza: a credit of 0 with a debit of 50 gives 50, and both
            /// null gives null.
            /// </summary>
            public decimal? Valor
            {
                get
                {
                    return this.ValorCredito.HasValue && this.ValorCredito != 0 ? this.ValorCredito : this.ValorDebito;
                }
            }

            #endregion
        }

    }
}
