/*
 * Holds one input-application sheet's fields for binding, and raises PropertyChanged only when a
 * setter receives a value different from the stored one. The local id is a string, compared
 * ordinally like the two names. The update and deletion dates are nullable, so an absent date is a
 * distinct state. Dates are stored exactly as given, Kind included, with no conversion. The class
 * has no data contract attributes and no copy or clone helper.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.Proxy
{
    public class FichaDeAplicacaoDeInsumosProxy : INotifyPropertyChanged
    {
        int id;
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        string idLocal;
        /// <summary>
        /// IdLocal is a string, so ordinal equality decides whether it changed: "7" and "07" are
        /// different values.
        /// </summary>
        public string IdLocal
        {
            get
            {
                return this.idLocal;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                if (String.Equals(this.idLocal, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.idLocal = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.IdLocal);
            }
        }

        DateTime dataDaAplicacao;
        public DateTime DataDaAplicacao
        {
            get
            {
                return this.dataDaAplicacao;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                // DateTime equality compares ticks only, so assigning the same instant with
                // another Kind returns here, leaving the stored Kind unchanged and raising no
                // event.
                if (DateTime.Equals(this.dataDaAplicacao, value))
                {
                    return;
                }
                // The value is stored with whatever Kind it carries, and no UTC relabelling
                // happens here.
                this.dataDaAplicacao = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.DataDaAplicacao);
            }
        }

        string nomeDoAutor;
        public string NomeDoAutor
        {
            get
            {
                return this.nomeDoAutor;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                if (String.Equals(this.nomeDoAutor, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDoAutor = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoAutor);
            }
        }

        string nomeDoLocalDeArmazenagem;
        public string NomeDoLocalDeArmazenagem
        {
            get
            {
                return this.nomeDoLocalDeArmazenagem;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                if (String.Equals(this.nomeDoLocalDeArmazenagem, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDoLocalDeArmazenagem = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoLocalDeArmazenagem);
            }
        }

        Nullable<DateTime> dataAtualizacao;
        public Nullable<DateTime> DataAtualizacao
        {
            get
            {
                return this.dataAtualizacao;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                // Under Nullable equality, null to null raises nothing, null to a date (or back)
                // counts as a change, and two dates compare by ticks.
                if (Nullable<DateTime>.Equals(this.dataAtualizacao, value))
                {
                    return;
                }
                this.dataAtualizacao = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.DataAtualizacao);
            }
        }

        Nullable<DateTime> dataExclusao;
        public Nullable<DateTime> DataExclusao
        {
            get
            {
                return this.dataExclusao;
            }
            set
            {
                FichaDeAplicacaoDeInsumosProxy fichaDeAplicacaoDeInsumos = this;
                // Setting this back to null raises DataExclusao like any other change.
                if (Nullable<DateTime>.Equals(this.dataExclusao, value))
                {
                    return;
                }
                this.dataExclusao = value;
                fichaDeAplicacaoDeInsumos.OnPropertyChanged(PropertyChangedEventArgsCache.DataExclusao);
            }
        }

        /// <summary>
        /// Applies NonSerialized to the event's backing field, so formatter-based serialization
        /// leaves subscribers out.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means a subscriber leaving after the null check cannot cause a
            // NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
