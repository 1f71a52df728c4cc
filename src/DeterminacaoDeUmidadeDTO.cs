/*
 * Holds one moisture-test record (id, row version bytes, date and time, vehicle plate, lot, sample
 * number, product and five optional readings) as a data contract for binding. Each setter compares
 * against the stored value and notifies through DTOBase only on a change. The date setter relabels
 * its value as UTC, and the static Copia pushes all twelve properties from one instance into
 * another through those setters.
 */
using System;
using System.Runtime.Serialization;
namespace DataTransfer.DTO
{
    /// <summary>
    /// Only members marked DataMember are serialized; Id and DataEHora lack EmitDefaultValue =
    /// false, so they are written even when 0 or DateTime.MinValue, while the rest are left out
    /// when null.
    /// </summary>
    [DataContract(Name = "DC122")]
    public class DeterminacaoDeUmidadeDTO : DTOBase
    {
        private int id;
        private byte[] timeStamp;
        private System.DateTime dataEHora;
        private string placaDoVeiculo;
        private string numeroDoLote;
        private Nullable<int> numeroDaAmostra;
        private string nomeDoProduto;
        private Nullable<decimal> umidade;
        private Nullable<decimal> temperatura;
        private Nullable<decimal> pesoHectolitrico;
        private Nullable<decimal> impurezas;
        private Nullable<decimal> avariados;
        [DataMember(Name = "A")]
        public int Id
        {
            get { return this.id; }
            set
            {
                if (this.id == value)
                    return;
                this.id = value;
                this.OnPropertyChanged(nameof(Id));
            }
        }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // Equals on arrays compares references, so a new array with identical bytes still
                // counts as a change and raises the event.
                if (Equals(timeStamp, value))
                    return;
                timeStamp = value;
                this.OnPropertyChanged(nameof(TimeStamp));
            }
        }
        [DataMember(Name = "C")]
        public DateTime DataEHora
        {
            get { return this.dataEHora; }
            set
            {
                // DateTime.Equals compares ticks and ignores Kind, so assigning the same clock
                // value with Local kind is treated as no change and the stored UTC value stays.
                if (DateTime.Equals(this.dataEHora, value))
                    return;
                // SpecifyKind relabels without converting: 10:00 Local is stored as 10:00 Utc, not
                // shifted by the time zone offset.
                this.dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(nameof(DataEHora));
            }
        }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string PlacaDoVeiculo
        {
            get => placaDoVeiculo;
            set
            {
                if (string.Equals(placaDoVeiculo, value, System.StringComparison.Ordinal))
                    return;
                placaDoVeiculo = value;
                this.OnPropertyChanged(nameof(PlacaDoVeiculo));
            }
        }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string NumeroDoLote
        {
            get => numeroDoLote;
            set
            {
                if (string.Equals(numeroDoLote, value, System.StringComparison.Ordinal))
                    return;
                numeroDoLote = value;
                this.OnPropertyChanged(nameof(NumeroDoLote));
            }
        }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int? NumeroDaAmostra
        {
            get => numeroDaAmostra;
            set
            {
                // Two nulls are equal, but null versus 0 is a change.
                if (Nullable.Equals(numeroDaAmostra, value))
                    return;
                numeroDaAmostra = value;
                this.OnPropertyChanged(nameof(NumeroDaAmostra));
            }
        }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string NomeDoProduto
        {
            get => nomeDoProduto;
            set
            {
                if (string.Equals(nomeDoProduto, value, System.StringComparison.Ordinal))
                    return;
                nomeDoProduto = value;
                this.OnPropertyChanged(nameof(NomeDoProduto));
            }
        }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public decimal? Umidade
        {
            get => umidade;
            set
            {
                // The decimals are boxed and compared by value, so 12.50 after 12.5 is not a
                // change and the stored scale stays as 12.5.
                if (Nullable<decimal>.Equals(umidade, value))
                    return;
                umidade = value;
                this.OnPropertyChanged(nameof(Umidade));
            }
        }
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public decimal? Temperatura
        {
            get => temperatura;
            set
            {
                if (Nullable<decimal>.Equals(temperatura, value))
                    return;
                temperatura = value;
                this.OnPropertyChanged(nameof(Temperatura));
            }
        }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public decimal? PesoHectolitrico
        {
            get => pesoHectolitrico;
            set
            {
                if (Nullable<decimal>.Equals(pesoHectolitrico, value))
                    return;
                pesoHectolitrico = value;
                this.OnPropertyChanged(nameof(PesoHectolitrico));
            }
        }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public decimal? Impurezas
        {
            get => impurezas;
            set
            {
                if (Nullable<decimal>.Equals(impurezas, value))
                    return;
                impurezas = value;
                this.OnPropertyChanged(nameof(Impurezas));
            }
        }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public decimal? Avariados
        {
            get => avariados;
            set
            {
                if (Nullable<decimal>.Equals(avariados, value))
                    return;
                avariados = value;
                this.OnPropertyChanged(nameof(Avariados));
            }
        }

        /// <summary>
        /// Going through the setters means destino raises PropertyChanged only for properties whose
        /// values differ; a null origem or destino throws NullReferenceException.
        /// </summary>
        public static void Copia(DeterminacaoDeUmidadeDTO origem, DeterminacaoDeUmidadeDTO destino)
        {
            destino.Avariados = origem.Avariados;
            // Reads the backing field, whose value the setter already labelled as UTC.
            destino.DataEHora = origem.dataEHora;
            destino.Id = origem.Id;
            destino.Impurezas = origem.Impurezas;
            destino.NomeDoProduto = origem.NomeDoProduto;
            destino.NumeroDaAmostra = origem.NumeroDaAmostra;
            destino.NumeroDoLote = origem.NumeroDoLote;
            destino.PesoHectolitrico = origem.PesoHectolitrico;
            destino.PlacaDoVeiculo = origem.PlacaDoVeiculo;
            destino.Temperatura = origem.Temperatura;
            // Assigns the array reference, so both instances share one byte array afterwards.
            destino.TimeStamp = origem.TimeStamp;
            destino.Umidade = origem.Umidade;
        }
    }
}
