/*
 * Carries an entity's numeric Id, a byte-array TimeStamp, an optional Uid text and a Dados string;
 * the PropertyChanged attribute has INotifyPropertyChanged added to the class at build time.
 */
using System;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class IdentificadorDTO
    {
        public string Uid { get; set; }

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public string Dados { get; set; }

        public IdentificadorDTO() { }

        public IdentificadorDTO(int id, byte[] timeStamp)
        {
            Id = id;
            TimeStamp = timeStamp;
        }

        public IdentificadorDTO(Guid uid, int id, byte[] timeStamp)
        {
            // Stores the Guid's default hyphenated text form; the two-argument constructor leaves
            // Uid null.
            Uid = uid.ToString();
            Id = id;
            TimeStamp = timeStamp;
        }
    }
}
