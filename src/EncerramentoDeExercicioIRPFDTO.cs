/*
 * Carries a company's id, name and a status text, and implements INotifyPropertyChanged directly.
 * Each setter compares the new value against the stored one and passes the event argument to
 * OnPropertyChanged only on a change.
 */
using PropertyChanged;
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface()]
    public class EncerramentoDeExercicioIRPFDTO : INotifyPropertyChanged
    {
        private int idEmpresa;
        private string nomeDaEmpresa;
        private string situacao;

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of any
        /// serializer that honors that attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdEmpresa
        {
            get { return idEmpresa; }
            set
            {
                if (idEmpresa == value)
                    return;
                idEmpresa = value;
                OnPropertyChanged(ks.IdEmpresa);
            }
        }
        public string NomeDaEmpresa
        {
            get { return nomeDaEmpresa; }
            set
            {
                if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
                    return;
                nomeDaEmpresa = value;
                OnPropertyChanged(ks.NomeDaEmpresa);
            }
        }
        public string Situacao
        {
            get { return situacao; }
            set
            {
                if (string.Equals(situacao, value, StringComparison.Ordinal))
                    return;
                situacao = value;
                OnPropertyChanged(ks.Situacao);
            }
        }

        /// <summary>
        /// The null-conditional invoke makes the call a no-op when there are no subscribers. Any
        /// handlers run synchronously, on the thread that called the setter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
