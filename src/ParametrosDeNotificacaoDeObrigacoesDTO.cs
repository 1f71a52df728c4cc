/*
 * Holds settings for a notification: a type string, an enabled flag, an email account id, a
 * subject and a body text. Each value is stored only when it differs from the current one, and the
 * inherited OnPropertyChanged is then called. The two public constants are fixed strings that
 * callers can compare with or assign to Tipo.
 */
namespace DataTransfer.DTO
{
    using System;

    public class ParametrosDeNotificacaoDeObrigacoesDTO : DTOBase
    {
        public const string ParametrosDeClientes = "ParametrosDeClientes";

        public const string ParametrosDeUsuarios = "ParametrosDeUsuarios";

        private string tipo;

        private bool  notificacaoHabilitada;

        private int idContaDeEmail;

        private string assunto;

        private string texto;

        public string Tipo 
        {
            get
            {
                return this.tipo;
            }

            set
            {
                // The comparison is ordinal and case-sensitive, so a Tipo that differs from one of
                // the constants only in case counts as different text.
                if (string.Equals(this.tipo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.tipo = value;
                this.OnPropertyChanged(ks.Tipo);
            }
        }

        public bool NotificacaoHabilitada
        {
            get
            {
                return this.notificacaoHabilitada;
            }

            set
            {
                // Assigning the same flag again does nothing, so listeners are not called twice
                // for one toggle.
                if (this.notificacaoHabilitada == value)
                {
                    return;
                }

                this.notificacaoHabilitada = value;
                this.OnPropertyChanged(ks.NotificacaoHabilitada);
            }
        }

        public int IdContaDeEmail
        {
            get
            {
                return this.idContaDeEmail;
            }

            set
            {
                if (this.idContaDeEmail == value)
                {
                    return;
                }

                this.idContaDeEmail = value;
                this.OnPropertyChanged(ks.IdContaDeEmail);
            }
        }

        public string Assunto 
        {
            get
            {
                return this.assunto;
            }

            set
            {
                if (string.Equals(this.assunto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.assunto = value;
                this.OnPropertyChanged(ks.Assunto);
            }
        }

        public string Texto
        {
            get
            {
                return this.texto;
            }

            set
            {
                if (string.Equals(this.texto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.texto = value;
                this.OnPropertyChanged(ks.Texto);
            }
        }
    }
}
