/*
 * Holds the justification recorded for a weighing difference: weighing id, date, justified entry
 * and exit weights, text, scale name, ticket number and user. Each setter compares the incoming
 * value with the stored one and returns without change when they match. Otherwise it stores the
 * value and calls OnPropertyChanged from DTOBase with that property's name, so listeners hear only
 * real changes.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.ComponentModel;

    public class JustificativaDeDiferencaDePesagemDTO : DTOBase
    {
        private int idPesagem;
        private DateTime data;
        private decimal pesoJustificadoEntrada;
        private decimal pesoJustificadoSaida;
        private string texto;
        private string nomeDaBalanca;
        private int numeroDoTicket;
        private UsuarioDTO usuario;

        #region Properties
        public int IdPesagem
        {
            get
            {
                return this.idPesagem;
            }
            set
            {
                if (this.idPesagem == value)
                {
                    return;
                }
                this.idPesagem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IdPesagem)));
            }
        }

        public DateTime Data
        {
            get
            {
                return this.data;
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value with the same ticks but a
                // different Kind counts as equal and is not stored.
                if (DateTime.Equals(this.data, value))
                {
                    return;
                }
                this.data = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Data)));
            }
        }

        public decimal PesoJustificadoEntrada
        {
            get
            {
                return this.pesoJustificadoEntrada;
            }
            set
            {
                // decimal.Equals compares by value, not scale: with 1.0 stored, setting 1.00
                // returns early, keeps 1.0 and raises nothing.
                if (decimal.Equals(this.pesoJustificadoEntrada, value))
                {
                    return;
                }
                this.pesoJustificadoEntrada = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PesoJustificadoEntrada)));
            }
        }

        public decimal PesoJustificadoSaida
        {
            get
            {
                return this.pesoJustificadoSaida;
            }
            set
            {
                // Same value-based comparison as the entry weight, so a change of scale alone is
                // ignored.
                if (decimal.Equals(this.pesoJustificadoSaida, value))
                {
                    return;
                }
                this.pesoJustificadoSaida = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PesoJustificadoSaida)));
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
                // Ordinal comparison is case-sensitive, so changing "a" to "A" stores and
                // notifies; null and an empty string count as different, while two nulls match and
                // return early.
                if (string.Equals(this.texto, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.texto = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Texto)));
            }
        }

        public string NomeDaBalanca
        {
            get
            {
                return this.nomeDaBalanca;
            }
            set
            {
                if (string.Equals(this.nomeDaBalanca, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDaBalanca = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NomeDaBalanca)));
            }
        }

        public int NumeroDoTicket
        {
            get
            {
                return this.numeroDoTicket;
            }
            set
            {
                if (this.numeroDoTicket == value)
                {
                    return;
                }
                this.numeroDoTicket = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumeroDoTicket)));
            }
        }

        public UsuarioDTO Usuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                // UsuarioDTO does not override Equals, so this is a reference check: a new
                // instance with the same Id and Nome still replaces the stored one and notifies.
                if (object.Equals(this.usuario, value))
                {
                    return;
                }
                this.usuario = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Usuario)));
            }
        }
        #endregion

        /// <summary>
        /// Plain auto-properties with no change notification, so editing Id or Nome on the assigned
        /// instance raises no event on the parent DTO.
        /// </summary>
        public class UsuarioDTO
        {
            #region Properties
            public int Id { get; set; }

            public string Nome { get; set; } 
            #endregion
        }
    }
}
