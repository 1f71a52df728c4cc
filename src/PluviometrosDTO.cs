/*
 * Carries a list of Pluviometro entries and a list of GenericoVO fazendas, on a DTOBase that
 * forwards property changes to OnPropertyChanged. Each Pluviometro is itself a DTOBase with its
 * own change notification. Its data contract controls which of its members are serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Constants.VO;

namespace DataTransfer.DTO
{
    public class PluviometrosDTO : DTOBase
    {
        private List<Pluviometro> pluviometros;
        private List<GenericoVO> fazendas;

        /// <summary>
        /// Equals here compares list references, so changes inside an existing list raise no
        /// notification.
        /// </summary>
        public List<Pluviometro> Pluviometros { get => pluviometros; set { if (Equals(pluviometros, value)) { return; } pluviometros = value; this.SendPropertyChanged(Ks.Pluviometros); } }
        public List<GenericoVO> Fazendas { get => fazendas; set { if (Equals(fazendas, value)) { return; } fazendas = value; this.SendPropertyChanged(Ks.Fazendas); } }

        /// <summary>
        /// With EmitDefaultValue false, members at their default (Id 0, Ativo false, a null Nome or
        /// NomeDaFazendaKey) are left out of the serialized output, and a deserialized entry gets
        /// the same defaults back.
        /// </summary>
        [DataContract (Name = "DC141", Namespace = "")]
        public class Pluviometro : DTOBase
        {
            private Int32 id;
            private String nome;
            private Boolean ativo;
            private String nomeDaFazenda;
            private Int32? nomeDaFazendaKey;

            [DataMember (Name = "A", EmitDefaultValue = false)]
            public Int32 Id { get => id; set { if (id == value) { return; } id = value; this.SendPropertyChanged(Ks.Id); } }
            /// <summary>
            /// Ordinal comparison means a change of letter case alone still counts as a change and
            /// raises notification.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public String Nome { get => nome; set { if (String.Equals(nome, value, StringComparison.Ordinal)) { return; } nome = value; this.SendPropertyChanged(Ks.Nome); } }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public Boolean Ativo { get => ativo; set { if (ativo == value) { return; } ativo = value; this.SendPropertyChanged(Ks.Ativo); } }

            /// <summary>
            /// Excluded from the data contract, so NomeDaFazenda does not survive serialization;
            /// only NomeDaFazendaKey is written.
            /// </summary>
            [IgnoreDataMember]
            public String NomeDaFazenda { get => nomeDaFazenda; set { if (String.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) { return; } nomeDaFazenda = value; this.SendPropertyChanged(Ks.NomeDaFazenda); } }

            [DataMember(Name = "1", EmitDefaultValue = false)]
            public Int32? NomeDaFazendaKey { get => nomeDaFazendaKey; set { if (Nullable.Equals(nomeDaFazendaKey, value)) { return; } nomeDaFazendaKey = value; this.SendPropertyChanged(Ks.NomeDaFazendaKey); } }

            protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
