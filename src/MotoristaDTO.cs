/*
 * Holds the Nome, Placa1 and Placa2 strings and a reference date, raising change notification
 * through ofp when a setter receives a different value. The three strings are serialized under the
 * short member names in their attributes. EmitDefaultValue = false leaves a null string out of the
 * output. DataDeReferencia is kept out of the contract, so it changes and notifies locally but is
 * never written.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC146", Namespace = "")]
    public class MotoristaDTO : DTOBase
    {
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        string nome;
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public string Nome
        {
            get
            {
                return this.nome;
            }
            set
            {
                // Ordinal comparison treats null to null as no change, while a difference in
                // letter case alone still notifies.
                if (string.Equals(this.nome, value, StringComparison.Ordinal)) {
                    return;
                }
                this.nome = value;
                this.ofp(ks.Nome);
            }
        }
        string placa1;
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public string Placa1
        {
            get
            {
                return this.placa1;
            }
            set
            {
                if (string.Equals(this.placa1, value, StringComparison.Ordinal)) {
                    return;
                }
                this.placa1 = value;
                this.ofp(ks.Placa1);
            }
        }
        string placa2;
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string Placa2
        {
            get
            {
                return this.placa2;
            }
            set
            {
                if (string.Equals(this.placa2, value, StringComparison.Ordinal)) {
                    return;
                }
                this.placa2 = value;
                this.ofp(ks.Placa2);
            }
        }
        DateTime dataDeReferencia;
        [IgnoreDataMember]
        public DateTime DataDeReferencia
        {
            get
            {
                return this.dataDeReferencia;
            }
            set
            {
                // Only ticks are compared and Kind is ignored, so the same clock value with a
                // different Kind raises nothing and the stored Kind stays.
                if (this.dataDeReferencia == value) {
                    return;
                }
                this.dataDeReferencia = value;
                this.ofp(ks.DataDeReferencia);
            }
        }
    }
}
