/*
 * Holds one named user preference value with a timestamp and raises change notification through
 * OnPropertyChanged when a property takes a different value. All four members are data members
 * with no EmitDefaultValue setting, so default values are written too.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC007")]
    public class PreferenciaDeUsuarioDTO : DTOBase
    {
        private Byte[] timeStamp;
        private Int32 idUsuario;
        private String nomeDaVariavel;
        private String valorDaVariavel;

        /// <summary>
        /// Equals on a byte array compares references, so assigning a new array with identical
        /// bytes still raises notification.
        /// </summary>
        [DataMember(Name = "A")]
        public Byte[] TimeStamp { get => timeStamp; set { if (Equals(timeStamp, value)) { return; } timeStamp = value; this.SendPropertyChanged(Ks.TimeStamp); } }
        [DataMember(Name = "B")]
        public Int32 IdUsuario { get => idUsuario; set { if (idUsuario == value) { return; } idUsuario = value; this.SendPropertyChanged(Ks.IdUsuario); } }
        /// <summary>
        /// Name and value comparisons are ordinal and case-sensitive.
        /// </summary>
        [DataMember(Name = "C")]
        public String NomeDaVariavel { get => nomeDaVariavel; set { if (String.Equals(nomeDaVariavel, value, StringComparison.Ordinal)) { return; } nomeDaVariavel = value; this.SendPropertyChanged(Ks.NomeDaVariavel); } }
        [DataMember(Name = "D")]
        public String ValorDaVariavel { get => valorDaVariavel; set { if (String.Equals(valorDaVariavel, value, StringComparison.Ordinal)) { return; } valorDaVariavel = value; this.SendPropertyChanged(Ks.ValorDaVariavel); } }

        protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
