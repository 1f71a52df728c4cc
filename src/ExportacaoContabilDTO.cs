/*
 * Holds the results of one accounting export as a bindable object: the company, the period, the
 * accounting system, the entry count, the total value, the entry lines, the batch type and the
 * account ids. Every setter ignores an assignment equal to the stored value. Otherwise it stores
 * the value and raises PropertyChanged through INotifyPropertyChanged_PropertyChanged, so
 * listeners hear only about real changes. Copia moves one instance's state into another through
 * those same setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization.Json;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Mapped as a LINQ to SQL table, though none of the members below carries a column mapping.
    /// </summary>
    [Table]
    public class ExportacaoContabilDTO : INotifyPropertyChanged
    {
        int _Id;

        public int Id
        {
            get { return _Id; }
            set
            {
                // Returning early keeps a repeated assignment from raising PropertyChanged. Every
                // setter below follows the same order of guard, store, then notify.
                if (_Id == value) return;
                _Id = value;
                INotifyPropertyChanged_PropertyChanged(ks.Id);
            }
        }

        int _IdEmpresa;
        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set
            {
                if (_IdEmpresa == value) return;
                _IdEmpresa = value;
                INotifyPropertyChanged_PropertyChanged(ks.IdEmpresa);
            }
        }

        DateTime dataDeRealizacao;
        public DateTime DataDeRealizacao
        {
            get { return dataDeRealizacao; }
            set
            {
                if (dataDeRealizacao == value) return;
                // The guard compares the raw incoming value with the value already passed through
                // ToUtc. Whether a repeated assignment is skipped therefore depends on what ToUtc
                // returned when the value was first stored.
                dataDeRealizacao = value.ToUtc();
                INotifyPropertyChanged_PropertyChanged(ks.DataDeRealizacao);
            }
        }

        DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                if (dataInicial == value) return;
                // Stored after ToUtc, with the same guard behaviour as DataDeRealizacao.
                dataInicial = value.ToUtc();
                INotifyPropertyChanged_PropertyChanged(ks.DataInicial);
            }
        }

        DateTime dataFinal;
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (dataFinal == value) return;
                // Stored after ToUtc, with the same guard behaviour as DataDeRealizacao.
                dataFinal = value.ToUtc();
                INotifyPropertyChanged_PropertyChanged(ks.DataFinal);
            }
        }

        string _SistemaDeContabilidade;
        public string SistemaDeContabilidade
        {
            get { return _SistemaDeContabilidade; }
            set
            {
                if (_SistemaDeContabilidade == value) return;
                _SistemaDeContabilidade = value;
                INotifyPropertyChanged_PropertyChanged(ks.SistemaDeContabilidade);
            }
        }

        int _NumeroDeLancamentos;
        public int NumeroDeLancamentos
        {
            get { return _NumeroDeLancamentos; }
            set
            {
                if (_NumeroDeLancamentos == value) return;
                _NumeroDeLancamentos = value;
                INotifyPropertyChanged_PropertyChanged(ks.NumeroDeLancamentos);
            }
        }

        decimal _ValorTotal;
        public decimal ValorTotal
        {
            get { return _ValorTotal; }
            set
            {
                if (_ValorTotal == value) return;
                _ValorTotal = value;
                INotifyPropertyChanged_PropertyChanged(ks.ValorTotal);
            }
        }

        string _NomeDaEmpresa;
        public string NomeDaEmpresa
        {
            get { return _NomeDaEmpresa; }
            set
            {
                if (_NomeDaEmpresa == value) return;
                _NomeDaEmpresa = value;
                INotifyPropertyChanged_PropertyChanged(ks.NomeDaEmpresa);
            }
        }

        List<string> _Lancamentos;
        public List<string> Lancamentos
        {
            get { return _Lancamentos; }
            set
            {
                // Lists are compared by reference. Assigning another list with the same items
                // raises PropertyChanged, while adding to or removing from the current list raises
                // nothing.
                if (_Lancamentos == value) return;
                _Lancamentos = value;
                INotifyPropertyChanged_PropertyChanged(ks.Lancamentos);
            }
        }

        string _TipoDeLote;
        public string TipoDeLote
        {
            get { return _TipoDeLote; }
            set
            {
                if (_TipoDeLote == value) return;
                _TipoDeLote = value;
                INotifyPropertyChanged_PropertyChanged(ks.TipoDeLote);
            }
        }

        List<int> _IdsContasContabeis;
        public List<int> IdsContasContabeis
        {
            get { return _IdsContasContabeis; }
            set
            {
                // Uses the same reference comparison as Lancamentos, so changes made inside the
                // list are not reported.
                if (_IdsContasContabeis == value) return;
                _IdsContasContabeis = value;
                INotifyPropertyChanged_PropertyChanged(ks.IdsContasContabeis);
            }
        }

        /// <summary>
        /// Assigns each property of destino from origem, so destino raises PropertyChanged only for
        /// values that differ, and its dates pass through ToUtc again. Both lists are rebuilt with
        /// ToList: null stays null, and otherwise destino gets a new list with the same elements.
        /// After that, an Add or Remove on one instance leaves the other unchanged. Neither
        /// argument is checked for null.
        /// </summary>
        new public static void Copia(ExportacaoContabilDTO origem, ExportacaoContabilDTO destino)
        {
            destino.Id = origem.Id;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.DataDeRealizacao = origem.dataDeRealizacao;
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.SistemaDeContabilidade = origem.SistemaDeContabilidade;
            destino.NumeroDeLancamentos = origem.NumeroDeLancamentos;
            destino.ValorTotal = origem.ValorTotal;
            destino.NomeDaEmpresa = origem.NomeDaEmpresa;
            destino.Lancamentos = origem.Lancamentos == null ? null : origem.Lancamentos.ToList();
            destino.TipoDeLote = origem.TipoDeLote;
            destino.IdsContasContabeis = origem.IdsContasContabeis == null ? null : origem.IdsContasContabeis.ToList();
        }

        #region PropertyChanged
        /// <summary>
        /// The attribute targets the delegate field that the compiler generates, so subscribers are
        /// left out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void INotifyPropertyChanged_PropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local first means that a subscriber removed between the
            // null check and the call cannot lead to a call on null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
