/*
 * Describes a crop planting on a field plot, with area, yield and dates, under a data contract
 * whose single-letter member names form the serialized shape. Besides the stored values, it
 * computes a display label for the plot, the harvested area and the effective yield, with both
 * numbers rounded to two decimals. Copia copies every stored property from one instance to
 * another, and Clona uses it to produce an independent copy.
 */
using Constants;
using System;
using System.Xml.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe de Transferencia de Dados (DTO) utilizada entre a camada WPF e Business para o Cadastro de Lavoura.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "DC111")]
    public class LavouraDTO
    {
        #region Propriedades

        /// <summary>
        /// With EmitDefaultValue false, members holding their default (0, null or false) are left
        /// out of the serialized data. A false Situacao or a zero Area is therefore not sent and
        /// reads back as the default.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "A", EmitDefaultValue = false)]
        public int IdLavoura { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "B", EmitDefaultValue = false)]
        public int IdTalhao { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdCultura { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "D", EmitDefaultValue = false)]
        public string CodigoTalhao { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "E", EmitDefaultValue = false)]
        public string NomeTalhao { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "F", EmitDefaultValue = false)]
        public string NomeDaFazenda { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "G", EmitDefaultValue = false)]
        public string NomeCultura { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "H", EmitDefaultValue = false)]
        public string NomeVariedade { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "I", EmitDefaultValue = false)]
        public int IdEmpresa { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "J", EmitDefaultValue = false)]
        public decimal Area { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "K", EmitDefaultValue = false)]
        public int? OrdemDePlantio { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "L", EmitDefaultValue = false)]
        public decimal Produtividade { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "M", EmitDefaultValue = false)]
        public int Producao { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "N", EmitDefaultValue = false)]
        public bool Situacao { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "O", EmitDefaultValue = false)]
        public decimal PercentagemColhida { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "P", EmitDefaultValue = false)]
        public DateTime? DataDePlantioInicial { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "Q", EmitDefaultValue = false)]
        public DateTime? DataDePlantioFinal { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "R", EmitDefaultValue = false)]
        public DateTime? DataMedia { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "S", EmitDefaultValue = false)]
        public string NumeroDaInscricaoEstadual { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "T", EmitDefaultValue = false)]
        public int IdAnoAgricola { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "U", EmitDefaultValue = false)]
        public string AnoFormatado { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "V", EmitDefaultValue = false)]
        public string Safra { get; set; }

        public string CodigoENomeTalhao
        {
            get
            {
                // When code and name are the same text, only one is shown; otherwise code 12 and
                // name Norte give "12 - Norte". A null on one side is concatenated as empty, so a
                // null code gives " - Norte".
                if (this.CodigoTalhao == this.NomeTalhao)
                {
                    return (this.CodigoTalhao);
                }
                else
                {
                    return this.CodigoTalhao + " - " + this.NomeTalhao;
                }
            }
        }

        public decimal AreaColhida
        {
            get
            {
                // The percentage is divided by 100, so Area 50 and PercentagemColhida 75 give 50 ×
                // 0.75 = 37.50. decimal.Round uses banker's rounding, so 1.125 becomes 1.12.
                return decimal.Round(this.Area * (this.PercentagemColhida / 100), 2); 
            }
        }

        public decimal ProdutividadeEfetiva
        {
            get
            {
                // Returns zero instead of dividing when nothing was produced or no area is
                // harvested. The area check avoids a DivideByZeroException, for example when
                // PercentagemColhida is 0.
                if (this.Producao == 0 || AreaColhida == decimal.Zero)
                {
                    return decimal.Zero;
                }
                // This is production per harvested area: a Producao of 1200 over an AreaColhida of
                // 37.50 gives 32.00.
                return decimal.Round(((decimal)this.Producao / this.AreaColhida), 2);     
            }
        }

        /// <summary>
        /// Copies every stored property; the computed properties need no copy because they follow
        /// from the copied fields. All copied values are value types or strings, so destino shares
        /// no mutable state with origem.
        /// </summary>
        public static void Copia(LavouraDTO origem,
                                 LavouraDTO destino)
        {
            destino.AnoFormatado = origem.AnoFormatado;
            destino.Area = origem.Area;
            destino.CodigoTalhao = origem.CodigoTalhao;
            destino.DataDePlantioFinal = origem.DataDePlantioFinal;
            destino.DataDePlantioInicial = origem.DataDePlantioInicial;
            destino.DataMedia = origem.DataMedia;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCultura = origem.IdCultura;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IdLavoura = origem.IdLavoura;
            destino.IdTalhao = origem.IdTalhao;
            destino.NomeCultura = origem.NomeCultura;
            destino.NomeDaFazenda = origem.NomeDaFazenda;
            destino.NomeTalhao = origem.NomeTalhao;
            destino.NomeVariedade = origem.NomeVariedade;
            destino.NumeroDaInscricaoEstadual = origem.NumeroDaInscricaoEstadual;
            destino.OrdemDePlantio = origem.OrdemDePlantio;
            destino.PercentagemColhida = origem.PercentagemColhida;
            destino.Producao = origem.Producao;
            destino.Produtividade = origem.Produtividade;
            destino.Safra = origem.Safra;
            destino.Situacao = origem.Situacao;
        }

        /// <summary>
        /// Returns a separate instance that matches this one in every stored property.
        /// </summary>
        public LavouraDTO Clona()
        {
            var resultado = new LavouraDTO();
            LavouraDTO.Copia(this, resultado);
            return resultado;
        }

        #endregion
    }
}
