/*
 * Describes one permission entry that links a profile to an interface element and a version.
 * Data-contract attributes fix its serialized form, and the setters notify through the inherited
 * OnPropertyChanged only when a value changes.
 */
using PropertyChanged;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract and its members are serialized under these short names. Renaming the C# class
    /// or properties therefore leaves the wire format unchanged, but changing a Name alters the
    /// format that both sides must agree on.
    /// </summary>
    [DataContract(Name = "DC006")]
    public class PermissaoPorFuncionalidadeDTO
        : DTOBase
    {
        private int id;
        private byte[] timeStamp;
        private int idPerfil;
        private int idElementoDeInterface;
        private int idVersao;

        /// <summary>
        /// Because EmitDefaultValue is false, a zero Id is left out of the serialized output and
        /// reads back as 0.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        /// <summary>
        /// A null TimeStamp is omitted from output. Comparison is by array reference, so an equal
        /// but distinct array still notifies.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set
            {
                if (!object.Equals(timeStamp, value))
                {
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }
        }


        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdPerfil
        {
            get
            {
                return idPerfil;
            }
            set
            {
                if (idPerfil != value)
                {
                    idPerfil = value;
                    OnPropertyChanged(nameof(IdPerfil));
                }
            }
        }


        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int IdElementoDeInterface
        {
            get
            {
                return idElementoDeInterface;
            }
            set
            {
                if (idElementoDeInterface != value)
                {
                    idElementoDeInterface = value;
                    OnPropertyChanged(nameof(IdElementoDeInterface));
                }
            }
        }


        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int IdVersao
        {
            get
            {
                return idVersao;
            }
            set
            {
                if (idVersao != value)
                {
                    idVersao = value;
                    OnPropertyChanged(nameof(IdVersao));
                }
            }
        }

    }
}
