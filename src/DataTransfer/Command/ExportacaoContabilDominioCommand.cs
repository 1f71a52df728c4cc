/*
 * Holds the parameters of an accounting export as a bindable object: company and branch
 * identifiers, a date range, a user name and a layout. Each setter returns early on an unchanged
 * value, and otherwise stores it and raises PropertyChanged through OnPropertyChanged with the
 * property's name, so listeners hear only about real changes. The two date setters store the
 * result of ToUtc rather than the raw input.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infra.TypeExtension;
using JetBrains.Annotations;

namespace DataTransfer.Command
{
    public class ExportacaoContabilDominioCommand : INotifyPropertyChanged
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                // Returning early on an equal value means repeated assignments of the same number
                // raise no event.
                if (_id == value)
                {
                    return;
                }
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private int _IdEmpresa;
        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set
            {
                if (_IdEmpresa == value)
                {
                    return;
                }
                _IdEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
            }
        }

        private DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a value with equal
                // ticks but a different Kind counts as unchanged and is not stored.
                if (DateTime.Equals(dataInicial, value))
                {
                    return;
                }

                // The stored value is whatever ToUtc returns for the input, and the check above
                // compares later assignments against that stored value.
                dataInicial = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }
        private DateTime dataFinal;
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value))
                {
                    return;
                }

                dataFinal = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        private int codigoDaEmpresa;
        public int CodigoDaEmpresa
        {
            get { return codigoDaEmpresa; }
            set
            {
                if (codigoDaEmpresa == value)
                {
                    return;
                }
                codigoDaEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaEmpresa)));
            }
        }

        private int codigoDaFilial;
        public int CodigoDaFilial
        {
            get { return codigoDaFilial; }
            set
            {
                if (codigoDaFilial == value)
                {
                    return;
                }
                codigoDaFilial = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaFilial)));
            }
        }
        private string nomeDoUsuario;
        public string NomeDoUsuario
        {
            get { return nomeDoUsuario; }
            set
            {
                // The static string.Equals is ordinal and accepts nulls, so null to null is no
                // change, while null to an empty string raises an event.
                if (string.Equals(nomeDoUsuario, value))
                {
                    return;
                }

                nomeDoUsuario = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoUsuario)));
            }
        }

        private string layout;
        public string Layout
        {
            get { return layout; }
            set
            {
                if (string.Equals(layout, value))
                {
                    return;
                }

                layout = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Layout)));
            }
        }

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the event field once, so nothing happens with no
            // subscribers, and a handler removed concurrently cannot cause a
            // NullReferenceException here.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Keeps the event's delegate field out of binary serialization, so subscribers are not
        /// serialized with the command.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
