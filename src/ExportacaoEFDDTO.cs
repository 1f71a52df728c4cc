/*
 * Holds the settings of one EFD export: ids and names of a company and a state registration, a
 * purpose code, a date range, a realization date, a Block K flag and a list of entries. Each
 * setter compares the new value with the stored one and returns early when they are equal;
 * otherwise it stores the value and raises PropertyChanged through RaisePropertyChanged. Copia
 * copies one instance into another through those setters, so the destination notifies its
 * listeners only for the properties whose values actually differ.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataTransfer.DTO {
    [Table]
    public class ExportacaoEFDDTO : INotifyPropertyChanged {
        /// <summary>
        /// The three date fields hold values that their setters have already passed through ToUtc,
        /// so the getters return the converted value rather than the raw input.
        /// </summary>
        private DateTime dataDeRealizacao;
        private DateTime dataInicial;
        private DateTime dataFinal;
        private int id;
        private int idInscricaoEstadual;
        private int idEmpresa;
        private string codigoFinalidade;
        private string razaoSocialEmpresa;
        private string numeroInscricaoEstadual;
        private bool isIncluirBlocoK;
        private List<string> lancamentos;

        /// <summary>
        /// Applies NonSerialized to the compiler-generated delegate field behind the event, so
        /// binary serialization of a DTO does not try to serialize its subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id {
            get => this.id;
            set {
                if (this.id == value) {
                    return;
                }

                this.id = value;
                this.RaisePropertyChanged(nameof(Id));
            }
        }

        public int IdInscricaoEstadual {
            get => this.idInscricaoEstadual;
            set {
                if (this.idInscricaoEstadual == value) {
                    return;
                }

                this.idInscricaoEstadual = value;
                this.RaisePropertyChanged(nameof(IdInscricaoEstadual));
            }
        }

        public int IdEmpresa {
            get => this.idEmpresa;
            set {
                if (this.idEmpresa == value) {
                    return;
                }

                this.idEmpresa = value;
                this.RaisePropertyChanged(nameof(IdEmpresa));
            }
        }

        public string CodigoFinalidade {
            get => this.codigoFinalidade;
            set {
                // Ordinal comparison is exact and case-sensitive, so "abc" to "ABC" raises the
                // event; two nulls compare equal, so assigning null again raises nothing.
                if (string.Equals(this.codigoFinalidade, value, StringComparison.Ordinal)) {
                    return;
                }

                this.codigoFinalidade = value;
                this.RaisePropertyChanged(nameof(CodigoFinalidade));
            }
        }

        public DateTime DataDeRealizacao {
            get => this.dataDeRealizacao;
            set {
                // DateTime.Equals compares only Ticks and ignores Kind, so a Local and a Utc value
                // with the same tick count count as equal and the setter returns without
                // converting or notifying.
                if (DateTime.Equals(this.dataDeRealizacao, value)) {
                    return;
                }

                this.dataDeRealizacao = value.ToUtc();
                this.RaisePropertyChanged(nameof(DataDeRealizacao));
            }
        }

        public DateTime DataInicial {
            get => this.dataInicial;
            set {
                if (DateTime.Equals(this.dataInicial, value)) {
                    return;
                }

                this.dataInicial = value.ToUtc();
                this.RaisePropertyChanged(nameof(DataInicial));
            }
        }

        public DateTime DataFinal {
            get => this.dataFinal;
            set {
                if (DateTime.Equals(this.dataFinal, value)) {
                    return;
                }

                this.dataFinal = value.ToUtc();
                this.RaisePropertyChanged(nameof(DataFinal));
            }
        }

        public string RazaoSocialEmpresa {
            get => this.razaoSocialEmpresa;
            set {
                if (string.Equals(this.razaoSocialEmpresa, value, StringComparison.Ordinal)) {
                    return;
                }

                this.razaoSocialEmpresa = value;
                this.RaisePropertyChanged(nameof(RazaoSocialEmpresa));
            }
        }

        public string NumeroInscricaoEstadual {
            get => this.numeroInscricaoEstadual;
            set {
                if (string.Equals(this.numeroInscricaoEstadual, value, StringComparison.Ordinal)) {
                    return;
                }

                this.numeroInscricaoEstadual = value;
                this.RaisePropertyChanged(nameof(NumeroInscricaoEstadual));
            }
        }

        public bool IsIncluirBlocoK {
            get => this.isIncluirBlocoK;
            set {
                if (this.isIncluirBlocoK == value) {
                    return;
                }

                this.isIncluirBlocoK = value;
                this.RaisePropertyChanged(nameof(IsIncluirBlocoK));
            }
        }

        public List<string> Lancamentos {
            get => this.lancamentos;
            set {
                // For a List this is reference equality: assigning a different list with the same
                // contents still raises the event, while adding to the current list in place
                // raises nothing.
                if (object.Equals(this.lancamentos, value)) {
                    return;
                }

                this.lancamentos = value;
                this.RaisePropertyChanged(nameof(Lancamentos));
            }
        }

        /// <summary>
        /// Assigns through the public setters, so the destination's equality checks, ToUtc
        /// conversion and notifications all apply; a null origem or destino throws
        /// NullReferenceException on the first line.
        /// </summary>
        public static void Copia(ExportacaoEFDDTO origem, ExportacaoEFDDTO destino) {
            // Reads the backing field rather than the property; both return the same stored value.
            destino.DataDeRealizacao = origem.dataDeRealizacao;
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.Id = origem.Id;
            destino.IdInscricaoEstadual = origem.IdInscricaoEstadual;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IsIncluirBlocoK = origem.IsIncluirBlocoK;
            destino.CodigoFinalidade = origem.CodigoFinalidade;
            // ToList gives the destination its own list, so later edits to either list do not show
            // up in the other; a null source list stays null.
            destino.Lancamentos = origem.Lancamentos?.ToList();
            destino.NumeroInscricaoEstadual = origem.NumeroInscricaoEstadual;
            destino.RazaoSocialEmpresa = origem.RazaoSocialEmpresa;
        }

        /// <summary>
        /// The null-conditional call reads the delegate once, so with no subscribers nothing
        /// happens, and an unsubscribe between the check and the call cannot cause a null
        /// invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
