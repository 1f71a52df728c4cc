using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de uma alteração de situação de cheque.
    /// </summary>
    public class AlteracaoDeSituacaoDeChequeDTO : DTOBase
    {
        public AlteracaoDeSituacaoDeChequeDTO() { }

        private DateTime data;
        private int idCheque;
        private byte[] timeStamp;
        private int numeroDoCheque;
        private string situacao;
        private string observacoes;
        private DateTime dataDeRegistroDaSequencia;

        /// <summary>
        /// Id do cheque na emissão do qual a alteração será aplicada.
        /// </summary>
        public int IdCheque
        {
            get { return idCheque; }
            set
            {
                if (idCheque == value)
                    return;

                idCheque = value;
                OnPropertyChanged(DTOSlugs.IdCheque);
            }
        }

        /// <summary>
        /// Timestamp para controle de concorrência.
        /// </summary>
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // The check compares array references, so a copy with the same contents still
                // triggers the notice.
                if (Equals(timeStamp, value))
                    return;

                timeStamp = value;
                OnPropertyChanged(DTOSlugs.TimeStamp);
            }
        }

        /// <summary>
        /// Número do cheque na emissão do qual a alteração será aplicada.
        /// </summary>
        public int NumeroDoCheque
        {
            get { return numeroDoCheque; }
            set
            {
                if (numeroDoCheque == value)
                    return;

                numeroDoCheque = value;
                OnPropertyChanged(DTOSlugs.NumeroDoCheque);
            }
        }

        /// <summary>
        /// Data da alteração (data informada pelo usuário).
        /// </summary>
        public DateTime Data
        {
            get { return data; }
            set
            {
                // The check runs before the kind is forced to Utc. DateTime equality ignores Kind,
                // so a value that differs only in Kind returns here and keeps its old Kind.
                if (Equals(data, value))
                    return;

                // The clock time is kept and only the kind is set to Utc; no time zone conversion
                // happens. For example, 10:00 Local becomes 10:00 Utc.
                data = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(DTOSlugs.Data);
            }
        }

        /// <summary>
        /// Situação destino da alteração.
        /// </summary>
        public string Situacao
        {
            get { return situacao; }
            set
            {
                if (Equals(situacao, value))
                    return;

                situacao = value;
                OnPropertyChanged(DTOSlugs.Situacao);
            }
        }

        /// <summary>
        /// Observações da alteração.
        /// </summary>
        public string Observacoes
        {
            get { return observacoes; }
            set
            {
                if (Equals(observacoes, value))
                    return;

                observacoes = value;
                OnPropertyChanged(DTOSlugs.Observacoes);
            }
        }

        /// <summary>
        /// Data de registro da alteração na sequência de alterações do cheque.
        /// </summary>
        public DateTime DataDeRegistroDaSequencia
        {
            get { return dataDeRegistroDaSequencia; }
            set
            {
                if (Equals(dataDeRegistroDaSequencia, value))
                    return;

                // Unlike Data, this value keeps the Kind the caller gave it.
                dataDeRegistroDaSequencia = value;
                OnPropertyChanged(DTOSlugs.DataDeRegistroDaSequencia);
            }
        }
    }
}
