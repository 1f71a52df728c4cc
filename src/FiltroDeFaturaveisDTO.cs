/*
 * Holds the criteria for a query: company and client ids, a creation period, a due-date period, a
 * list of origins and seven status flags. Every setter skips unchanged values, stores the new one
 * and raises PropertyChanged through NotifyOfPropertyChange, so a bound view refreshes only on a
 * real change. Each status setter also raises ConsiderarQualquerSituacao. That property is
 * read-only and computed from the seven flags, so listeners bound to it stay current without it
 * needing a field of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDeFaturaveisDTO : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// One shared, immutable event-args instance per property, built once with nameof so that a
        /// rename stays in step. The setters pass these instead of allocating new args on every
        /// change.
        /// </summary>
        private static readonly PropertyChangedEventArgs IdsEmpresasPropertyName = new PropertyChangedEventArgs(nameof(IdsEmpresas));
        private static readonly PropertyChangedEventArgs IdsClientesPropertyName = new PropertyChangedEventArgs(nameof(IdsClientes));
        private static readonly PropertyChangedEventArgs PeriodoDeCriacaoPropertyName = new PropertyChangedEventArgs(nameof(PeriodoDeCriacao));
        private static readonly PropertyChangedEventArgs PeriodoDeVencimentoPropertyName = new PropertyChangedEventArgs(nameof(PeriodoDeVencimento));
        private static readonly PropertyChangedEventArgs OrigensPropertyName = new PropertyChangedEventArgs(nameof(Origens));
        private static readonly PropertyChangedEventArgs ConsiderarAguardandoEncaminhamentoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarAguardandoEncaminhamento));
        private static readonly PropertyChangedEventArgs ConsiderarAguardandoAutorizacaoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarAguardandoAutorizacao));
        private static readonly PropertyChangedEventArgs ConsiderarFaturamentoAutorizadoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarFaturamentoAutorizado));
        private static readonly PropertyChangedEventArgs ConsiderarFaturadoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarFaturado));
        private static readonly PropertyChangedEventArgs ConsiderarRecebidoPorAdiantamentoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarRecebidoPorAdiantamento));
        private static readonly PropertyChangedEventArgs ConsiderarCompensadoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarCompensado));
        private static readonly PropertyChangedEventArgs ConsiderarCanceladoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarCancelado));
        /// <summary>
        /// Every status setter raises this one. ConsiderarQualquerSituacao has no setter and no
        /// field, so it would otherwise never signal a change.
        /// </summary>
        private static readonly PropertyChangedEventArgs ConsiderarQualquerSituacaoPropertyName = new PropertyChangedEventArgs(nameof(ConsiderarQualquerSituacao));

        /// <summary>
        /// The backing fields hold values exactly as assigned. The lists are stored by reference,
        /// so the caller and the filter share the same list instance.
        /// </summary>
        private List<int> idsEmpresas;
        private List<int> idsClientes;
        private BasicPeriodoDTO periodoDeCriacao;
        private BasicPeriodoDTO periodoDeVencimento;
        private List<String> _origens;
        private Boolean considerarAguardandoEncaminhamento;
        private Boolean considerarAguardandoAutorizacao;
        private Boolean considerarFaturamentoAutorizado;
        private Boolean considerarFaturado;
        private Boolean considerarRecebidoPorAdiantamento;
        private Boolean considerarCompensado;
        private Boolean considerarCancelado;

        #endregion Fields

        #region Properties

        /// <summary>
        /// List&lt;int&gt; does not override Equals, so the setter's check is by reference.
        /// Assigning a new list with the same ids still notifies, while adding or removing ids in
        /// the current list raises nothing.
        /// </summary>
        public List<int> IdsEmpresas
        {
            get
            {
                return idsEmpresas;
            }
            set
            {
                // object.Equals handles null on either side. Null replacing null counts as equal,
                // so the setter returns early.
                if (object.Equals(idsEmpresas, value))
                {
                    return;
                }
                idsEmpresas = value;
                NotifyOfPropertyChange(IdsEmpresasPropertyName);
            }
        }

        public List<int> IdsClientes
        {
            get
            {
                return idsClientes;
            }
            set
            {
                if (object.Equals(idsClientes, value))
                {
                    return;
                }
                idsClientes = value;
                NotifyOfPropertyChange(IdsClientesPropertyName);
            }
        }

        /// <summary>
        /// Compared with object.Equals, so whether two distinct BasicPeriodoDTO instances count as
        /// equal depends on that type's own Equals.
        /// </summary>
        public BasicPeriodoDTO PeriodoDeCriacao
        {
            get
            {
                return periodoDeCriacao;
            }
            set
            {
                if (object.Equals(periodoDeCriacao, value))
                {
                    return;
                }
                periodoDeCriacao = value;
                NotifyOfPropertyChange(PeriodoDeCriacaoPropertyName);
            }
        }

        public BasicPeriodoDTO PeriodoDeVencimento
        {
            get
            {
                return periodoDeVencimento;
            }
            set
            {
                if (object.Equals(periodoDeVencimento, value))
                {
                    return;
                }
                periodoDeVencimento = value;
                NotifyOfPropertyChange(PeriodoDeVencimentoPropertyName);
            }
        }

        public List<String> Origens
        {
            get
            {
                return _origens;
            }
            set
            {
                if (object.Equals(_origens, value))
                {
                    return;
                }
                _origens = value;
                NotifyOfPropertyChange(OrigensPropertyName);
            }
        }

        /// <summary>
        /// The seven status flags share one pattern. On a real change the field is written first,
        /// then ConsiderarQualquerSituacao is raised, then the flag itself, so handlers of either
        /// event read the new state.
        /// </summary>
        public Boolean ConsiderarAguardandoEncaminhamento
        {
            get
            {
                return considerarAguardandoEncaminhamento;
            }
            set
            {
                if (considerarAguardandoEncaminhamento == value)
                {
                    return;
                }
                considerarAguardandoEncaminhamento = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarAguardandoEncaminhamentoPropertyName);
            }
        }

        public Boolean ConsiderarAguardandoAutorizacao
        {
            get
            {
                return considerarAguardandoAutorizacao;
            }
            set
            {
                if (considerarAguardandoAutorizacao == value)
                {
                    return;
                }
                considerarAguardandoAutorizacao = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarAguardandoAutorizacaoPropertyName);
            }
        }

        public Boolean ConsiderarFaturamentoAutorizado
        {
            get
            {
                return considerarFaturamentoAutorizado;
            }
            set
            {
                if (considerarFaturamentoAutorizado == value)
                {
                    return;
                }
                considerarFaturamentoAutorizado = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarFaturamentoAutorizadoPropertyName);
            }
        }

        public Boolean ConsiderarFaturado
        {
            get
            {
                return considerarFaturado;
            }
            set
            {
                if (considerarFaturado == value)
                {
                    return;
                }
                considerarFaturado = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarFaturadoPropertyName);
            }
        }

        public Boolean ConsiderarRecebidoPorAdiantamento
        {
            get
            {
                return considerarRecebidoPorAdiantamento;
            }
            set
            {
                if (considerarRecebidoPorAdiantamento == value)
                {
                    return;
                }
                considerarRecebidoPorAdiantamento = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarRecebidoPorAdiantamentoPropertyName);
            }
        }

        public Boolean ConsiderarCompensado
        {
            get
            {
                return considerarCompensado;
            }
            set
            {
                if (considerarCompensado == value)
                {
                    return;
                }
                considerarCompensado = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarCompensadoPropertyName);
            }
        }

        public Boolean ConsiderarCancelado
        {
            get
            {
                return considerarCancelado;
            }
            set
            {
                if (considerarCancelado == value)
                {
                    return;
                }
                considerarCancelado = value;
                NotifyOfPropertyChange(ConsiderarQualquerSituacaoPropertyName);
                NotifyOfPropertyChange(ConsiderarCanceladoPropertyName);
            }
        }

        /// <summary>
        /// True only when all seven flags are false, meaning no status was picked. Example: all
        /// false gives true; setting ConsiderarFaturado to true makes it false, and clearing it
        /// again gives true. It reads the public getters, so it reflects the fields at the moment
        /// of reading.
        /// </summary>
        public Boolean ConsiderarQualquerSituacao
        {
            get
            {
                return !ConsiderarAguardandoEncaminhamento &&
                       !ConsiderarAguardandoAutorizacao &&
                       !ConsiderarFaturamentoAutorizado &&
                       !ConsiderarFaturado &&
                       !ConsiderarRecebidoPorAdiantamento &&
                       !ConsiderarCompensado &&
                       !ConsiderarCancelado;
            }
        }

        #endregion Properties

        #region PropertyChanged

        /// <summary>
        /// [field: NonSerialized] applies to the event's backing delegate field, so serialization
        /// leaves out the subscribers. The empty delegate assigned below means there is always at
        /// least one handler, so raising the event needs no null check.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Runs the handlers synchronously, with this filter as sender. An exception thrown by a
        /// handler escapes into the calling setter after the field has already changed.
        /// </summary>
        protected void NotifyOfPropertyChange(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged(this, eventArgs);
        }

        #endregion PropertyChanged
    }
}
