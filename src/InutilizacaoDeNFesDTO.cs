/*
 * Holds one record with a NumeroInicialNFe and NumeroFinalNFe pair, the company and state
 * registration it belongs to, and the model, series, justification and status. Every setter
 * compares the new value with the current field and returns early on equality. Ints use value
 * equality, strings use ordinal comparison, the date compares ticks and the byte array compares
 * references. Otherwise the setter stores the value and raises a notification through the
 * inherited OnPropertyChanged. Only the date setter alters the value it stores.
 */
namespace DataTransfer.DTO {
    using System;

    public class InutilizacaoDeNFesDTO : DTOBase {
        private int id;
        private byte[] timeStamp;
        private DateTime data;
        private int idInscricaoEstadual;
        private int idEmpresa;
        private string cnpjCpf;
        private string modeloNFe;
        private string serieNFe;
        private int numeroInicialNFe;
        private int numeroFinalNFe;
        private string justificativa;
        private string situacao;
        private string nomeDaEmpresa;
        private string numeroDaInscricaoEstadual;

        public int Id {
            get => this.id;
            set {
                // The int comparison is exact, so assigning 0 to a fresh instance raises nothing,
                // because the field already defaults to 0.
                if (this.id == value)
                    return;
                this.id = value;
                this.NotifyPropertyChanged(ks.Id);
            }
        }

        public byte[] TimeStamp {
            get => this.timeStamp;
            set {
                // Arrays compare by reference here. A new array holding the same bytes still
                // notifies, and changing bytes inside the stored array never does.
                if (object.Equals((object)this.timeStamp, (object)value))
                    return;
                this.timeStamp = value;
                this.NotifyPropertyChanged(ks.TimeStamp);
            }
        }

        public DateTime Data {
            get => this.data;
            set {
                // The comparison uses ticks only, so a value with the same ticks but a different
                // Kind returns here and keeps the stored Utc-labelled value.
                if (DateTime.Equals(this.data, value))
                    return;
                // The value is relabelled as Utc without shifting the time, so 09:30 Local is
                // stored as 09:30 Utc. Any time-zone conversion has to happen before assignment.
                this.data = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.NotifyPropertyChanged(ks.Data);
            }
        }

        public int IdInscricaoEstadual {
            get => this.idInscricaoEstadual;
            set {
                if (this.idInscricaoEstadual == value)
                    return;
                this.idInscricaoEstadual = value;
                this.NotifyPropertyChanged(ks.IdInscricaoEstadual);
            }
        }

        public int IdEmpresa {
            get => this.idEmpresa;
            set {
                if (this.idEmpresa == value)
                    return;
                this.idEmpresa = value;
                this.NotifyPropertyChanged(ks.IdEmpresa);
            }
        }

        public string CnpjCpf {
            get => this.cnpjCpf;
            set {
                // Ordinal comparison is case-sensitive and exact. Changing "abc" to "ABC"
                // notifies, null to null does not, and null to an empty string notifies because
                // the two differ.
                if (string.Equals(this.cnpjCpf, value, StringComparison.Ordinal))
                    return;
                this.cnpjCpf = value;
                this.NotifyPropertyChanged(ks.CnpjCpf);
            }
        }

        public string ModeloNFe {
            get => this.modeloNFe;
            set {
                if (string.Equals(this.modeloNFe, value, StringComparison.Ordinal))
                    return;
                this.modeloNFe = value;
                this.NotifyPropertyChanged(ks.ModeloNFe);
            }
        }

        public string SerieNFe {
            get => this.serieNFe;
            set {
                if (string.Equals(this.serieNFe, value, StringComparison.Ordinal))
                    return;
                this.serieNFe = value;
                this.NotifyPropertyChanged(ks.SerieNFe);
            }
        }

        /// <summary>
        /// NumeroInicialNFe and NumeroFinalNFe are set independently. Neither setter checks the
        /// other, so the pair is stored in whatever order it is assigned.
        /// </summary>
        public int NumeroInicialNFe {
            get => this.numeroInicialNFe;
            set {
                if (this.numeroInicialNFe == value)
                    return;
                this.numeroInicialNFe = value;
                this.NotifyPropertyChanged(ks.NumeroInicialNFe);
            }
        }

        public int NumeroFinalNFe {
            get => this.numeroFinalNFe;
            set {
                if (this.numeroFinalNFe == value)
                    return;
                this.numeroFinalNFe = value;
                this.NotifyPropertyChanged(ks.NumeroFinalNFe);
            }
        }

        public string Justificativa {
            get => this.justificativa;
            set {
                if (string.Equals(this.justificativa, value, StringComparison.Ordinal))
                    return;
                this.justificativa = value;
                this.NotifyPropertyChanged(ks.Justificativa);
            }
        }

        public string Situacao {
            get => this.situacao;
            set {
                if (string.Equals(this.situacao, value, StringComparison.Ordinal))
                    return;
                this.situacao = value;
                this.NotifyPropertyChanged(ks.Situacao);
            }
        }

        /// <summary>
        /// NomeDaEmpresa and NumeroDaInscricaoEstadual sit beside IdEmpresa and
        /// IdInscricaoEstadual, but these setters keep no link between them. Changing an id leaves
        /// the matching text untouched.
        /// </summary>
        public string NomeDaEmpresa {
            get => this.nomeDaEmpresa;
            set {
                if (string.Equals(this.nomeDaEmpresa, value, StringComparison.Ordinal))
                    return;
                this.nomeDaEmpresa = value;
                this.NotifyPropertyChanged(ks.NomeDaEmpresa);
            }
        }

        public string NumeroDaInscricaoEstadual {
            get => this.numeroDaInscricaoEstadual;
            set {
                if (string.Equals(this.numeroDaInscricaoEstadual, value, StringComparison.Ordinal))
                    return;
                this.numeroDaInscricaoEstadual = value;
                this.NotifyPropertyChanged(ks.NumeroDaInscricaoEstadual);
            }
        }

        /// <summary>
        /// Every setter in this class sends its event args to the base's OnPropertyChanged through
        /// this single method.
        /// </summary>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
