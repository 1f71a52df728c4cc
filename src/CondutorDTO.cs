/*
 * Holds six values: an int id, a byte-array timestamp, an optional int, an active flag and two
 * strings. Whenever a setter receives a value that differs from the stored one, it raises a change
 * notification through the inherited OnPropertyChanged. Copia pushes one instance's values into
 * another through those setters, so the target notifies only for properties that actually change.
 */
using Constants.VO;
using System.ComponentModel;
using Infra;
using System;

namespace DataTransfer.DTO
{
    public class CondutorDTO : DTOBase
    {
        int id;

        byte[] timeStamp;

        /// <summary>
        /// Nullable.Equals treats two nulls as equal, so setting null over null raises no
        /// notification.
        /// </summary>
        int? idFornecedor;

        bool isAtivo;

        string cpf;

        string nome;

        public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id))); } }

        /// <summary>
        /// object.Equals compares arrays by reference, so assigning a new array with identical
        /// bytes still counts as a change and raises the notification.
        /// </summary>
        public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp, (value))) return; timeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp))); } }

        public int? IdFornecedor { get => idFornecedor; set { if (Nullable.Equals(idFornecedor, (value))) return; idFornecedor = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor))); } }

        public bool IsAtivo { get => isAtivo; set { if (isAtivo == value) return; isAtivo = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtivo))); } }

        public string Cpf { get => cpf; set { if (string.Equals(cpf, (value), StringComparison.Ordinal)) return; cpf = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cpf))); } }

        public string Nome { get => nome; set { if (string.Equals(nome, (value), StringComparison.Ordinal)) return; nome = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome))); } }

        /// <summary>
        /// Neither argument may be null. TimeStamp is copied by reference, so both instances then
        /// share one array.
        /// </summary>
        public static void Copia(CondutorDTO origem, CondutorDTO destino)
        {
            destino.Cpf = origem.Cpf;
            destino.Id = origem.Id;
            destino.IdFornecedor = origem.IdFornecedor;
            destino.IsAtivo = origem.IsAtivo;
            destino.Nome = origem.Nome;
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}
