/*
 * Holds the parameters for issuing service invoices as a bindable object. Each property setter
 * stores a new value and raises PropertyChanged only when it differs from the current one, so a
 * bound view refreshes once per real change. A list of Faturavel items carries the per-item
 * amounts. IdsFaturaveis is computed from that list on each read rather than stored. Replacing the
 * list notifies for both the derived ids and the list itself, while changing items inside the list
 * raises nothing.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The equality check depends on the field type: != for int, Nullable.Equals for the nullable
    /// ids and the date, ordinal comparison for text, and object.Equals for reference types.
    /// </summary>
    public class ParametrosParaNotasFiscaisDeServicosDTO : INotifyPropertyChanged
    {

        /// <summary>
        /// Per-item record with an Id and four decimal amounts; it has no change notification of
        /// its own, so edits to an item are invisible to listeners of the outer object.
        /// </summary>
        public class Faturavel
        {
            public int Id { get; set; }
            public decimal ValorAFaturar { get; set; }
            public decimal ValorPecas { get; set; }
            public decimal ValorServicos { get; set; }
            public decimal ValorRetencoes { get; set; }
        }


        private int idEmpresa;
        private int idContaDeReceita;
        private Nullable<int> idUnidadeDeNegocio;
        private Nullable<System.DateTime> dataDeVencimento;
        private string modoDeDescricaoDosServicos;
        private int naturezaTributacaoMunicipal;
        private Nullable<int> idServicoISS;
        private Nullable<int> idServicoNbs;
        private Nullable<int> idMunicipioDePrestacao;
        private PreferenciasDeServicosAFaturarDTO preferencias;
        private Nullable<int> idModeloDeDocumento;
        private Nullable<int> idCfop;
        private List<Faturavel> faturaveis;

        /// <summary>
        /// The attribute targets the event's backing delegate field, which keeps subscribers out of
        /// binary serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdEmpresa
        {
            get
            {
                return idEmpresa;

            }
            set

            {
                // Comparing first suppresses the event on a repeated value; for example, setting 3
                // when the field already holds 3 raises nothing.
                if (idEmpresa != value)
                {
                    idEmpresa = value;
                    OnPropertyChanged(nameof(IdEmpresa));
                }
            }
        }

        public int IdContaDeReceita
        {
            get
            {
                return idContaDeReceita;

            }
            set

            {
                if (idContaDeReceita != value)
                {
                    idContaDeReceita = value;
                    OnPropertyChanged(nameof(IdContaDeReceita));
                }
            }
        }

        public Nullable<int> IdUnidadeDeNegocio
        {
            get
            {
                return idUnidadeDeNegocio;

            }
            set

            {
                // Nullable.Equals treats two nulls as equal and null versus a value as different,
                // so going from 12 to null does raise the event.
                if (!Nullable.Equals(idUnidadeDeNegocio, value))
                {
                    idUnidadeDeNegocio = value;
                    OnPropertyChanged(nameof(IdUnidadeDeNegocio));
                }
            }
        }

        public Nullable<System.DateTime> DataDeVencimento
        {
            get
            {
                return dataDeVencimento;

            }
            set

            {
                if (!Nullable.Equals(dataDeVencimento, value))
                {
                    dataDeVencimento = value;
                    OnPropertyChanged(nameof(DataDeVencimento));
                }
            }
        }

        public string ModoDeDescricaoDosServicos
        {
            get
            {
                return modoDeDescricaoDosServicos;

            }
            set

            {
                // Ordinal comparison is case-sensitive, so changing "a" to "A" raises the event.
                if (!string.Equals(modoDeDescricaoDosServicos, value, StringComparison.Ordinal))
                {
                    modoDeDescricaoDosServicos = value;
                    OnPropertyChanged(nameof(ModoDeDescricaoDosServicos));
                }
            }
        }

        public int NaturezaTributacaoMunicipal
        {
            get
            {
                return naturezaTributacaoMunicipal;

            }
            set

            {
                if (naturezaTributacaoMunicipal != value)
                {
                    naturezaTributacaoMunicipal = value;
                    OnPropertyChanged(nameof(NaturezaTributacaoMunicipal));
                }
            }
        }

        public Nullable<int> IdServicoISS
        {
            get
            {
                return idServicoISS;

            }
            set

            {
                if (!Nullable.Equals(idServicoISS, value))
                {
                    idServicoISS = value;
                    OnPropertyChanged(nameof(IdServicoISS));
                }
            }
        }

        public Nullable<int> IdServicoNbs
        {
            get
            {
                return idServicoNbs;

            }
            set

            {
                if (!Nullable.Equals(idServicoNbs, value))
                {
                    idServicoNbs = value;
                    OnPropertyChanged(nameof(IdServicoNbs));
                }
            }
        }

        public Nullable<int> IdMunicipioDePrestacao
        {
            get
            {
                return idMunicipioDePrestacao;

            }
            set

            {
                if (!Nullable.Equals(idMunicipioDePrestacao, value))
                {
                    idMunicipioDePrestacao = value;
                    OnPropertyChanged(nameof(IdMunicipioDePrestacao));
                }
            }
        }
        public PreferenciasDeServicosAFaturarDTO Preferencias
        {
            get
            {
                return preferencias;

            }
            set

            {
                // object.Equals is true when both are null or the same reference; otherwise it
                // defers to the preference object's own Equals.
                if (!object.Equals(preferencias, value))
                {
                    preferencias = value;
                    OnPropertyChanged(nameof(Preferencias));
                }
            }
        }

        public Nullable<int> IdModeloDeDocumento
        {
            get
            {
                return idModeloDeDocumento;

            }
            set

            {
                if (!Nullable.Equals(idModeloDeDocumento, value))
                {
                    idModeloDeDocumento = value;
                    OnPropertyChanged(nameof(IdModeloDeDocumento));
                }
            }
        }
        public Nullable<int> IdCfop
        {
            get
            {
                return idCfop;

            }
            set

            {
                if (!Nullable.Equals(idCfop, value))
                {
                    idCfop = value;
                    OnPropertyChanged(nameof(IdCfop));
                }
            }
        }
        public List<Faturavel> Faturaveis
        {
            get
            {
                return faturaveis;

            }
            set
            {
                // List<T> does not override Equals, so this is reference equality: assigning a
                // different list with identical items still notifies, while mutating the current
                // list does not.
                if (!object.Equals(faturaveis, value))
                {
                    faturaveis = value;
                    // IdsFaturaveis has no setter, so its notification is raised here, where its
                    // source changes, so that bindings to the id list re-read it.
                    OnPropertyChanged(nameof(IdsFaturaveis));
                    OnPropertyChanged(nameof(Faturaveis));
                }
            }
        }

        public List<int> IdsFaturaveis
        {
            get
            {
                // Projects ids in list order and keeps duplicates: items with Id 5, 7, 5 give [5,
                // 7, 5]. A new list is built on every read, so changes to the result never reach
                // Faturaveis.
                if (Faturaveis != null)
                    return Faturaveis.Select(f => f.Id).ToList();

                // A null Faturaveis yields an empty list rather than null, so callers can
                // enumerate the result without a null check.
                return new List<int>();
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread between
            // the null check and the call cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
