/*
 * Carries pluviometro data, linked to a farm by IdFazenda, between layers. Each setter ignores an
 * unchanged value and otherwise notifies through ofp. Valida checks the fields needed before a
 * database write and reports every failure together in one exception.
 */
using System;
using System.Text;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe para transferência inter-camadas
    /// dos dados sobre pluviometros
    /// </summary>
    public class PluviometroDTO : DTOBase
    {
        private int id;
        private byte[] timeStamp;
        private string nome;
        private int idFazenda;
        private bool ativo;
        private string nomeDaFazenda;

        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                ofp(ks.Id);
            }
        }

        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // Arrays compare by reference here. A new byte[] with the same bytes as the
                // current one still counts as a change and raises a notification.
                if (object.Equals(timeStamp, value)) return;
                timeStamp = value;
                ofp(ks.TimeStamp);
            }
        }

        public string Nome
        {
            get => nome;
            set
            {
                // Ordinal comparison, so a change of letter case alone is reported as a change.
                if (string.Equals(nome, value, StringComparison.Ordinal)) return;
                nome = value;
                ofp(ks.Nome);
            }
        }

        public int IdFazenda
        {
            get => idFazenda;
            set
            {
                if (idFazenda == value) return;
                idFazenda = value;
                ofp(ks.IdFazenda);
            }
        }

        public bool Ativo
        {
            get => ativo;
            set
            {
                if (ativo == value) return;
                ativo = value;
                ofp(ks.Ativo);
            }
        }

        public string NomeDaFazenda
        {
            get => nomeDaFazenda;
            set
            {
                if (string.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) return;
                nomeDaFazenda = value;
                ofp(ks.NomeDaFazenda);
            }
        }

        /// <summary>
        /// Faz a validação deste DTO para efeitos
        /// de escrita no banco de dados
        /// </summary>
        public void Valida()
        {
            // Messages are gathered rather than thrown one at a time, so the caller sees all
            // problems at once. For example, a null Nome with IdFazenda 0 yields two lines in a
            // single exception.
            var stringBuilder = new System.Text.StringBuilder();

            if (string.IsNullOrEmpty(this.Nome))
                stringBuilder.AppendLine("Nome não informado!");

            // The emptiness guard keeps a null name from being dereferenced and stops an empty
            // name producing a second message. A 60-character name passes and a 61-character name
            // fails.
            if (!string.IsNullOrEmpty(this.Nome) && this.Nome.Length > 60)
                stringBuilder.AppendLine("Comprimento do nome superior a 60 caracteres!");

            // Only 0 counts as missing; a negative IdFazenda passes this check.
            if (this.IdFazenda == 0)
                stringBuilder.AppendLine("Fazenda não informada!");

            // Throws only when at least one message was appended; the message text keeps one line
            // per failure.
            if (stringBuilder.Length > 0)
                throw new System.Exception(stringBuilder.ToString());
        }

        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
